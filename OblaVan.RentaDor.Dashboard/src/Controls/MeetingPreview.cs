/*
 * A WinForms user control that shows one meeting as HTML in a hosted web browser, with a toolbar
 * of actions for it. DisplayBrowserData stores the meeting as the active one and shows either the
 * upcoming or the previous toolbar. It then builds XML data islands with
 * GetXMLStringForPreparedMeetings or GetXMLStringForPreviousMeetings, splices them into an HTML
 * template resource, substitutes the notes and writes the page into the browser through
 * SetBrowserHtml. Toolbar clicks and ContextMenuItemClicked all go through ProcessMeeting, which
 * emails, prints, exports or deletes the meeting, or raises events asking the host to open it in a
 * meeting room. Two fields are shared state: activeMeetingEntity is read by every action, and
 * actionItemsIdList is rebuilt on each previous-meeting render and indexed later when an action
 * item link is clicked. Every completed navigation re-renders the active meeting, so navigating
 * back to about:blank refreshes the view.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.IO;

using System.Windows.Forms;
using System.Text;

using mshtml;

using DevComponents.DotNetBar;

using CoreObjects.C3.Services;
using CoreObjects.C3.Utils;

using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.PIMManager;
using OblaVan.RentaDor.PIMAdapter;
using OblaVan.RentaDor.DataManager;
using OblaVan.RentaDor.Components;
using Font=System.Drawing.Font;

namespace OblaVan.RentaDor.Dashboard.Controls
{
    /// <summary>
    /// Hosts the browser, the DotNetBar toolbars and their tooltips. Callers must call
    /// DisplayBrowserData before any toolbar action, because most actions dereference the active
    /// meeting.
    /// </summary>
    public class MeetingPreview : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Passed by ref to the COM Navigate call so that its optional arguments are left
        /// unspecified.
        /// </summary>
        object missing = System.Reflection.Missing.Value;
        private OblaVan.RentaDor.Components.CustomWebBrowser axWebBrowser;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Stays null until the first previous-meeting render, then holds that meeting's action
        /// items in sorted order. BeforeNavigate2 turns an "about:blankA&lt;n&gt;" link into entry
        /// n, so this list must keep the same order as the AI rows written into the ActionItem
        /// island.
        /// </summary>
        private System.Collections.ArrayList actionItemsIdList = null;
        private DevComponents.DotNetBar.DotNetBarManager dotNetBarManager;
        private DevComponents.DotNetBar.DockSite barLeftDockSite;
        private DevComponents.DotNetBar.DockSite barRightDockSite;
        private DevComponents.DotNetBar.DockSite barTopDockSite;
        private DevComponents.DotNetBar.DockSite barBottomDockSite;
        /// <summary>
        /// Holds the last HTML passed to SetBrowserHtml, including the empty string written by
        /// CleanupBrowserData.
        /// </summary>
        private string emailContent;
        private DevComponents.DotNetBar.SuperTooltip superTooltip;
        private DevComponents.DotNetBar.DockSite dockSite4;
        private DevComponents.DotNetBar.DockSite dockSite1;
        private DevComponents.DotNetBar.DockSite dockSite2;
        private DevComponents.DotNetBar.DockSite dockSite3;
        private DevComponents.DotNetBar.Bar titleBar;
        private DevComponents.DotNetBar.LabelItem Title;
        private DevComponents.DotNetBar.Bar titleBarWithAttachmentIcon;
        private DevComponents.DotNetBar.LabelItem item_741;
        private DevComponents.DotNetBar.LabelItem AttachmentIcon;
        private DevComponents.DotNetBar.Bar upcomingToolBar;
        private DevComponents.DotNetBar.ButtonItem btnStartMeeting;
        private DevComponents.DotNetBar.ButtonItem btnPrepareMeeting;
        private DevComponents.DotNetBar.ButtonItem btnUpcomingEmail;
        private DevComponents.DotNetBar.ButtonItem btnUpcomingPrint;
        private DevComponents.DotNetBar.Bar previousToolBar;
        private DevComponents.DotNetBar.ButtonItem btnEditMeeting;
        private DevComponents.DotNetBar.ButtonItem btnReviewMeeting;
        private DevComponents.DotNetBar.ButtonItem btnPrevEmail;
        private DevComponents.DotNetBar.ButtonItem btnPrevPrint;
        private DevComponents.DotNetBar.ButtonItem btnUpcomingDelete;
        private DevComponents.DotNetBar.ButtonItem btnPreviousDelete;
        private DevComponents.DotNetBar.ButtonItem btnUpcomingFiles;
        private DevComponents.DotNetBar.ButtonItem btnPrevFiles;
        private DevComponents.DotNetBar.ButtonItem btnPreviousExportMeeting;
        private DevComponents.DotNetBar.ButtonItem btnUpcomingExportMeeting;
        /// <summary>
        /// Receives errors from SendEmail and from failed reads of the notes file.
        /// </summary>
        private ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(MeetingPreview));

        /// <summary>
        /// Raised from BeforeNavigate2 with the action item that was clicked; that caller always
        /// passes false for podType.
        /// </summary>
        public delegate void ActionItemHyperlinkClicked(ActionEntities actionEntities, bool podType);
        public event ActionItemHyperlinkClicked ActionItemHyperlinkClickedEvent;

        /// <summary>
        /// Raised by ProcessMeeting for Start, Prepare, Edit and Replay, each with its own
        /// enumMeetingRoomMode value.
        /// </summary>
        public delegate void OpenInMeetingRoomHandler(MeetingEntities meetingEntities, enumMeetingRoomMode meetingRoomMode);
        public event OpenInMeetingRoomHandler OpenInMeetingRoom;

        /// <summary>
        /// Receives a fresh copy of the meeting fetched from DataManager by its id, not the
        /// instance held in activeMeetingEntity.
        /// </summary>
        public delegate void ExportMeetingHandler(MeetingEntities activeMeetingEntity);
        public event ExportMeetingHandler ExportMeetingEvent;

        /// <summary>
        /// Raised after a deleted meeting with a positive id has been removed from DataCollection,
        /// so the host can refresh the list and the preview.
        /// </summary>
        public delegate void MeetingDeleteHandler();
        public event MeetingDeleteHandler MeetingDeleteEvent;
        /// <summary>
        /// Assigned only by DisplayBrowserData; it stays null until the first display and is not
        /// cleared by CleanupBrowserData.
        /// </summary>
        private MeetingEntities activeMeetingEntity;
        /// <summary>
        /// Makes SetTooltips run only once, on the first DisplayBrowserData, instead of in the
        /// constructor.
        /// </summary>
        private bool firstCall = true;
        
        /// <summary>
        /// Read-only view of the meeting currently rendered, or of the last one if the browser has
        /// since been cleared.
        /// </summary>
        public MeetingEntities ActiveMeetingEntity => activeMeetingEntity;
                
        /// <summary>
        /// InitializeComponent must run first, because InitializeBrowserControl uses the browser
        /// control that it creates.
        /// </summary>
        public MeetingPreview()
        {
            InitializeComponent();
            InitializeBrowserControl();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container owns the DotNetBarManager created with it, so disposing the
            // container disposes that manager too.
            if (disposing)
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Shows the context menu for meeting files
        /// </summary>
        private void ShowMeetingFilesContextMenu(System.Drawing.Point pos)
        {

            // Any exception is swallowed, so no menu appears; for example, when no meeting is
            // active, reading AttachedFiles throws.
            try
            {
                ContextMenuStrip meetingFilesMenu = new ContextMenuStrip();

                // Adds one menu entry per attached file. The MeetingFiles object goes in Tag so
                // that menuItem_Click can open it.
                foreach (MeetingFiles meeetingFile in activeMeetingEntity.AttachedFiles)
                {
                    System.Windows.Forms.ToolStripItem menuItem = meetingFilesMenu.Items.Add(meeetingFile.FileName);
                    menuItem.Tag = meeetingFile;
                    menuItem.Click += new EventHandler(menuItem_Click);
                }

                // The position is in this control's coordinates and comes from
                // btnUpcomingFiles_Click or btnPrevFiles_Click.
                meetingFilesMenu.Show(this, pos);
            }
            catch
            {

            }
        }

        /// <summary>
        /// Turns the stored summary into HTML list items. The text is split on
        /// CommonDefines.DELIMITER, empty pieces are skipped, and each kept piece is stripped of
        /// HTML and wrapped in &lt;li&gt;. For the pieces "Plan", "" and "Risks" the result is
        /// "&lt;li&gt;Plan&lt;/li&gt;&lt;li&gt;Risks&lt;/li&gt;".
        /// </summary>
        private string GetKeyPoints(string previousMeetingSummary)
        {
            System.Text.StringBuilder output = new System.Text.StringBuilder();


            // An empty summary gives the plain not-applicable resource text, with no <li> wrapper.
            if (previousMeetingSummary != string.Empty)
            {
                string[] keyPoints = previousMeetingSummary.Split(CommonDefines.DELIMITER);
                for (int count = 0; count < keyPoints.Length; count++)
                {
                    if (keyPoints[count] != "")
                    {
                        output.Append("<li>");
                        // HTML is stripped from each piece before it is wrapped, so markup stored
                        // in the summary cannot break the list.
                        keyPoints[count] = Common.StripHTML(keyPoints[count]);
                        output.Append(keyPoints[count]);
                        output.Append("</li>");
                    }
                }
            }
            else
            {
                output.Append(CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString"));
            }

            return output.ToString();
        }
       
        /// <summary>
        /// Attaches a resource-text tooltip with a fixed size to each toolbar button. The upcoming
        /// and previous twins of each button share the same text, and the review button gets no
        /// tooltip. DisplayBrowserData calls this once, guarded by firstCall.
        /// </summary>
        private void SetTooltips()
        {
            SuperTooltipInfo tipStartMeeting = new SuperTooltipInfo("" ,"" ,CoreObjects.C3.Utils.Utils.GetApplicationResourceString("StartMeetingTooltipText"), null,null, eTooltipColor.Default, false,false, new System.Drawing.Size(170, 25));
            superTooltip.SetSuperTooltip(this.btnStartMeeting,tipStartMeeting );

            SuperTooltipInfo tipPrepareMeeting = new SuperTooltipInfo("" ,"" ,CoreObjects.C3.Utils.Utils.GetApplicationResourceString("PrepareMeetingTooltipText"), null,null, eTooltipColor.Default, false,false, new System.Drawing.Size(115, 25));
            superTooltip.SetSuperTooltip(this.btnPrepareMeeting,tipPrepareMeeting );

            SuperTooltipInfo tipDeleteMeetingUpcoming = new SuperTooltipInfo("" ,"" ,CoreObjects.C3.Utils.Utils.GetApplicationResourceString("DeleteMeetingTooltipText"), null,null, eTooltipColor.Default, false,false, new System.Drawing.Size(175, 25));
            superTooltip.SetSuperTooltip(this.btnUpcomingDelete,tipDeleteMeetingUpcoming );

            SuperTooltipInfo tipDeleteMeetingPrevious  = new SuperTooltipInfo("" ,"" ,CoreObjects.C3.Utils.Utils.GetApplicationResourceString("DeleteMeetingTooltipText"), null,null, eTooltipColor.Default, false,false, new System.Drawing.Size(175, 25));
            superTooltip.SetSuperTooltip(this.btnPreviousDelete,tipDeleteMeetingPrevious );

            SuperTooltipInfo tipEditMeeting = new SuperTooltipInfo("" ,"" ,CoreObjects.C3.Utils.Utils.GetApplicationResourceString("EditMeetingTooltipText"), null,null, eTooltipColor.Default, false,false, new System.Drawing.Size(125, 35));
            superTooltip.SetSuperTooltip(this.btnEditMeeting,tipEditMeeting );

            SuperTooltipInfo upcomingMeetingtip1 = new SuperTooltipInfo("" ,"" ,CoreObjects.C3.Utils.Utils.GetApplicationResourceString("PrintTooltipText"), null,null, eTooltipColor.Default, false,false, new System.Drawing.Size(135, 35));
            superTooltip.SetSuperTooltip(this.btnUpcomingPrint, upcomingMeetingtip1);

            SuperTooltipInfo previousMeetingPrintTip  = new SuperTooltipInfo("" ,"" ,CoreObjects.C3.Utils.Utils.GetApplicationResourceString("PrintTooltipText"), null,null, eTooltipColor.Default, false,false, new System.Drawing.Size(135, 35));
            superTooltip.SetSuperTooltip(this.btnPrevPrint,previousMeetingPrintTip);

            SuperTooltipInfo upcomingMeetingtip2 = new SuperTooltipInfo("" ,"" ,CoreObjects.C3.Utils.Utils.GetApplicationResourceString("EmailTooltipText"), null,null, eTooltipColor.Default, false,false, new System.Drawing.Size(140, 35));
            superTooltip.SetSuperTooltip(this.btnUpcomingEmail, upcomingMeetingtip2);

            SuperTooltipInfo previousMeetingEmailTip  = new SuperTooltipInfo("" ,"" ,CoreObjects.C3.Utils.Utils.GetApplicationResourceString("EmailTooltipText"), null,null, eTooltipColor.Default, false,false, new System.Drawing.Size(140, 35));
            superTooltip.SetSuperTooltip(this.btnPrevEmail,previousMeetingEmailTip);

            SuperTooltipInfo upcomingMeetingtip3 = new SuperTooltipInfo("" ,"" ,CoreObjects.C3.Utils.Utils.GetApplicationResourceString("MeetingAttachmentButonTooltipText"), null,null, eTooltipColor.Default, false,false, new System.Drawing.Size(140, 35));
            superTooltip.SetSuperTooltip(this.btnUpcomingFiles, upcomingMeetingtip3);

            SuperTooltipInfo previousMeetingFilesTip  = new SuperTooltipInfo("" ,"" ,CoreObjects.C3.Utils.Utils.GetApplicationResourceString("MeetingAttachmentButonTooltipText"), null,null, eTooltipColor.Default, false,false, new System.Drawing.Size(140, 35));
            superTooltip.SetSuperTooltip(this.btnPrevFiles,previousMeetingFilesTip);

            SuperTooltipInfo previousExportMeetingTip  = new SuperTooltipInfo("" ,"" ,CoreObjects.C3.Utils.Utils.GetApplicationResourceString("ExportMeetingTooltipText"), null,null, eTooltipColor.Default, false,false, new System.Drawing.Size(175, 25));
            superTooltip.SetSuperTooltip(this.btnPreviousExportMeeting,previousExportMeetingTip);

            SuperTooltipInfo upcomingExportMeetingTip  = new SuperTooltipInfo("" ,"" ,CoreObjects.C3.Utils.Utils.GetApplicationResourceString("ExportMeetingTooltipText"), null,null, eTooltipColor.Default, false,false, new System.Drawing.Size(175, 25));
            superTooltip.SetSuperTooltip(this.btnUpcomingExportMeeting,upcomingExportMeetingTip);
        }

        /// <summary>
        /// execCommand "Print" with the UI flag set to true opens the print dialog for the page now
        /// shown, so what prints is the rendered preview.
        /// </summary>
        private void PrintBrowserContents()
        {
            IHTMLDocument2 doc=(IHTMLDocument2)axWebBrowser.Document;
            doc.execCommand("Print",true,0);
        }

        /// <summary>
        /// Replaces the whole browser document with the given HTML: clear drops the old content,
        /// writeln adds the new content and close finishes the write. The document exists only
        /// after InitializeBrowserControl has navigated to about:blank.
        /// </summary>
        private void SetBrowserHtml(string html)
        {
            emailContent = html;
            mshtml.IHTMLDocument2 htmlDoc = (mshtml.IHTMLDocument2)axWebBrowser.Document;
            htmlDoc.clear();
            htmlDoc.writeln(html);
            htmlDoc.close();
        }

        /// <summary>
        /// Builds the list of attending non-organizer names, joined by "; ". A participant is
        /// dropped when the name matches the organizer exactly or when IsAbsent is set. With
        /// organizer "Ann" and participants Ann, Bob, Cy (absent) and Dee, the result is "Bob;
        /// Dee". A null organizer or a null list gives an empty builder.
        /// </summary>
        private System.Text.StringBuilder RemoveOrganizerFromParticipants(string organizer, ArrayList participants)
        {
            System.Text.StringBuilder returnString = new System.Text.StringBuilder();

            if (organizer != null && participants != null)
            {
                int count = 0;
                int nonOrganizerParticipants = 0;

                for (count = 0; count < participants.Count; count++)
                {
                    Participant participant = (Participant)participants[count];

                    if (participant.Name != organizer && !participant.IsAbsent)
                    {
                        // The separator depends on how many names were written, not on the loop
                        // index, so skipping the organizer at position 0 does not produce a
                        // leading "; ".
                        if (nonOrganizerParticipants > 0)
                        {
                            returnString.Append("; ");
                        }
                        returnString.Append(participant.Name);
                        nonOrganizerParticipants++;
                    }
                }
            }
            return returnString;
        }

        /// <summary>
        /// Joins the names of participants marked absent with "; ". It never returns an empty
        /// builder: when nobody is absent, or the list is null, it returns the NoneString resource
        /// text.
        /// </summary>
        private System.Text.StringBuilder GetAbsentParticipants(ArrayList participants)
        {
            System.Text.StringBuilder returnString = new System.Text.StringBuilder();

            if (participants != null)
            {
                int count = 0;
                int absentParticipants = 0;

                for (count = 0; count < participants.Count; count++)
                {
                    Participant participant = (Participant)participants[count];
                    if (participant.IsAbsent)
                    {
                        if (absentParticipants > 0)
                        {
                            returnString.Append("; ");
                        }
                        returnString.Append(participant.Name);
                        absentParticipants++;
                    }
                }
            }
            // This fallback is what keeps the previous-meeting empty check on absent participants
            // from ever firing.
            if (returnString.ToString() == string.Empty)
            {
                returnString.Append( CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NoneString"));
            }
            return returnString;
        }

        /// <summary>
        /// Builds the single 'meet' XML island used by the UpcomingMeeting.html template. Each
        /// empty text field is replaced by the not-applicable resource text, and each value except
        /// the time passes through Common.BoxXmlValue.
        /// </summary>
        private string GetXMLStringForPreparedMeetings(MeetingEntities meetingEntities)
        {  
            System.Text.StringBuilder participants = RemoveOrganizerFromParticipants(meetingEntities.Organiser,meetingEntities.ParticipantList);
            System.Text.StringBuilder attachments = new System.Text.StringBuilder();
            // Attachment names are joined with ", ", and the separator is written only before the
            // second and later names.
            for(int i=0; i<meetingEntities.Attachments.Count; i++)
            {
                if (i >0)
                {
                    attachments.Append(", ");
                }
                attachments.Append(meetingEntities.Attachments[i]);
            }

            string organiser = meetingEntities.Organiser;
            if (organiser == string.Empty)
            {
                organiser = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString");
            }

            string subject = meetingEntities.Subject;
            if (subject == string.Empty)
            {
                subject = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString");
            }

            string loc = meetingEntities.Location;
            if (loc == string.Empty)
            {
                loc = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString");
            }

            string agenda = meetingEntities.Agenda;
            if (agenda == string.Empty)
            {
                agenda = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString");
            }
            else
            {
                System.Text.StringBuilder builder = new System.Text.StringBuilder();
                // The agenda is split on '\n', and blank lines or lines holding only "\r" are
                // skipped. Kept lines are numbered by how many have been kept so far. The text
                // "Intro\r\n\r\nBudget" splits into "Intro\r", "\r" and "Budget", which gives "1.
                // Intro\r" and "2. Budget" joined by "\n".
                string[] agendaItems = meetingEntities.Agenda.Split('\n');
                int agendaItemCount = 0;
                for (int count = 0; count < agendaItems.Length; count++)
                {
                    if (agendaItems[count] != "" && agendaItems[count] != "\r")
                    {
                        if (agendaItemCount > 0)
                        {
                            builder.Append("\n");
                        }
                        builder.Append((agendaItemCount+1) + ". ");
                        builder.Append(agendaItems[count]);
                        agendaItemCount++;
                    }
                }
                agenda = builder.ToString();
            }

            string meetingRoomURL = meetingEntities.AudioWebConferenceInfo.MeetingRoomURL;
            if (meetingRoomURL == string.Empty)
            {
                meetingRoomURL = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString");
            }

            string dialInNumber = meetingEntities.AudioWebConferenceInfo.DialInNumber;
            if (dialInNumber == string.Empty)
            {
                dialInNumber = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString");
            }

            string internationalInNumber = meetingEntities.AudioWebConferenceInfo.InternationalDialInNumber;
            if (internationalInNumber == string.Empty)
            {
                internationalInNumber = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString");
            }

            string participantCode = meetingEntities.AudioWebConferenceInfo.ParticipantCode;
            if (participantCode == string.Empty)
            {
                participantCode = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString");
            }

            if (attachments.ToString() == string.Empty)
            {
                attachments.Append(CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString"));
            }

            // Date/Time Value
            string time = string.Empty;
            // The time text is chosen from the length of the scheduled span. Under one day it
            // shows the start and end clock times. A span of exactly one day that starts and ends
            // at the same time of day is shown as an all-day event.
            TimeSpan duration = meetingEntities.ScheduledEndDateTime.Subtract(meetingEntities.ScheduledStartDateTime);
            if (duration.Days > 0)
            {
                if (duration.Days == 1 && meetingEntities.ScheduledEndDateTime.TimeOfDay == meetingEntities.ScheduledStartDateTime.TimeOfDay)
                {
                    time = string.Format(CoreObjects.C3.Utils.Utils.GetApplicationResourceString("label_AllDayEvent"));
                }
                else
                {
                    int eventDuration = 0;
                    // Whole days count as they are when the start and end times of day match, and
                    // one day is added otherwise. For example, Mon 09:00 to Wed 09:00 is 2 days,
                    // while Mon 09:00 to Wed 17:00 has Days 2 and becomes 3.
                    if (meetingEntities.ScheduledEndDateTime.TimeOfDay == meetingEntities.ScheduledStartDateTime.TimeOfDay)
                    {
                        eventDuration = duration.Days;
                    }
                    else
                    {
                        eventDuration = duration.Days+1;
                    }
                    time = string.Format(CoreObjects.C3.Utils.Utils.GetApplicationResourceString("label_MultiDayEvent"), eventDuration);
                }
            }
            else
            {
                time = meetingEntities.ScheduledStartDateTime.ToShortTimeString() + " - " + meetingEntities.ScheduledEndDateTime.ToShortTimeString();
            }

            // Organizer + Participants
            string organizerAndParticipants = String.Empty;
            // The organizer is always listed first, followed by the organizer label resource.
            // Other participants follow after "; " only when there are any.
            if (participants.ToString() == string.Empty)
            {
                organizerAndParticipants = organiser.ToString() + CoreObjects.C3.Utils.Utils.GetApplicationResourceString("label_OrganizerForPreview");
            }
            else
            {
                organizerAndParticipants = organiser.ToString() + CoreObjects.C3.Utils.Utils.GetApplicationResourceString("label_OrganizerForPreview") + "; " + participants.ToString();
            }


            // Prepare XML
            System.Text.StringBuilder xmlString = new System.Text.StringBuilder();
            // The island id 'meet' is also used by the previous-meeting builder;
            // DisplayBrowserData runs only one of the two builders per render, under the same
            // condition it uses to choose the template.
            xmlString.Append("<xml id='meet'><Meeting><Title>");
            xmlString.Append(Common.BoxXmlValue(subject));
            xmlString.Append("</Title><Date>");
            xmlString.Append(Common.BoxXmlValue(meetingEntities.ScheduledStartDateTime.ToLongDateString()));
            xmlString.Append("</Date><Time>");
            xmlString.Append(time);
            xmlString.Append("</Time><Location>");
            xmlString.Append(Common.BoxXmlValue(loc));
            xmlString.Append("</Location><Participants>");
            xmlString.Append(Common.BoxXmlValue(organizerAndParticipants));
            xmlString.Append("</Participants><Agenda>");
            xmlString.Append(Common.BoxXmlValue(agenda));
            xmlString.Append("</Agenda><MeetingRoomURL>");
            xmlString.Append(Common.BoxXmlValue(meetingRoomURL));
            xmlString.Append("</MeetingRoomURL><DialInNumber>");
            xmlString.Append(Common.BoxXmlValue(dialInNumber));
            xmlString.Append("</DialInNumber><InternationalDialInNumber>");
            xmlString.Append(Common.BoxXmlValue(internationalInNumber));
            xmlString.Append("</InternationalDialInNumber><ParticipantCode>");
            xmlString.Append(Common.BoxXmlValue(participantCode));
            xmlString.Append("</ParticipantCode><MeetingFiles>");
            xmlString.Append(Common.BoxXmlValue(attachments.ToString()));
            xmlString.Append("</MeetingFiles></Meeting></xml>");

            return xmlString.ToString();
        }

        /// <summary>
        /// Replaces each '\n' with a space by splitting and rejoining, and also adds a trailing
        /// space. Any "\r" characters stay in the text, so "a\r\nb" becomes "a\r b ".
        /// </summary>
        private string StripCarriageReturns(string inputString)
        {
            string[] tempArray = inputString.Split('\n');
            System.Text.StringBuilder returnString = new System.Text.StringBuilder();

            for (int count = 0; count < tempArray.Length; count++)
            {
                returnString.Append(tempArray[count]);
                returnString.Append(" ");
            }
            return returnString.ToString();
        }

        /// <summary>
        /// Generate the XML for Previous Meeting.
        /// </summary>
        private string GetXMLStringForPreviousMeetings(MeetingEntities meetingEntities, out bool hasCompletedPastActionItems)
        {
            // The flag is set before any work, so it is false on every path that does not reach
            // the past-items block.
            hasCompletedPastActionItems = false;
            System.Text.StringBuilder participants = RemoveOrganizerFromParticipants(meetingEntities.Organiser, meetingEntities.ParticipantList);
            System.Text.StringBuilder absentParticipants = GetAbsentParticipants(meetingEntities.ParticipantList);
            System.Text.StringBuilder attachments = new System.Text.StringBuilder();
            System.Text.StringBuilder agendaList = new System.Text.StringBuilder();

            // Previous-meeting agendas are split on CommonDefines.DELIMITER rather than on
            // newlines. Each item is numbered by its position in the split, counting empty pieces,
            // so the pieces "A", "" and "B" give "1. A" and "3. B".
            string[] agendaItems = meetingEntities.Agenda.Split(CommonDefines.DELIMITER);
            for (int count = 0; count < agendaItems.Length; count++)
            {
                if (agendaItems[count] != "")
                {
                    if (count > 0)
                    {
                        agendaList.Append("\n");
                    }
                    agendaList.Append((count + 1) + ". ");
                    // Line breaks inside an agenda item become spaces, so each item stays on one
                    // numbered line.
                    agendaItems[count] = StripCarriageReturns(agendaItems[count]);
                    agendaList.Append(agendaItems[count]);
                }
            }
            for (int i = 0; i < meetingEntities.Attachments.Count; i++)
            {
                if (i > 0)
                {
                    attachments.Append("\n");
                }
                attachments.Append(meetingEntities.Attachments[i]);
            }
            
            // File names for the MeetingFiles element are joined with ", ".
            System.Text.StringBuilder meetingFiles = new System.Text.StringBuilder();
            for (int i = 0; i < meetingEntities.Attachments.Count; i++)
            {
                if (i > 0)
                {
                    meetingFiles.Append(", ");
                }
                meetingFiles.Append(meetingEntities.Attachments[i]);
            }
            if (participants == null)
            {
                participants.Append("");
            }
            if (absentParticipants == null)
            {
                absentParticipants.Append("");
            }

            /* Add Action Items Section */
            System.Text.StringBuilder aiXmlString = new System.Text.StringBuilder();
            // The island is marked async='false' so that its data loads synchronously with the
            // page.
            aiXmlString.Append("<xml id='ActionItem' async='false'>");
            aiXmlString.Append("<AIS>");

            // The list is reused across renders and cleared here, so link indices always refer to
            // the meeting being rendered now.
            if (actionItemsIdList == null)
            {
                actionItemsIdList = new ArrayList();
            }
            else
            {
                actionItemsIdList.Clear();
            }
            // A meeting without action items gets a single <Visible> element holding a space, in
            // place of any <AI> rows.
            if (meetingEntities.ActionItems.Count == 0)
            {
                aiXmlString.Append(string.Format("<Visible>{0}</Visible>", " "));
            }
            actionItemsIdList.AddRange(meetingEntities.ActionItems);
            
            // Sorting happens in place before the rows are written, so the row order and the list
            // order BeforeNavigate2 reads stay the same.
            ActionEntities.SortActionItems(actionItemsIdList);

            for (int count = 0; count < actionItemsIdList.Count; count++)
			{
                aiXmlString.Append("<AI>");
                ActionEntities actionItem = new ActionEntities();
                actionItem = actionItemsIdList[count] as ActionEntities;
                string strStatus;
                // Only Completed shows the completed text; every other status, including Deleted,
                // shows the open text.
                if (actionItem.Status == ActionItemStatus.Completed)
                {
                    strStatus = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("CompletedStatusMsg");
                }
                else
                {
                    strStatus = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("OpenStatusMsg");
                }

                // The verbatim format string puts the indentation and line breaks into the XML
                // between elements. The due date is formatted with Common.FormatDate from
                // DueDateTime.ToString().
                aiXmlString.Append(string.Format(@"
								<AITitle>{0}</AITitle>
								<AIOwner>{1}</AIOwner>
								<AIDueDate>{2}</AIDueDate>
								<AIStatus>{3}</AIStatus>
								", 
                    Common.BoxXmlValue(actionItem.Title.ToString()),
                    Common.BoxXmlValue(actionItem.Owner.ToString()),
                    Common.BoxXmlValue(Common.FormatDate(actionItem.DueDateTime.ToString())),
                    Common.BoxXmlValue(strStatus.ToString())
                    ));
                aiXmlString.Append("</AI>");
			}
            aiXmlString.Append("</AIS>");
            aiXmlString.Append("</xml>");
            
            /* Adddition Action Items section for meeting preview email.*/
            DataManager.DataManager dataManager = DataManager.DataManager.GetDataManager();
            // Collects items from the meetings the data manager links to this one, so the preview
            // can show follow-up on earlier work.
            ArrayList relatedMeetingEntitesList = dataManager.GetPastMeetingsForMeeting(meetingEntities);
            // to get action item which were completed after the actual meeting date
            ArrayList pastActionItems = new ArrayList();
            foreach (MeetingEntities mEntity in relatedMeetingEntitesList)
            {
                // Meetings in DashBoard mode are skipped entirely.
                if (mEntity.Mode != MeetingMode.DashBoard)
                {
                    foreach (ActionEntities actionEntity in mEntity.ActionItems)
                    {
                        // An item is kept when it was completed in this meeting, meaning its
                        // CompletedMeetingID equals this MeetingId, or when it is still open.
                        // Items completed in any other meeting are left out.
                        if ((ActionItemStatus.Completed == actionEntity.Status && actionEntity.CompletedMeetingID == meetingEntities.MeetingId) || (actionEntity.Status == ActionItemStatus.Open))
                        {
                            pastActionItems.Add(actionEntity);
                        }
                    }
                }
            }

            ActionEntities.SortActionItems(pastActionItems);
            // The 'PastActionItem' island and the out flag are produced only when at least one
            // item qualified.
            if (pastActionItems.Count > 0)
            {
                hasCompletedPastActionItems = true;
                aiXmlString.Append("<xml id='PastActionItem' async='false'>");
                aiXmlString.Append("<AIS>");

                for (int count = 0; count < pastActionItems.Count; count++)
                {
                    aiXmlString.Append("<AI>");
                    ActionEntities actionItem = new ActionEntities();
                    actionItem = pastActionItems[count] as ActionEntities;
                    string strStatus = null;

                    if (actionItem.Status == ActionItemStatus.Completed)
                    {
                        strStatus = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("CompletedStatusMsg");
                    }
                    else
                    {
                        strStatus = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("OpenStatusMsg");
                    }

                    aiXmlString.Append(string.Format(@"
								<AITitle>{0}</AITitle>
								<AIOwner>{1}</AIOwner>
								<AIDueDate>{2}</AIDueDate>
								<AIStatus>{3}</AIStatus>
								",
                        Common.BoxXmlValue(actionItem.Title.ToString()),
                        Common.BoxXmlValue(actionItem.Owner.ToString()),
                        Common.BoxXmlValue(Common.FormatDate(actionItem.DueDateTime.ToString())),
                        Common.BoxXmlValue(strStatus.ToString())
                        ));
                    aiXmlString.Append("</AI>");
                }
                aiXmlString.Append("</AIS></xml>");
            }

            // Organizer
            string organiser = meetingEntities.Organiser;
            if (organiser == string.Empty)
            {
                organiser = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString");
            }

            // Subject
            string subject = meetingEntities.Subject;
            if (subject == string.Empty)
            {
                subject = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString");
            }

            // Location
            string loc = meetingEntities.Location;
            if (loc == string.Empty)
            {
                loc = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString");
            }

            // Absent Participants
            if (absentParticipants.ToString() == string.Empty)
            {
                absentParticipants.Append(CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString"));
            }

            // Agenda
            if (agendaList.ToString() == string.Empty)
            {
                agendaList.Append(CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString"));
            }

            // Goal
            string goal = meetingEntities.Goal;
            if (goal == string.Empty)
            {
                goal = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString");
            }

            // Project
            string project = string.Empty;
            if (meetingEntities.Project != null)
            {
                project = meetingEntities.Project.ProjectName;
            }
            if (project == string.Empty)
            {
                project = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString");
            }

            // Meeting Files
            if (meetingFiles.ToString() == string.Empty)
            {
                meetingFiles.Append(CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString"));
            }

            // Meeting Room URL, V2.1.3.0
            string meetingRoomURL = meetingEntities.AudioWebConferenceInfo.MeetingRoomURL;
            if (meetingRoomURL == string.Empty)
            {
                meetingRoomURL = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString");
            }

            // Dial-in Number, V2.1.3.0
            string dialInNumber = meetingEntities.AudioWebConferenceInfo.DialInNumber;
            if (dialInNumber == string.Empty)
            {
                dialInNumber = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString");
            }

            // International Dial-in Number
            string internationalDialInNumber = meetingEntities.AudioWebConferenceInfo.InternationalDialInNumber;
            if (internationalDialInNumber == string.Empty)
            {
                internationalDialInNumber = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString");
            }

            // Participant Code, V2.1.3.0
            string participantCode = meetingEntities.AudioWebConferenceInfo.ParticipantCode;
            if (participantCode == string.Empty)
            {
                participantCode = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString");
            }

            // Duration of meeting
            string duration = string.Empty;
            // Meetings held through IsConductedInMS use their actual start and end times; all
            // others use the scheduled times. The same start drives the Date element below.
            System.DateTime meetingStartDateTime = (meetingEntities.IsConductedInMS) ? meetingEntities.StartDateTime : meetingEntities.ScheduledStartDateTime;
            System.DateTime meetingEndDateTime = (meetingEntities.IsConductedInMS) ? meetingEntities.EndDateTime : meetingEntities.ScheduledEndDateTime;
            TimeSpan timeSpan = meetingEndDateTime.Subtract(meetingStartDateTime);
            // A span of one day or more shows whole days with no rounding up, unlike the upcoming
            // view; for example, 25 hours shows as 1 day.
            if (timeSpan.Days > 0)
            {
                duration = string.Format(CoreObjects.C3.Utils.Utils.GetApplicationResourceString("label_MultiDayEvent"), timeSpan.Days);
            }
            else
            {
                duration = meetingStartDateTime.ToShortTimeString() + " - " + meetingEndDateTime.ToShortTimeString();
               
                // A quick meeting in DashBoard mode shows LastUpdatedTime at both ends, such as
                // "10:15 AM - 10:15 AM", in place of its start and end.
                if (meetingEntities.IsQuickMeeting && meetingEntities.Mode == MeetingMode.DashBoard)
                {
                    duration = meetingEntities.LastUpdatedTime.ToShortTimeString() + " - " + meetingEntities.LastUpdatedTime.ToShortTimeString();
                }

            }

            // Organizer + Participants
            string organizerAndParticipants = String.Empty;
            if (participants.ToString() == string.Empty)
            {
                organizerAndParticipants = organiser.ToString() + CoreObjects.C3.Utils.Utils.GetApplicationResourceString("label_OrganizerForPreview");
            }
            else
            {
                organizerAndParticipants = organiser.ToString() + CoreObjects.C3.Utils.Utils.GetApplicationResourceString("label_OrganizerForPreview") + "; " + participants.ToString();
            }

            // Prepare XML
            System.Text.StringBuilder xmlString = new System.Text.StringBuilder();
            // This island has the same shape as the upcoming one plus AbsentParticipants, Goal and
            // MeetingProject, and it uses the multi-line agenda list built above.
            xmlString.Append("<xml id='meet' async='false'><Meeting>");
            xmlString.Append("<Title>");
            xmlString.Append(Common.BoxXmlValue(subject));
            xmlString.Append("</Title>");
            xmlString.Append("<Date>");
            xmlString.Append(Common.BoxXmlValue(meetingStartDateTime.ToLongDateString()));
            xmlString.Append("</Date>");
            xmlString.Append("<Time>");
            xmlString.Append(duration);
            xmlString.Append("</Time>");
            xmlString.Append("<Location>");
            xmlString.Append(Common.BoxXmlValue(loc));
            xmlString.Append("</Location>");
            xmlString.Append("<Participants>");
            xmlString.Append(Common.BoxXmlValue(organizerAndParticipants));
            xmlString.Append("</Participants>");
            xmlString.Append("<AbsentParticipants>");
            xmlString.Append(Common.BoxXmlValue(absentParticipants.ToString()));
            xmlString.Append("</AbsentParticipants>");
            xmlString.Append("<Agenda>");
            xmlString.Append(Common.BoxXmlValue(agendaList.ToString()));
            xmlString.Append("</Agenda>");
            xmlString.Append("<Goal>");
            xmlString.Append(Common.BoxXmlValue(goal));
            xmlString.Append("</Goal>");
            xmlString.Append("<MeetingRoomURL>");
            xmlString.Append(Common.BoxXmlValue(meetingRoomURL));
            xmlString.Append("</MeetingRoomURL>");
            xmlString.Append("<DialInNumber>");
            xmlString.Append(Common.BoxXmlValue(dialInNumber));
            xmlString.Append("</DialInNumber>");
            xmlString.Append("<InternationalDialInNumber>");
            xmlString.Append(Common.BoxXmlValue(internationalDialInNumber));
            xmlString.Append("</InternationalDialInNumber>");
            xmlString.Append("<ParticipantCode>");
            xmlString.Append(Common.BoxXmlValue(participantCode));
            xmlString.Append("</ParticipantCode>");
            xmlString.Append("<MeetingFiles>");
            xmlString.Append(Common.BoxXmlValue(meetingFiles.ToString()));
            xmlString.Append("</MeetingFiles>");
            xmlString.Append("<MeetingProject>");
            xmlString.Append(Common.BoxXmlValue(project));
            xmlString.Append("</MeetingProject>");
            xmlString.Append("</Meeting>");
            xmlString.Append("</xml>");
           
            // Assemble XML
            aiXmlString.Append(xmlString.ToString());
            return aiXmlString.ToString();
        }

        /// <summary>
        /// Opens a new PIM mail window pre-filled with the preview. The body comes from the live
        /// document's innerHTML, not from the cached field. It prepends an optional logo block,
        /// restyles the content for mail, appends a footer, strips scripts and shows the window
        /// without sending anything.
        /// </summary>
        private void SendEmail()
        {
            
            IHTMLDocument2 doc=(IHTMLDocument2)axWebBrowser.Document;
            string emailContent = doc.body.innerHTML;
            // Returns before the cursor is changed, so a PIM that is not running leaves the UI
            // untouched.
            if (!General.EnsureRunningPIM())
            {
                return;
            }

            Cursor.Current= Cursors.WaitCursor;

            // The logo block is on by default. Convert.ToBoolean throws for any stored value other
            // than a true or false string.
            if (Convert.ToBoolean(Preferences.GetValue("EmailOutputDashboardChecked", "true")))
            {
                string output;
                
                output = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("Dashbord_Email_Logo_Html");
                // {IMAGE_SOURCE} in the logo HTML resource is replaced by the stored logo
                // preference, or by its built-in default.
                output = output.Replace("{IMAGE_SOURCE}", Preferences.GetValue("EmailOutputLogo", "http://www.vendor-site.example/images/go/output/output_logo.jpg"));

                // The ANCHOR_BEGIN and ANCHOR_END markers either wrap the logo in a link to the
                // stored link preference or are removed, so the markers never reach the mail.
                if (Convert.ToBoolean(Preferences.GetValue("EmailOutputLinkChecked", "true")))
                {
                    output = output.Replace("ANCHOR_BEGIN", "<a href = '" + Preferences.GetValue("EmailOutputLink", @"http://www.vendor-site.example/go/output.aspx") + "'>");
                    output = output.Replace("ANCHOR_END", "</a>");
                }
                else
                {
                    output = output.Replace("ANCHOR_BEGIN", "");
                    output = output.Replace("ANCHOR_END", "");
                }
                emailContent = output + emailContent;
            }

            // These are exact, case-sensitive matches on inline styles in the rendered page. Any
            // change in spacing or case in the template styles stops them from matching, and the
            // mail then keeps the preview look.
            emailContent = "<BR><BR><BR>" + emailContent;
            emailContent = emailContent.Replace("FONT-SIZE: 8pt", "FONT-SIZE: 10pt");
            emailContent = emailContent.Replace("COLOR: #5874a3", "COLOR: #ffffff");
            emailContent = emailContent.Replace("BACKGROUND-COLOR: #e8ecf7", "BACKGROUND-COLOR: #336699");
            string finalEmailContent = emailContent;

            string isFooterEnable = string.Empty;
            // The footer switch is read from a current-user registry value, EmailFooter, which
            // defaults to "True". A missing key or an empty value means on, and any value other
            // than true or false in any case also means on; "no", for example, becomes "NO" and
            // then "TRUE".
            Microsoft.Win32.RegistryKey emailFooterKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\Pellevel Software\\RentaDor", false);
            if (emailFooterKey != null)
            {
                isFooterEnable = emailFooterKey.GetValue("EmailFooter", "True").ToString();
            }
            isFooterEnable = (isFooterEnable == null  || isFooterEnable == string.Empty  ? "true" : isFooterEnable);
            isFooterEnable = (isFooterEnable.ToUpper());
            if (isFooterEnable != "TRUE" && isFooterEnable != "FALSE")
            {
                isFooterEnable = "TRUE";
            }

            if (isFooterEnable == "TRUE")
            {
                // Trial licenses get a different footer resource.
                if (LicensingInfo.IsTrial)
                {
                    finalEmailContent = finalEmailContent + CoreObjects.C3.Utils.Utils.GetApplicationResourceString("DashboardEmailFooter_Trial");
                }
                else
                {           
                    finalEmailContent = finalEmailContent + CoreObjects.C3.Utils.Utils.GetApplicationResourceString("DashboardEmailFooter");
                }
                // Fetch current user from database and use it to send email.
                try
                {
                    DataManager.DataManager dataManager = DataManager.DataManager.GetDataManager();
                    // {CURRENT_USER#PIM} in the footer becomes the current user's email. If the
                    // lookup fails, an error box is shown and "owner" is used instead, so the mail
                    // window still opens.
                    finalEmailContent = finalEmailContent.Replace("{CURRENT_USER#PIM}", dataManager.GetCurrentUserEmail());
                }
                catch (DataManagerException dmex)
                {
                    logger.Error("SendEmail: GetCurrentUser", dmex);
                    MessageBoxExManager.ShowMessage(this, CoreObjects.C3.Utils.Utils.GetApplicationResourceString("message_DALFail"), MessageBoxIcon.Error);
                    finalEmailContent = finalEmailContent.Replace("{CURRENT_USER#PIM}", "owner");
                }
            }
            try
            {
                // Send email
                PIMManager.PIMManager pimManager = PIMManager.PIMManager.Instance;
                IPIMAdapter pimAdapter = pimManager.GetAdapter();
                IPIMMailItem pimMailItem = pimAdapter.GetMailItemObject();
                // The subject is the resource prefix plus the meeting subject, and it is set only
                // when a meeting is active.
                if (activeMeetingEntity != null)
                {
                    pimMailItem.Subject = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("MeetingEmailSubject") + activeMeetingEntity.Subject;
                }
                pimMailItem.Importance = Importance.High;

                // remove javascript tags if any from contents
                finalEmailContent = Common.RemoveJavaScript(finalEmailContent);
                pimMailItem.HTMLBody = finalEmailContent;
                // The mail window is owned by this control; the user sends or discards the mail
                // there.
                pimAdapter.DisplayNewMailWindow(this, pimMailItem);
            }
            catch (PIMAdapterException ex)
            {
                this.logger.Error("SendEmail", ex);
                MessageBoxExManager.ShowMessage(this, CoreObjects.C3.Utils.Utils.GetApplicationResourceString("message_PIMFail"), MessageBoxIcon.Error);
                return;
            }
            finally
            {
                // Runs on success and after a PIM failure. It restores the cursor and pumps
                // pending messages so that the cursor change shows at once.
                Cursor.Current = Cursors.Default;
                Application.DoEvents();
            }
        }

        /// <summary>
        /// Process Meetings (Prepare, Start)
        /// </summary>
        /// <param name="meetingAction"></param>
        private void ProcessMeeting(MeetingAction meetingAction)
        {
            // Central dispatcher for every toolbar button and context menu action on the active
            // meeting; for most actions activeMeetingEntity must be set.
            switch (meetingAction)
            {
                case MeetingAction.Email:
                    SendEmail();
                    break;
                case MeetingAction.Print:
                    PrintBrowserContents();
                    break;
                case MeetingAction.Replay:
                    // Replay opens the meeting room only for IsMSMeeting meetings and only when a
                    // handler is attached; otherwise it does nothing.
                    if (activeMeetingEntity.IsMSMeeting&&OpenInMeetingRoom!=null)
                    {
                        OpenInMeetingRoom(activeMeetingEntity, enumMeetingRoomMode.OpenedInAlreadyStartedMode);
                    }
                    break;
                case MeetingAction.Start:
                    // Start, Prepare and Edit raise OpenInMeetingRoom without checking for a
                    // handler, so the host must subscribe before these buttons are used.
                    OpenInMeetingRoom(activeMeetingEntity, enumMeetingRoomMode.Default);
                    break;
                case MeetingAction.Prepare:
                    OpenInMeetingRoom(activeMeetingEntity, enumMeetingRoomMode.OpenedInPreparationMode);
                    break;
                case MeetingAction.Edit:
                    // The wait cursor covers the handler call, which runs synchronously before the
                    // cursor is reset.
                    System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
                    OpenInMeetingRoom(activeMeetingEntity, enumMeetingRoomMode.OpenedInAlreadyStartedMode);
                    System.Windows.Forms.Cursor.Current = Cursors.Default;
                    break;
                case MeetingAction.ExportMeeting:
                    if (ExportMeetingEvent != null)
                    {
                        // Export fetches the meeting again by id, cast to int, so the handler
                        // receives the stored data rather than the preview copy.
                        DataManager.DataManager exportDataManager = DataManager.DataManager.GetDataManager();
                        ExportMeetingEvent(exportDataManager.FetchMeeting((int)activeMeetingEntity.MeetingId));
                    }
                    break;
                // Review and None do nothing here; the review button is also hidden in the
                // designer setup.
                case MeetingAction.Review:
                case MeetingAction.None:
                    break;
                case MeetingAction.Delete:
                    // Delete takes the active meeting, asks for confirmation and compares the
                    // dialog result with the string "Yes". Only after that does it remove the
                    // database row, then the cached entry, and then the action items.
                    MeetingEntities selectedMeeting = activeMeetingEntity;
                    if (selectedMeeting != null)
                    {
                        string message = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("message_ConfirmDeleteMeeting");
                        if ("Yes" != MessageBoxExManager.ShowMessageBox(this, message, CoreObjects.C3.Utils.Utils.ProductName,
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxExButtons.YesNo))
                        {
                            break;
                        }
                        DataManager.DataManager dataManager = null;
                        try
                        {
                            dataManager = DataManager.DataManager.GetDataManager();
                            // A failed database delete shows an error and stops before the cache
                            // or the action items are touched.
                            dataManager.DeleteMeetingFromDatabase(selectedMeeting.MeetingId);
                        }
                        catch (DataManagerException dmex)
                        {
                            MessageBoxExManager.ShowMessage(this, CoreObjects.C3.Utils.Utils.GetApplicationResourceString("message_DeleteMeetingFail"), MessageBoxIcon.Error);
                            break;
                        }
                        // Only meetings with a positive id are removed from DataCollection, and
                        // only then is MeetingDeleteEvent raised, without a null check.
                        if (selectedMeeting.MeetingId > 0)
                        {
                            DataManager.DataCollection.RemoveMeeting(selectedMeeting);
                            // new event raised to refresh meeting preview
                            MeetingDeleteEvent();
                        }
                        try
                        {
                            // Each action item is deleted from the database, and DataCollection is
                            // told it is now Deleted. An exception stops the loop, so later items
                            // in the list stay untouched, and the same delete-failure message is
                            // shown.
                            if (selectedMeeting.ActionItems != null)
                            {
                                for (int i = 0; i < selectedMeeting.ActionItems.Count; i++)
                                {
                                    ActionEntities actionEntity = selectedMeeting.ActionItems[i] as ActionEntities;
                                    dataManager.DeleteActionItemsData(Convert.ToUInt32(actionEntity.ActionId));
                                    DataManager.DataCollection.RefreshAllActionItems(Convert.ToInt32(actionEntity.ActionId), ActionItemStatus.Deleted, actionEntity.IsReminderActive);
                                }
                            }
                        }
                        catch (DataManagerException dmex)
                        {
                            MessageBoxExManager.ShowMessage(this, CoreObjects.C3.Utils.Utils.GetApplicationResourceString("message_DeleteMeetingFail"), MessageBoxIcon.Error);
                        }
                    }
                    break;
                default:
                    break;
            }
            return;
        }

        /// <summary>
        /// Turning off the browser as a drop target keeps files dropped on the preview from opening
        /// in it. The navigation to about:blank creates the document that SetBrowserHtml writes
        /// into and raises NavigateComplete2.
        /// </summary>
        private void InitializeBrowserControl()
        {
            axWebBrowser.RegisterAsDropTarget = false;
            axWebBrowser.Navigate("about:blank", ref missing, ref missing, ref missing, ref missing);
        }

        /*
         * To replay a meeting
         */
        public void ReplayMeeting()
        {
            MessageBoxExManager.ShowMessage(this, "This feature is under construction", MessageBoxIcon.Information);
        }

        /// <summary>
        /// Both file buttons are enabled exactly when the meeting has attachments; a null meeting
        /// leaves them as they are.
        /// </summary>
        public void UpdateMeetingFilesButton(MeetingEntities selectedMeetingEntity)
        {
            if (selectedMeetingEntity != null)
            {
                bool fileAvailable = (selectedMeetingEntity.Attachments.Count > 0);
                this.btnUpcomingFiles.Enabled = fileAvailable;
                this.btnPrevFiles.Enabled = fileAvailable;
            }
        }

        /// <summary>
        /// Renders a meeting and sets up the toolbar for it. The meeting is stored as the active
        /// one before anything else, because SetTooltips and the button logic read it. The HTML is
        /// assembled as XML islands inside the head, then the style sheet and the template body
        /// with sections spliced in, and the notes are substituted last. In-progress meetings can
        /// then disable some buttons.
        /// </summary>
        public void DisplayBrowserData(MeetingEntities meetingEntities)
        {
            if (firstCall)
            {
                SetTooltips();
                firstCall = false;
            }
            activeMeetingEntity = meetingEntities;
            
            // Layout is suspended so that the toolbar swap and the button changes are applied in
            // one pass. A type other than Upcoming or Previous leaves both toolbars as they were.
            this.SuspendLayout();
            switch (meetingEntities.Type)
            {
                case MeetingType.Upcoming:
                    this.previousToolBar.Visible = false;
                    this.upcomingToolBar.Visible = true;
                    this.btnStartMeeting.Enabled = true;
                    this.btnPrepareMeeting.Enabled = true;
                    // Export and delete are available only for IsMSMeeting meetings.
                    // EnableAndDisableButtonsAsPerMeetingsInProgress may turn delete off again at
                    // the end.
                    this.btnUpcomingExportMeeting.Enabled = activeMeetingEntity.IsMSMeeting;
                    this.btnUpcomingDelete.Enabled = activeMeetingEntity.IsMSMeeting;
                    break;
                case MeetingType.Previous:
                    this.upcomingToolBar.Visible = false;
                    this.previousToolBar.Visible = true;
                    this.btnEditMeeting.Enabled = true;
                    this.btnPreviousExportMeeting.Enabled = activeMeetingEntity.IsMSMeeting;
                    this.btnPreviousDelete.Enabled = activeMeetingEntity.IsMSMeeting;
                    break;
                default:
                    break;
            }
            this.ResumeLayout(true);

            StringBuilder htmlString = null;

            string contents = null;
            bool hasCompletedPastActionItems = false;

            string appPath = Utils.GetApplicationPath();
           
            // Upcoming meetings outside DashBoard mode use the upcoming template; everything else,
            // including upcoming meetings in DashBoard mode, uses the previous template. The same
            // test chooses the XML builder and the notes token below, so all three must change
            // together.
            if (meetingEntities.Type == MeetingType.Upcoming && meetingEntities.Mode != MeetingMode.DashBoard)
            {
                contents = Utils.GetApplicationResourceString("UpcomingMeeting.html");
            }
            else
            {
                contents = Utils.GetApplicationResourceString("PreviousMeeting.html");
            }

            // The XML islands go inside the head element, ahead of the page body that reads them.
            htmlString = new StringBuilder("<html><head>");

            //generate xml for status
            if(meetingEntities.Type == MeetingType.Upcoming && meetingEntities.Mode != MeetingMode.DashBoard)
            {
                htmlString.Append(GetXMLStringForPreparedMeetings(meetingEntities));
            }
            else
            {
                htmlString.Append(GetXMLStringForPreviousMeetings(meetingEntities, out hasCompletedPastActionItems));
                // If there are no actionitems for this meeting, hide the further below.
                if (meetingEntities.ActionItems.Count == 0)
                {
                    // When this meeting has no action items, the template text from the first
                    // "MS_AISection" marker up to the last one is cut out. The last marker is
                    // kept. If the first marker is at 100 and the last at 400, 300 characters are
                    // removed and the text from the old position 400 onward remains.
                    int aiStartPosition = contents.IndexOf("MS_AISection");
                    int aiEndPosition = contents.LastIndexOf("MS_AISection");
                    int aiSectionLength = aiEndPosition - aiStartPosition;
                    contents = contents.Remove(aiStartPosition, aiSectionLength);
                }

                // The key-points token exists only in the previous template, so it is replaced
                // only on this path.
                contents = contents.Replace("{#%MEETING_KEY_POINTS%#}", this.GetKeyPoints(meetingEntities.Summary));
            }
            if (hasCompletedPastActionItems)
            {
                const string AI_DELIM = "<!--MS_AISection Ends-->";
                string aiSectionContent = Utils.GetApplicationResourceString("PastActionItemsWithAI.html");

                // When the meeting's own action item section was cut above, the past-items wrapper
                // resource is inserted right after the last "<!--MS_AISection Ends-->" marker.
                // This happens only when that marker is found past position 0.
                if (meetingEntities.ActionItems.Count == 0)
                {
                    int aiStartPosition = contents.LastIndexOf(AI_DELIM);
                    if (aiStartPosition > 0)
                    {
                        contents = contents.Insert(aiStartPosition + AI_DELIM.Length, aiSectionContent);
                    }
                }

                const string ITEM_DELIM = "<!-- PAST ACTION ITEMS -->";
                // The past action items body resource is inserted right after the last "<!-- PAST
                // ACTION ITEMS -->" marker. If the marker is missing, or sits at position 0,
                // nothing is inserted.
                int itemStartPosition = contents.LastIndexOf(ITEM_DELIM);
                if (itemStartPosition > 0)
                {
                    string pastActionItemsSection = Utils.GetApplicationResourceString("PastActionItems.html");
                    contents = contents.Insert(itemStartPosition + ITEM_DELIM.Length, pastActionItemsSection);
                }

            }

            //head
            htmlString.Append("</head>");

            //body
            htmlString.Append("<body onload=\"javascript:OnLoad()\">");
            // The style sheet resource is placed inside the body, just before the template
            // content. The body's onload calls an OnLoad script that the template is expected to
            // define.
            htmlString.Append("<style>" + Utils.GetApplicationResourceString("bottom_pane.css") + "</style>");
            htmlString.Append(contents.ToString());
            htmlString.Append("</html>");

            if (meetingEntities.Type == MeetingType.Upcoming && meetingEntities.Mode != MeetingMode.DashBoard)
            {
                // The upcoming template uses the token "THE_NOTES_FROM_PIM_RENTADOR_1.0", while
                // the previous template uses "THE_NOTES_FROM_PIM_RENTADOR_1". Empty notes show the
                // not-applicable text, and scripts are stripped before insertion.
                string notes = meetingEntities.Notes;
                if (notes == string.Empty)
                {
                    notes = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString");
                }
                notes = Common.RemoveJavaScript(notes);
                htmlString = htmlString.Replace("THE_NOTES_FROM_PIM_RENTADOR_1.0", notes);
            }
            else
            {
                string notes = string.Empty;
                notes = GetNotesForPastMeeting(meetingEntities);
                // When a past meeting has no notes, every "font-size: 12pt" in the whole page
                // becomes 8pt, which shrinks the not-applicable text along with anything else
                // using that size.
                if (notes == CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString"))
                {
                    htmlString.Replace("font-size: 12pt", "font-size: 8pt");
                }

                notes = Common.RemoveJavaScript(notes);
                htmlString = htmlString.Replace("THE_NOTES_FROM_PIM_RENTADOR_1", notes);
            }

            // The page is written before the buttons are adjusted, so the preview updates even if
            // the in-progress lookup turns buttons off.
            SetBrowserHtml(htmlString.ToString());

            // Enable/Disable respective buttons depending upon the meetings which are open in prepare meeting or start currently
            EnableAndDisableButtonsAsPerMeetingsInProgress();
        }

        /// <summary>
        /// Blanks the browser but keeps activeMeetingEntity, so a later navigation or
        /// RefreshActiveMeetingInBrowser shows that meeting again.
        /// </summary>
        public void CleanupBrowserData()
        {
            SetBrowserHtml("");
        }

        /// <summary>
        /// This is context menu item clicked event handler for start and prepare meeting.
        /// </summary>
        /// <param name="meetingAction">meeting action enumeration.</param>
        public void ContextMenuItemClicked(MeetingAction meetingAction)
        {
            ProcessMeeting(meetingAction);
        }

        /// <summary>
        /// Hides both action toolbars, for example when nothing is selected; the next
        /// DisplayBrowserData shows the right one again.
        /// </summary>
        public void HideAllToolbar()
        {
            previousToolBar.Visible = false;
            upcomingToolBar.Visible = false;
        }

        /// <summary>
        /// GetNotes method finds the location of notes.html file for the specified meeting
        /// and returns the content of the file. it also updates the path for the
        /// embedded images
        /// </summary>
        public string GetNotesForPastMeeting(MeetingEntities meetingEntity)
        {
            // Notes come from "<folder><MeetingId>.html" only for meetings held in or created by
            // the product. If GetFolder returns "D\" and the id is 42, the file is "D\42.html".
            // Image references of the form src="cid: are pointed at "D\42Images\" instead.
            string notes = string.Empty;
            bool imageRefAvailable = false;

            if (meetingEntity.IsConductedInMS || meetingEntity.IsMSMeeting)
            {
                string notesFilePath = string.Empty;
                // Get notes from HTML file
                try
                {
                    string meetingFolder = FileManager.GetFolder(MeetingComponent.Notes, meetingEntity.MeetingId);
                    notesFilePath = meetingFolder + meetingEntity.MeetingId.ToString() + ".html";
                    // Get notes from file which will be older meeting version
                    notes = FileManager.ReadNotesFile(notesFilePath);

                    // Check if images are embedded in the HTML notes
                    // if yes, modify the file source to point to the correct location
                    if (-1 != notes.IndexOf("src=\"cid:"))
                    {
                        imageRefAvailable = true;
                        string extn = Path.GetExtension(notesFilePath);
                        string imagesFolder = notesFilePath.Substring(0, notesFilePath.Length - extn.Length) + "Images\\";
                        notes = notes.Replace("src=\"cid:", "src=\"" + imagesFolder);
                    }
                }
                catch (Exception ex)
                {
                    // A read failure is logged and shows a warning that names the file path; the
                    // notes are then left as they were before the read, which may be empty.
                    logger.Error("Failed to read data from file: " + notesFilePath, ex);
                    MessageBoxExManager.ShowMessage(this, string.Format(CoreObjects.C3.Utils.Utils.GetApplicationResourceString("HTMLFileReadFail"), notesFilePath), MessageBoxIcon.Warning);
                }
            }

            // When no embedded images were found, a null or blank MeetingMinutesText forces the
            // not-applicable text, even over notes that were read from the file. Otherwise the
            // value read from the file is returned, which is empty for meetings without a notes
            // file.
            if (!imageRefAvailable)
            {
                if (meetingEntity.MeetingMinutesText == null)
                {
                    notes = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString");
                }
                else if (meetingEntity.MeetingMinutesText.Trim() == string.Empty)
                {
                    notes = CoreObjects.C3.Utils.Utils.GetApplicationResourceString("NotApplicableString");
                }
            }
            return notes;
        }

        /// <summary>
        /// Re-renders the stored meeting, for example after its data or in-progress state changes,
        /// and does nothing when no meeting has been shown.
        /// </summary>
        public void RefreshActiveMeetingInBrowser()
        {
            if (activeMeetingEntity != null)
            {
                this.DisplayBrowserData(activeMeetingEntity);
            }
        }

        /// <summary>
        /// Checks the active meeting against the meetings currently open in a meeting room. Delete
        /// is turned off when the nonzero MeetingId matches. Start and Prepare are turned off only
        /// when both the PIM id and the scheduled start match. This method never re-enables a
        /// button; DisplayBrowserData resets them first.
        /// </summary>
        public void EnableAndDisableButtonsAsPerMeetingsInProgress()
        {
            if (activeMeetingEntity == null)
                return;

            ArrayList list = DataManager.DataCollection.GetInProgressMeetings();

            if (list != null)
            {
                for (int i = 0; i < list.Count; i++)
                {
                    MeetingStateInfo info = (MeetingStateInfo)list[i];
                    // For imported meeting for which pimId is not available in database, MeetingID is used for comparison.
                    if (0ul != info.MeetingId && info.MeetingId == activeMeetingEntity.MeetingId)
                    {
                        this.btnUpcomingDelete.Enabled = false;
                        this.btnPreviousDelete.Enabled = false;
                    }
                    if (info.UniqueId != activeMeetingEntity.PimItemId || info.ScheduledStartDateTime != activeMeetingEntity.ScheduledStartDateTime )
                    {
                        continue;
                    }

                    // A meeting open in preparation mode blocks only Prepare, while a meeting
                    // started in Default mode blocks both Start and Prepare.
                    switch (info.MeetingMode)
                    {
                        case enumMeetingRoomMode.OpenedInPreparationMode:
                        this.btnPrepareMeeting.Enabled = false;
                            break;
                        case enumMeetingRoomMode.Default:
                        this.btnStartMeeting.Enabled = false;
                        this.btnPrepareMeeting.Enabled = false;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        #region Events Handling

        /// <summary>
        /// Places the file menu under the clicked button. X is the toolbar's X plus the widths of
        /// the items before the button, plus 7, and Y is the toolbar's Y plus the button height.
        /// With items 90, 100, 95, 90, 50 and 45 wide before it, X is 470 + 7 = 477. Any exception
        /// leaves the position at (0, 0).
        /// </summary>
        private void btnUpcomingFiles_Click(object sender, System.EventArgs e)
        {
            System.Drawing.Point pos = new System.Drawing.Point();;
            try
            {
                int left =  this.upcomingToolBar.Location.X;
                int bottom = this.upcomingToolBar.Location.Y + this.btnUpcomingFiles.Size.Height;
                if (this.upcomingToolBar.Items.Count > 0)
                {
                    if (sender is ButtonItem)
                    {
                        int index = 0;
                        // Walks the toolbar items until it reaches the sender. A sender that is
                        // not on this toolbar runs past the end and throws, and the catch then
                        // keeps the default position.
                        while (this.upcomingToolBar.Items[index] != (sender as ButtonItem))
                        {
                            left += this.upcomingToolBar.Items[index++].Size.Width;
                        }
                        left += 7;
                    }
                }

                pos = new System.Drawing.Point(left, bottom);
                
            }
            catch
            { }
            this.ShowMeetingFilesContextMenu(pos);
        }

        /// <summary>
        /// Same placement as the upcoming handler, measured on the previous toolbar.
        /// </summary>
        private void btnPrevFiles_Click(object sender, System.EventArgs e)
        {
            System.Drawing.Point pos = new System.Drawing.Point(); ;
            try
            {
                int left = this.previousToolBar.Location.X;
                int bottom = this.previousToolBar.Location.Y + this.btnPrevFiles.Size.Height;
                if (this.previousToolBar.Items.Count > 0)
                {
                    if (sender is ButtonItem)
                    {
                        int index = 0;
                        while (this.previousToolBar.Items[index] != (sender as ButtonItem))
                        {
                            left += this.previousToolBar.Items[index++].Size.Width;
                        }
                        left += 7;
                    }
                }

                pos = new System.Drawing.Point(left, bottom);

            }
            catch
            { }
            this.ShowMeetingFilesContextMenu(pos);
        }

        /// <summary>
        /// Opens the MeetingFiles object stored in the menu entry's Tag by
        /// ShowMeetingFilesContextMenu.
        /// </summary>
        private void menuItem_Click(object sender, System.EventArgs e)
        {
            if (sender is System.Windows.Forms.ToolStripItem)
            {
                System.Windows.Forms.ToolStripItem menuItem = sender as System.Windows.Forms.ToolStripItem;
                Common.OpenFile(menuItem.Tag as MeetingFiles);
            }
        }

        /// <summary>
        /// The upcoming and previous twin buttons share these handlers, and each one only forwards
        /// its action to ProcessMeeting.
        /// </summary>
        private void btnEmail_Click(object sender, System.EventArgs e)
        {
            this.ProcessMeeting(MeetingAction.Email);
        }

        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            this.ProcessMeeting(MeetingAction.Print);
        }

        private void btnPrepareMeeting_Click(object sender, System.EventArgs e)
        {
            this.ProcessMeeting(MeetingAction.Prepare);
        }

        private void btnStartMeeting_Click(object sender, System.EventArgs e)
        {
            this.ProcessMeeting(MeetingAction.Start);
        }

        private void btnExportMeeting_Click(object sender, System.EventArgs e)
        {
            this.ProcessMeeting(MeetingAction.ExportMeeting);
        }

        private void btnEditMeeting_Click(object sender, System.EventArgs e)
        {
            this.ProcessMeeting(MeetingAction.Edit);
        }

        private void btnReviewMeeting_Click(object sender, System.EventArgs e)
        {
            this.ProcessMeeting(MeetingAction.Review);
        }

        private void btnDeleteMeeting_Click(object sender, System.EventArgs e)
        {
            this.ProcessMeeting(MeetingAction.Delete);
        }
        #endregion

        #region Web Browser
        /// <summary>
        /// Intercepts every navigation in the preview except about:blank. A link of the form
        /// "about:blankA&lt;n&gt;" raises ActionItemHyperlinkClickedEvent with entry n of
        /// actionItemsIdList; "about:blankA2", for example, picks the third sorted item. The
        /// browser then goes back to about:blank, which re-renders the meeting. Any other URL is
        /// stopped here, and anything that is not a mailto link is handed to Common.InvokeExplorer.
        /// </summary>
        private void axWebBrowser_BeforeNavigate2(object sender, AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event e)
        {
            if (e.uRL.ToString() != "about:blank")
            {
                string urlString = e.uRL.ToString();
                // to check the click is for hyperlink of action item
                if (urlString.StartsWith("about:blankA"))
                {
                    urlString = urlString.Replace("about:blankA", "");
                    this.ActionItemHyperlinkClickedEvent((this.actionItemsIdList[System.Convert.ToInt32(urlString)] as ActionEntities), false);
                    axWebBrowser.Navigate("about:blank", ref missing, ref missing, ref missing, ref missing);
                }
                else
                {
                    // The check for "MAILTO:" ignores case because it runs on an upper-cased copy;
                    // the original URL is what is opened.
                    string tempUrlString = urlString.ToUpper();
                    if (tempUrlString.Contains("MAILTO:") == false)
                    {
                        Common.InvokeExplorer(urlString);
                    }
                    axWebBrowser.Stop();
                }

            }
        }

        /// <summary>
        /// Every finished navigation, including the initial about:blank and the return after an
        /// action item click, redraws the active meeting when there is one.
        /// </summary>
        private void axWebBrowser_NavigateComplete2(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateComplete2Event e)
        {
            if(activeMeetingEntity!=null)
            {
                DisplayBrowserData(activeMeetingEntity);
            }
        }
        #endregion

        #region Windows Form Designer generated code

        /*
         * required method for Designer support - do not modify
         * the contents of this method with the code editor
         */
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MeetingPreview));
            this.axWebBrowser = new OblaVan.RentaDor.Components.CustomWebBrowser();
            this.dotNetBarManager = new DevComponents.DotNetBar.DotNetBarManager(this.components);
            this.barBottomDockSite = new DevComponents.DotNetBar.DockSite();
            this.barLeftDockSite = new DevComponents.DotNetBar.DockSite();
            this.barRightDockSite = new DevComponents.DotNetBar.DockSite();
            this.dockSite4 = new DevComponents.DotNetBar.DockSite();
            this.dockSite1 = new DevComponents.DotNetBar.DockSite();
            this.dockSite2 = new DevComponents.DotNetBar.DockSite();
            this.dockSite3 = new DevComponents.DotNetBar.DockSite();
            this.titleBar = new DevComponents.DotNetBar.Bar();
            this.Title = new DevComponents.DotNetBar.LabelItem();
            this.titleBarWithAttachmentIcon = new DevComponents.DotNetBar.Bar();
            this.item_741 = new DevComponents.DotNetBar.LabelItem();
            this.AttachmentIcon = new DevComponents.DotNetBar.LabelItem();
            this.upcomingToolBar = new DevComponents.DotNetBar.Bar();
            this.btnStartMeeting = new DevComponents.DotNetBar.ButtonItem();
            this.btnPrepareMeeting = new DevComponents.DotNetBar.ButtonItem();
            this.btnUpcomingExportMeeting = new DevComponents.DotNetBar.ButtonItem();
            this.btnUpcomingDelete = new DevComponents.DotNetBar.ButtonItem();
            this.btnUpcomingEmail = new DevComponents.DotNetBar.ButtonItem();
            this.btnUpcomingPrint = new DevComponents.DotNetBar.ButtonItem();
            this.btnUpcomingFiles = new DevComponents.DotNetBar.ButtonItem();
            this.previousToolBar = new DevComponents.DotNetBar.Bar();
            this.btnEditMeeting = new DevComponents.DotNetBar.ButtonItem();
            this.btnReviewMeeting = new DevComponents.DotNetBar.ButtonItem();
            this.btnPreviousExportMeeting = new DevComponents.DotNetBar.ButtonItem();
            this.btnPreviousDelete = new DevComponents.DotNetBar.ButtonItem();
            this.btnPrevEmail = new DevComponents.DotNetBar.ButtonItem();
            this.btnPrevPrint = new DevComponents.DotNetBar.ButtonItem();
            this.btnPrevFiles = new DevComponents.DotNetBar.ButtonItem();
            this.barTopDockSite = new DevComponents.DotNetBar.DockSite();
            this.superTooltip = new DevComponents.DotNetBar.SuperTooltip();
            ((System.ComponentModel.ISupportInitialize)(this.axWebBrowser)).BeginInit();
            this.dockSite3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titleBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleBarWithAttachmentIcon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.upcomingToolBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.previousToolBar)).BeginInit();
            this.SuspendLayout();
            // 
            // axWebBrowser
            // 
            this.axWebBrowser.BackColor = System.Drawing.SystemColors.Control;
            this.axWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axWebBrowser.Enabled = true;
            this.axWebBrowser.Location = new System.Drawing.Point(0, 100);
            this.axWebBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowser.OcxState")));
            this.axWebBrowser.Size = new System.Drawing.Size(584, 164);
            this.axWebBrowser.TabIndex = 6;
            this.axWebBrowser.TabStop = false;
            this.axWebBrowser.BeforeNavigate2 += new AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler(this.axWebBrowser_BeforeNavigate2);
            this.axWebBrowser.NavigateComplete2 += new AxSHDocVw.DWebBrowserEvents2_NavigateComplete2EventHandler(this.axWebBrowser_NavigateComplete2);
            // 
            // dotNetBarManager
            // 
            this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.F1);
            this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlC);
            this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlA);
            this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlV);
            this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlX);
            this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlZ);
            this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.CtrlY);
            this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Del);
            this.dotNetBarManager.AutoDispatchShortcuts.Add(DevComponents.DotNetBar.eShortcut.Ins);
            this.dotNetBarManager.BottomDockSite = this.barBottomDockSite;
            this.dotNetBarManager.DefinitionName = "";
            this.dotNetBarManager.LeftDockSite = this.barLeftDockSite;
            this.dotNetBarManager.LicenseKey = "DOTNETBAR-LICENSE-KEY-PLACEHOLDER";
            this.dotNetBarManager.ParentForm = null;
            this.dotNetBarManager.RightDockSite = this.barRightDockSite;
            this.dotNetBarManager.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.dotNetBarManager.ToolbarBottomDockSite = this.dockSite4;
            this.dotNetBarManager.ToolbarLeftDockSite = this.dockSite1;
            this.dotNetBarManager.ToolbarRightDockSite = this.dockSite2;
            this.dotNetBarManager.ToolbarTopDockSite = this.dockSite3;
            this.dotNetBarManager.TopDockSite = this.barTopDockSite;
            // 
            // barBottomDockSite
            // 
            this.barBottomDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barBottomDockSite.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barBottomDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barBottomDockSite.Location = new System.Drawing.Point(0, 264);
            this.barBottomDockSite.Name = "barBottomDockSite";
            this.barBottomDockSite.Size = new System.Drawing.Size(584, 0);
            this.barBottomDockSite.TabIndex = 11;
            this.barBottomDockSite.TabStop = false;
            // 
            // barLeftDockSite
            // 
            this.barLeftDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barLeftDockSite.Dock = System.Windows.Forms.DockStyle.Left;
            this.barLeftDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barLeftDockSite.Location = new System.Drawing.Point(0, 100);
            this.barLeftDockSite.Name = "barLeftDockSite";
            this.barLeftDockSite.Size = new System.Drawing.Size(0, 164);
            this.barLeftDockSite.TabIndex = 8;
            this.barLeftDockSite.TabStop = false;
            // 
            // barRightDockSite
            // 
            this.barRightDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barRightDockSite.Dock = System.Windows.Forms.DockStyle.Right;
            this.barRightDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barRightDockSite.Location = new System.Drawing.Point(584, 100);
            this.barRightDockSite.Name = "barRightDockSite";
            this.barRightDockSite.Size = new System.Drawing.Size(0, 164);
            this.barRightDockSite.TabIndex = 9;
            this.barRightDockSite.TabStop = false;
            // 
            // dockSite4
            // 
            this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite4.Location = new System.Drawing.Point(0, 264);
            this.dockSite4.Name = "dockSite4";
            this.dockSite4.Size = new System.Drawing.Size(584, 0);
            this.dockSite4.TabIndex = 15;
            this.dockSite4.TabStop = false;
            // 
            // dockSite1
            // 
            this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite1.Location = new System.Drawing.Point(0, 100);
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.Size = new System.Drawing.Size(0, 164);
            this.dockSite1.TabIndex = 12;
            this.dockSite1.TabStop = false;
            // 
            // dockSite2
            // 
            this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite2.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite2.Location = new System.Drawing.Point(584, 100);
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.Size = new System.Drawing.Size(0, 164);
            this.dockSite2.TabIndex = 13;
            this.dockSite2.TabStop = false;
            // 
            // dockSite3
            // 
            this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite3.Controls.Add(this.titleBar);
            this.dockSite3.Controls.Add(this.titleBarWithAttachmentIcon);
            this.dockSite3.Controls.Add(this.upcomingToolBar);
            this.dockSite3.Controls.Add(this.previousToolBar);
            this.dockSite3.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite3.Location = new System.Drawing.Point(0, 0);
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.Size = new System.Drawing.Size(584, 100);
            this.dockSite3.TabIndex = 14;
            this.dockSite3.TabStop = false;
            // 
            // titleBar
            // 
            this.titleBar.AccessibleDescription = "TitleBar (titleBar)";
            this.titleBar.AccessibleName = "TitleBar";
            this.titleBar.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.titleBar.CanCustomize = false;
            this.titleBar.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.titleBar.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.titleBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.Title});
            this.titleBar.ItemSpacing = 2;
            this.titleBar.Location = new System.Drawing.Point(0, 0);
            this.titleBar.Name = "titleBar";
            this.titleBar.Size = new System.Drawing.Size(584, 23);
            this.titleBar.Stretch = true;
            this.titleBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.titleBar.TabIndex = 0;
            this.titleBar.TabStop = false;
            this.titleBar.Text = "TitleBar";
            this.titleBar.Visible = false;
            // 
            // Title
            // 
            this.Title.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.Title.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.Title.CanCustomize = false;
            this.Title.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.Title.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(139)))));
            this.Title.GlobalName = "Title";
            this.Title.Height = 20;
            this.Title.Name = "Title";
            this.Title.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.Title.Stretch = true;
            this.Title.Text = " File Details";
            this.Title.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.Title.Width = 138;
            // 
            // titleBarWithAttachmentIcon
            // 
            this.titleBarWithAttachmentIcon.AccessibleDescription = "TitleBarWithAttachmentIcon (titleBarWithAttachmentIcon)";
            this.titleBarWithAttachmentIcon.AccessibleName = "TitleBarWithAttachmentIcon";
            this.titleBarWithAttachmentIcon.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.titleBarWithAttachmentIcon.CanCustomize = false;
            this.titleBarWithAttachmentIcon.DockLine = 1;
            this.titleBarWithAttachmentIcon.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.titleBarWithAttachmentIcon.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.item_741,
            this.AttachmentIcon});
            this.titleBarWithAttachmentIcon.Location = new System.Drawing.Point(0, 24);
            this.titleBarWithAttachmentIcon.Name = "titleBarWithAttachmentIcon";
            this.titleBarWithAttachmentIcon.Size = new System.Drawing.Size(584, 23);
            this.titleBarWithAttachmentIcon.Stretch = true;
            this.titleBarWithAttachmentIcon.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.titleBarWithAttachmentIcon.TabIndex = 1;
            this.titleBarWithAttachmentIcon.TabStop = false;
            this.titleBarWithAttachmentIcon.Text = "TitleBarWithAttachmentIcon";
            this.titleBarWithAttachmentIcon.Visible = false;
            // 
            // item_741
            // 
            this.item_741.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.item_741.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.item_741.CanCustomize = false;
            this.item_741.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.item_741.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(139)))));
            this.item_741.GlobalName = "item_741";
            this.item_741.Height = 20;
            this.item_741.Name = "item_741";
            this.item_741.SingleLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.item_741.Stretch = true;
            this.item_741.Text = " File Details";
            this.item_741.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.item_741.Width = 138;
            // 
            // AttachmentIcon
            // 
            this.AttachmentIcon.Name = "AttachmentIcon";
            this.AttachmentIcon.BorderType = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.AttachmentIcon.GlobalName = "AttachmentIcon";
            this.AttachmentIcon.CanCustomize = false;
            this.AttachmentIcon.Image = ((System.Drawing.Image)(resources.GetObject("AttachmentIcon.Image")));
            // 
            // upcomingToolBar
            // 
            this.upcomingToolBar.AccessibleDescription = "UpcomingToolBar (upcomingToolBar)";
            this.upcomingToolBar.AccessibleName = "UpcomingToolBar";
            this.upcomingToolBar.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.upcomingToolBar.CanCustomize = false;
            this.upcomingToolBar.ColorScheme.PredefinedColorScheme = DevComponents.DotNetBar.ePredefinedColorScheme.Default;
            this.upcomingToolBar.DockLine = 2;
            this.upcomingToolBar.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.upcomingToolBar.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.upcomingToolBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnStartMeeting,
            this.btnPrepareMeeting,
            this.btnUpcomingExportMeeting,
            this.btnUpcomingDelete,
            this.btnUpcomingEmail,
            this.btnUpcomingPrint,
            this.btnUpcomingFiles});
            this.upcomingToolBar.Location = new System.Drawing.Point(0, 48);
            this.upcomingToolBar.Name = "upcomingToolBar";
            this.upcomingToolBar.Size = new System.Drawing.Size(584, 25);
            this.upcomingToolBar.Stretch = true;
            this.upcomingToolBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.upcomingToolBar.TabIndex = 2;
            this.upcomingToolBar.TabStop = false;
            this.upcomingToolBar.Text = "UpcomingToolBar";
            this.upcomingToolBar.Visible = false;
            // 
            // btnStartMeeting
            // 
            this.btnStartMeeting.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnStartMeeting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnStartMeeting.GlobalName = "StartMeeting";
            this.btnStartMeeting.Image = ((System.Drawing.Image)(resources.GetObject("btnStartMeeting.Image")));
            this.btnStartMeeting.ImagePaddingHorizontal = 8;
            this.btnStartMeeting.Name = "btnStartMeeting";
            this.btnStartMeeting.Text = "Start Meeting";
            this.btnStartMeeting.Click += new System.EventHandler(this.btnStartMeeting_Click);
            // 
            // btnPrepareMeeting
            // 
            this.btnPrepareMeeting.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPrepareMeeting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnPrepareMeeting.GlobalName = "PrepareMeeting";
            this.btnPrepareMeeting.Image = ((System.Drawing.Image)(resources.GetObject("btnPrepareMeeting.Image")));
            this.btnPrepareMeeting.ImagePaddingHorizontal = 8;
            this.btnPrepareMeeting.Name = "btnPrepareMeeting";
            this.btnPrepareMeeting.Text = "Prepare Meeting";
            this.btnPrepareMeeting.Click += new System.EventHandler(this.btnPrepareMeeting_Click);
            // 
            // btnUpcomingExportMeeting
            // 
            this.btnUpcomingExportMeeting.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnUpcomingExportMeeting.Image = ((System.Drawing.Image)(resources.GetObject("btnUpcomingExportMeeting.Image")));
            this.btnUpcomingExportMeeting.ImagePaddingHorizontal = 8;
            this.btnUpcomingExportMeeting.Name = "btnUpcomingExportMeeting";
            this.btnUpcomingExportMeeting.Text = "Export Meeting";
            this.btnUpcomingExportMeeting.Click += new System.EventHandler(this.btnExportMeeting_Click);
            // 
            // btnUpcomingDelete
            // 
            this.btnUpcomingDelete.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnUpcomingDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnUpcomingDelete.Image")));
            this.btnUpcomingDelete.ImagePaddingHorizontal = 8;
            this.btnUpcomingDelete.Name = "btnUpcomingDelete";
            this.btnUpcomingDelete.Text = "Delete Meeting";
            this.btnUpcomingDelete.Click += new System.EventHandler(this.btnDeleteMeeting_Click);
            // 
            // btnUpcomingEmail
            // 
            this.btnUpcomingEmail.BeginGroup = true;
            this.btnUpcomingEmail.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnUpcomingEmail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnUpcomingEmail.GlobalName = "Email";
            this.btnUpcomingEmail.Image = ((System.Drawing.Image)(resources.GetObject("btnUpcomingEmail.Image")));
            this.btnUpcomingEmail.ImagePaddingHorizontal = 8;
            this.btnUpcomingEmail.Name = "btnUpcomingEmail";
            this.btnUpcomingEmail.Text = "Email";
            this.btnUpcomingEmail.Click += new System.EventHandler(this.btnEmail_Click);
            // 
            // btnUpcomingPrint
            // 
            this.btnUpcomingPrint.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnUpcomingPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnUpcomingPrint.GlobalName = "Print";
            this.btnUpcomingPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnUpcomingPrint.Image")));
            this.btnUpcomingPrint.ImagePaddingHorizontal = 8;
            this.btnUpcomingPrint.Name = "btnUpcomingPrint";
            this.btnUpcomingPrint.Text = "Print";
            this.btnUpcomingPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnUpcomingFiles
            // 
            this.btnUpcomingFiles.BeginGroup = true;
            this.btnUpcomingFiles.GlobalName = "Files";
            this.btnUpcomingFiles.Image = ((System.Drawing.Image)(resources.GetObject("btnUpcomingFiles.Image")));
            this.btnUpcomingFiles.ImagePaddingHorizontal = 8;
            this.btnUpcomingFiles.Name = "btnUpcomingFiles";
            this.btnUpcomingFiles.Click += new System.EventHandler(this.btnUpcomingFiles_Click);
            // 
            // previousToolBar
            // 
            this.previousToolBar.AccessibleDescription = "PreviousToolBar (previousToolBar)";
            this.previousToolBar.AccessibleName = "PreviousToolBar";
            this.previousToolBar.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.previousToolBar.CanCustomize = false;
            this.previousToolBar.ColorScheme.PredefinedColorScheme = DevComponents.DotNetBar.ePredefinedColorScheme.Default;
            this.previousToolBar.DockLine = 3;
            this.previousToolBar.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.previousToolBar.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.previousToolBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnEditMeeting,
            this.btnReviewMeeting,
            this.btnPreviousExportMeeting,
            this.btnPreviousDelete,
            this.btnPrevEmail,
            this.btnPrevPrint,
            this.btnPrevFiles});
            this.previousToolBar.Location = new System.Drawing.Point(0, 74);
            this.previousToolBar.Name = "previousToolBar";
            this.previousToolBar.Size = new System.Drawing.Size(584, 25);
            this.previousToolBar.Stretch = true;
            this.previousToolBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.previousToolBar.TabIndex = 3;
            this.previousToolBar.TabStop = false;
            this.previousToolBar.Text = "PreviousToolBar";
            this.previousToolBar.Visible = false;
            // 
            // btnEditMeeting
            // 
            this.btnEditMeeting.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnEditMeeting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnEditMeeting.GlobalName = "EditMeeting";
            this.btnEditMeeting.Image = ((System.Drawing.Image)(resources.GetObject("btnEditMeeting.Image")));
            this.btnEditMeeting.ImagePaddingHorizontal = 8;
            this.btnEditMeeting.Name = "btnEditMeeting";
            this.btnEditMeeting.Text = "Edit Meeting";
            this.btnEditMeeting.Click += new System.EventHandler(this.btnEditMeeting_Click);
            // 
            // btnReviewMeeting
            // 
            this.btnReviewMeeting.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnReviewMeeting.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnReviewMeeting.GlobalName = "ReviewMeeting";
            this.btnReviewMeeting.Image = ((System.Drawing.Image)(resources.GetObject("btnReviewMeeting.Image")));
            this.btnReviewMeeting.ImagePaddingHorizontal = 8;
            this.btnReviewMeeting.Name = "btnReviewMeeting";
            this.btnReviewMeeting.Text = "Review Meeting";
            this.btnReviewMeeting.Visible = false;
            this.btnReviewMeeting.Click += new System.EventHandler(this.btnReviewMeeting_Click);
            // 
            // btnPreviousExportMeeting
            // 
            this.btnPreviousExportMeeting.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPreviousExportMeeting.Image = ((System.Drawing.Image)(resources.GetObject("btnPreviousExportMeeting.Image")));
            this.btnPreviousExportMeeting.ImagePaddingHorizontal = 8;
            this.btnPreviousExportMeeting.Name = "btnPreviousExportMeeting";
            this.btnPreviousExportMeeting.Text = "Export Meeting";
            this.btnPreviousExportMeeting.Click += new System.EventHandler(this.btnExportMeeting_Click);
            // 
            // btnPreviousDelete
            // 
            this.btnPreviousDelete.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPreviousDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnPreviousDelete.Image")));
            this.btnPreviousDelete.ImagePaddingHorizontal = 8;
            this.btnPreviousDelete.Name = "btnPreviousDelete";
            this.btnPreviousDelete.Text = "Delete Meeting";
            this.btnPreviousDelete.Click += new System.EventHandler(this.btnDeleteMeeting_Click);
            // 
            // btnPrevEmail
            // 
            this.btnPrevEmail.BeginGroup = true;
            this.btnPrevEmail.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPrevEmail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnPrevEmail.GlobalName = "Email";
            this.btnPrevEmail.Image = ((System.Drawing.Image)(resources.GetObject("btnPrevEmail.Image")));
            this.btnPrevEmail.ImagePaddingHorizontal = 8;
            this.btnPrevEmail.Name = "btnPrevEmail";
            this.btnPrevEmail.Text = "Email";
            this.btnPrevEmail.Click += new System.EventHandler(this.btnEmail_Click);
            // 
            // btnPrevPrint
            // 
            this.btnPrevPrint.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnPrevPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnPrevPrint.GlobalName = "Print";
            this.btnPrevPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnPrevPrint.Image")));
            this.btnPrevPrint.ImagePaddingHorizontal = 8;
            this.btnPrevPrint.Name = "btnPrevPrint";
            this.btnPrevPrint.Text = "Print";
            this.btnPrevPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // btnPrevFiles
            // 
            this.btnPrevFiles.BeginGroup = true;
            this.btnPrevFiles.GlobalName = "Files";
            this.btnPrevFiles.Image = ((System.Drawing.Image)(resources.GetObject("btnPrevFiles.Image")));
            this.btnPrevFiles.ImagePaddingHorizontal = 8;
            this.btnPrevFiles.Name = "btnPrevFiles";
            this.btnPrevFiles.Text = "buttonItem1";
            this.btnPrevFiles.Click += new System.EventHandler(this.btnPrevFiles_Click);
            // 
            // barTopDockSite
            // 
            this.barTopDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barTopDockSite.Dock = System.Windows.Forms.DockStyle.Top;
            this.barTopDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barTopDockSite.Location = new System.Drawing.Point(0, 100);
            this.barTopDockSite.Name = "barTopDockSite";
            this.barTopDockSite.Size = new System.Drawing.Size(584, 0);
            this.barTopDockSite.TabIndex = 10;
            this.barTopDockSite.TabStop = false;
            // 
            // superTooltip
            // 
            this.superTooltip.DefaultFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.superTooltip.LicenseKey = "DOTNETBAR-LICENSE-KEY-PLACEHOLDER";
            this.superTooltip.MinimumTooltipSize = new System.Drawing.Size(150, 50);
            // 
            // MeetingPreview
            // 
            this.Controls.Add(this.axWebBrowser);
            this.Controls.Add(this.barLeftDockSite);
            this.Controls.Add(this.barRightDockSite);
            this.Controls.Add(this.barTopDockSite);
            this.Controls.Add(this.barBottomDockSite);
            this.Controls.Add(this.dockSite1);
            this.Controls.Add(this.dockSite2);
            this.Controls.Add(this.dockSite3);
            this.Controls.Add(this.dockSite4);
            this.Name = "MeetingPreview";
            this.Size = new System.Drawing.Size(584, 264);
            ((System.ComponentModel.ISupportInitialize)(this.axWebBrowser)).EndInit();
            this.dockSite3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.titleBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleBarWithAttachmentIcon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.upcomingToolBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.previousToolBar)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }

}
