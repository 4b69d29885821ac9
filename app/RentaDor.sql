-- The default database RentaDor.mdb (SQLite; the program reaches it through its OleDb replacement).
-- The build runs this script with sqlite3 into bin/RentaDor.mdb.

CREATE TABLE MS_Configuration (
    [Key] TEXT PRIMARY KEY,
    [Value] TEXT
);
-- CommonDefines.CURRENT_DATABASE_VERSION_STRING
INSERT INTO MS_Configuration ([Key], [Value]) VALUES ('DBVersion', '2.2');

-- The program's data (DataManager): each table holds the fields of one entity class of OblaVan.RentaDor.Common.
-- User 1 is the program's own user (an action item's OwnerId "1"); the others come from participants and owners.
CREATE TABLE Users (
    UserId INTEGER PRIMARY KEY,
    Name TEXT,
    Email TEXT
);
INSERT INTO Users (UserId, Name, Email) VALUES (1, '', '');

CREATE TABLE Meetings (
    MeetingId INTEGER PRIMARY KEY,
    PrevMeetingId INTEGER, ServerMeetingId INTEGER, PimItemId TEXT, PIMType INTEGER, OwnerId INTEGER,
    Subject TEXT, Location TEXT, Notes TEXT,
    ScheduledStartDateTime DATETIME, ScheduledEndDateTime DATETIME, StartDateTime DATETIME, EndDateTime DATETIME,
    LastUpdatedTime DATETIME, LastEmailUpdateTime DATETIME, MeetingType INTEGER, MeetingMode INTEGER,
    Goal TEXT, Agenda TEXT, Summary TEXT, MeetingMinutesText TEXT, MeetingMinutesFile TEXT, MeetingAVFile TEXT,
    IsQuickMeeting BIT, IsMSMeeting BIT, IsRecurringMeeting BIT, IsPrivateMeeting BIT, SyncStatus INTEGER,
    TotalAgendaItems INTEGER, TotalSummaryPoints INTEGER, TotalAttachments INTEGER, TotalActionItems INTEGER,
    TotalParticipants INTEGER, ReplayMeetingFile TEXT, IsMasterRecurringMeeting BIT, IsConductedInMS BIT,
    FillPOD TEXT, GlobalUniqueId TEXT, RentaDorAddinGuid TEXT, Organiser TEXT, OrganiserEmail TEXT,
    IsMyMeeting BIT, ReminderType INTEGER, IsReminderShown BIT,
    -- AudioWebConferenceInfo
    MeetingRoomURL TEXT, DialInNumber TEXT, InternationalDialInNumber TEXT, ParticipantCode TEXT,
    HashCode TEXT, WebLogin TEXT, WebPassword TEXT
);

CREATE TABLE Participants (
    ParticipantId INTEGER PRIMARY KEY,
    MeetingId INTEGER, UserId INTEGER, Name TEXT, Email TEXT, IsOrganizer BIT, IsAbsent BIT
);

CREATE TABLE ActionItems (
    ActionId INTEGER PRIMARY KEY,
    MeetingId INTEGER, Title TEXT, OwnerId INTEGER, Owner TEXT, OwnerEmail TEXT,
    AssignedDateTime DATETIME, StartDateTime DATETIME, DueDateTime DATETIME, CompletedDateTime DATETIME,
    Notes TEXT, Status INTEGER, TotalAttachments INTEGER, LastUpdatedTime DATETIME,
    ReminderDateTime DATETIME, IsReminderActive BIT, CompletedMeetingId INTEGER
);

-- MeetingFiles of an action item (ActionEntities.Attachments) and of a meeting (MeetingEntities.AttachedFiles).
CREATE TABLE ActionItemAttachments (
    AttachmentId INTEGER PRIMARY KEY,
    ActionId INTEGER, FileName TEXT, FilePath TEXT, FileSizeNumber INTEGER, FileIndex INTEGER
);

CREATE TABLE MeetingFiles (
    FileId INTEGER PRIMARY KEY,
    MeetingId INTEGER, FileName TEXT, FilePath TEXT, FileSizeNumber INTEGER, FileIndex INTEGER
);

CREATE TABLE Projects (
    ProjectId INTEGER PRIMARY KEY,
    ProjectName TEXT, ProjectDescription TEXT, OwnerId INTEGER
);

CREATE TABLE ProjectMeetings (
    ProjectId INTEGER, MeetingId INTEGER
);

CREATE TABLE ProjectActionItems (
    ProjectId INTEGER, ActionId INTEGER
);
