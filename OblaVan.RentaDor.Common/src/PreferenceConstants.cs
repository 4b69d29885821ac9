/*
 * Names the user preferences and their defaults as string constants, in pairs: each KEY_ string is
 * a preference's name and the matching VALUE_ string is its default in text form. Flags are
 * written as "true" or "false" and numbers as decimal text. Range preferences add MIN_ and MAX_
 * bounds, also as text, so callers must parse them before use. The pod name constants double as
 * the pieces of the default summary e-mail pod order, a single string joined with POD_DELIMITER.
 */
namespace OblaVan.RentaDor.Common {

	/// <summary>
	/// Abstract and with only a protected constructor, so it cannot be instantiated. Its constants
	/// are read through the type name, as in PreferenceConstants.KEY_CHECK_SPELLING.
	/// </summary>
	public abstract class PreferenceConstants {

		#region Private Members
		#region DoNotShowMeAgain

		/// <summary>
		/// Defaults to "false", as does every DoNotShowMeAgain key further down.
		/// </summary>
		public const string KEY_DONOT_SHOWME_AGAIN = "DoNotShowMeAgain";
		public const string VALUE_DONOT_SHOWME_AGAIN = "false";

        #endregion
        #region CheckSpelling

		/// <summary>
		/// Boolean defaults are the strings "true" and "false" rather than bool values. They must
		/// be parsed, for example with bool.Parse, which accepts these spellings.
		/// </summary>
		public const string KEY_CHECK_SPELLING = "CheckSpelling";
		public const string VALUE_CHECK_SPELLING = "true";

        #endregion
        #region Attach Task

		public const string KEY_ATTACH_TASK= "AttachPIMTask";
		public const string VALUE_ATTACH_TASK = "false";

		#endregion
		#region PreviousMeetingsRange

		/// <summary>
		/// The default of 90 lies within the bounds 1 to 365. All three are strings, so they must
		/// be compared as numbers after parsing: as text, "90" sorts after "365".
		/// </summary>
		public const string KEY_PREVIOUS_MEETINGS_RANGE= "PreviousMeetingsRange";
		public const string VALUE_PREVIOUS_MEETINGS_RANGE = "90";
		public const string MIN_PREVIOUS_MEETINGS_RANGE = "1";
		public const string MAX_PREVIOUS_MEETINGS_RANGE = "365";

		#endregion
		#region ActionItemsRange

		/// <summary>
		/// Same default and bounds as the previous-meetings range, kept as separate constants so
		/// either one can change on its own.
		/// </summary>
		public const string KEY_ACTION_ITEMS_RANGE= "ActionItemsRange";
		public const string VALUE_ACTION_ITEMS_RANGE = "90";
		public const string MIN_ACTION_ITEMS_RANGE = "1";
		public const string MAX_ACTION_ITEMS_RANGE = "365";

		#endregion
		#region MMS ActionItemsRange

		/// <summary>
		/// Narrower bounds than the two ranges above: default 14, within 1 to 30.
		/// </summary>
		public const string KEY_MMS_ACTION_ITEMS_RANGE= "MMSActionItemsRange";
		public const string VALUE_MMS_ACTION_ITEMS_RANGE = "14";
		public const string MIN_MMS_ACTION_ITEMS_RANGE = "1";
		public const string MAX_MMS_ACTION_ITEMS_RANGE = "30";

		#endregion
		#region AudioCapturerProfile

		public const string KEY_AUDIO_CAPTURER_PROFILE_NAME = "AudioCapturerProfileName";
		public const string VALUE_AUDIO_CAPTURER_PROFILE_NAME = "Windows Media Audio 8 for Dial-up Modem (32 Kbps)";

        #endregion
        #region Pod Names

        /// <summary>
        /// Display names of the eight pods. Five of them also make up
        /// VALUE_SUMMARY_EMAIL_POD_ORDER, so renaming one of those also changes that default order
        /// string.
        /// </summary>
        public const string MEETING_DETAILS = "Meeting Details";
        public const string MEETING_SUMMARY_POINTS = "Key Points / Decisions";
        public const string MEETING_ACTION_ITEMS = "Action Items";
        public const string MEETING_GOAL = "Goal";
        public const string MEETING_AGENDA = "Agenda";
        public const string MEETING_REPLAY = "Meeting Replay";
        public const string MEETING_ASSOCIATED_FILES = "Meeting Files";
        public const string MEETING_MINUTES = "Meeting Notes";

        /// <summary>
        /// No pod name may contain "#", or splitting the order string on this delimiter would cut
        /// that name in two.
        /// </summary>
        public const string POD_DELIMITER = "#";
        public const string KEY_SUMMARY_EMAIL_POD_ORDER = "SummaryEmailPodOrder";
        /// <summary>
        /// Evaluated at compile time to "Meeting Details#Agenda#Action Items#Key Points /
        /// Decisions#Meeting Notes". Goal, Meeting Replay and Meeting Files are not part of the
        /// default order.
        /// </summary>
        public const string VALUE_SUMMARY_EMAIL_POD_ORDER = MEETING_DETAILS + POD_DELIMITER + MEETING_AGENDA + POD_DELIMITER + MEETING_ACTION_ITEMS + POD_DELIMITER + MEETING_SUMMARY_POINTS + POD_DELIMITER + MEETING_MINUTES;

        #endregion
        #region CheckUpdatesDuringStartup

        public const string KEY_CHECK_UPDATES_DURING_STARTUP = "CheckUpdatesDuringStartup";
        public const string VALUE_CHECK_UPDATES_DURING_STARTUP = "true";

        #endregion
        #region DefaultLayout

        public const string KEY_DEFULT_LAYOUT = "DefaultLayout";
        public const string VALUE_DEFULT_LAYOUT = "4";

        #endregion
        #region LayoutName

        public const string KEY_LAYOUT_NAME = "LayoutName";
        /// <summary>
        /// Same text as CommonDefines.TEMPLATE_PRESENTER, but a separate literal, so changing one
        /// does not change the other.
        /// </summary>
        public const string VALUE_LAYOUT_NAME = "Presenter";

        #endregion
        #region TemplateName
        public const string KEY_TEMPLATE_NAME = "TemplateName";
        /// <summary>
        /// The literal "No Template" matches none of the template name constants in CommonDefines.
        /// </summary>
        public const string VALUE_TEMPLATE_NAME = "No Template";

        #endregion
        #region RecentlyUsedTemplates
        /// <summary>
        /// The related count limit is CommonDefines.MAXIMUM_RECENTLY_USED_TEMPLATE, which is 5.
        /// </summary>
        public const string KEY_RECENTLY_USED_TEMPLATES = "RecentlyUsedTemplates";
        public const string VALUE_RECENTLY_USED_TEMPLATES = "";

        #endregion
        #region DoNotShowMeAgainHelperDialog

        public const string KEY_DONOT_SHOW_HELPER_DIALOG = "DoNotShowMeAgainHelperDialog";
        public const string VALUE_DONOT_SHOW_HELPER_DIALOG = "false";

       
        #endregion

        #region DoNotShowMeAgainReviewMeetingAlert

        public const string KEY_DONOT_SHOW_REVIEW_MEETING_ALERT = "DoNotShowMeAgainReviewMeetingAlert";
        public const string VALUE_DONOT_SHOW_REVIEW_MEETING_ALERT = "false";
        
        #endregion 

        #region DoNotShowMeAgainParticipantRemoveAlert

        public const string KEY_DONOT_SHOW_PARTICIPANT_REMOVE_ALERT = "DoNotShowMeAgainPartcipantRemoveAlert";
        public const string VALUE_DONOT_SHOW_PARTICIPANT_REMOVE_ALERT = "false";
        
        #endregion 

        #region DoNotShowMeAgainActionItemRemoveAlert

        public const string KEY_DONOT_SHOW_ACTIONITEM_REMOVE_ALERT = "DoNotShowMeAgainActionItemRemoveAlert";
        public const string VALUE_DONOT_SHOW_ACTIONITEM_REMOVE_ALERT = "false";
        
        #endregion

        #region DoNotShowMeAgainSaveAndCloseAlert

        public const string KEY_DONOT_SHOW_SAVE_AND_CLOSE_ALERT = "DoNotShowMeAgainSaveAndCloseAlert";
        public const string VALUE_DONOT_SHOW_SAVE_AND_CLOSE_ALERT = "false";
        
        #endregion 

        #region DoNotShowMeAgainCongratsAlert

        public const string KEY_DONOT_SHOW_CONGRATS_ALERT = "DoNotShowMeAgainCongratsAlert";
        public const string VALUE_DONOT_SHOW_CONGRATS_ALERT = "false";
        
        #endregion 

        #region DoNotShowMeAgainOutlookUpgradeMessage

        public const string KEY_DONOT_SHOW_OUTLOOK_UPGRADE_MESSAGE = "DoNotShowMeAgainOutlookUpgradeMessage";
        public const string VALUE_DONOT_SHOW_OUTLOOK_UPGRADE_MESSAGE = "false";
        
        #endregion 

        #region DoNotShowMeAgainAudioRecordConfirmation

        public const string KEY_DONOT_SHOW_AUDIO_RECORD_CONFIRMATION_ALERT = "DoNotShowMeAgainAudioRecordConfirmation";
        public const string VALUE_DONOT_SHOW_AUDIO_RECORD_CONFIRMATION_ALERT = "false";

        #endregion 

        #region DoNotShowMeAgainAudioPlayConfirmation

        public const string KEY_DONOT_SHOW_AUDIO_PLAY_CONFIRMATION_ALERT = "DoNotShowMeAgainAudioPlayConfirmation";
        public const string VALUE_DONOT_SHOW_AUDIO_PLAY_CONFIRMATION_ALERT = "false";
        
        #endregion 

        #region DoNotShowMeAgainTemplateDeleteConfirmation

        public const string KEY_DONOT_SHOW_TEMPLATE_DELETE_CONFIRMATION_ALERT = "DoNotShowMeAgainTemplateDeleteConfirmation";
        public const string VALUE_DONOT_SHOW_TEMPLATE_DELETE_CONFIRMATION_ALERT = "false";
        
        #endregion 

        #region DoNotShowMeAgainLaunchEmailApp
        public const string KEY_DONOT_SHOW_LAUNCH_EMAILAPP_ALERT = "DoNotShowMeAgainLaunchEmailApp";
        public const string VALUE_DONOT_SHOW_LAUNCH_EMAILAPP_ALERT = "false";
        #endregion 

        #region DoNotShowMeAgainNotesTemplateDeleteConfirmation

        public const string KEY_DONOT_SHOW_NOTES_TEMPLATE_DELETE_CONFIRMATION_ALERT = "DoNotShowMeAgainNotesTemplateDeleteConfirmation";
        public const string VALUE_DONOT_SHOW_NOTES_TEMPLATE_DELETE_CONFIRMATION_ALERT = "false";
        #endregion 

        #region DoNotShowMeAgainPartialAudioSave

        public const string KEY_DONOT_SHOW_PARTIAL_AUDIO_SAVE_ALERT = "DoNotShowMeAgainPartialAudioSave";
        public const string VALUE_DONOT_SHOW_PARTIAL_AUDIO_SAVE_ALERT = "false";
        
        #endregion

        #region DoNotShowMeAgainConsoleLegacyLayout

        public const string KEY_DONOT_SHOW_CONSOLE_LAYOUT_ALERT = "DoNotShowMeAgainConsoleLegacyLayout";
        public const string VALUE_DONOT_SHOW_CONSOLE_LAYOUT_ALERT = "false";
        
        #endregion

        #region LegacyCustomLayoutsDeleted

        public const string KEY_LEGACY_CUSTOM_LAYOUTS_DELETED = "LegacyCustomLayoutsDeleted";
        /// <summary>
        /// Not a DoNotShowMeAgain prompt, though it uses the same "false" default text.
        /// </summary>
        public const string VALUE_LEGACY_CUSTOM_LAYOUTS_DELETED = "false";

        #endregion

        #region EmailOutputLogoChecked

        /// <summary>
        /// The e-mail output settings come as ..._CHECKED flags, all defaulting to "true". Logo and
        /// link each also have a separate text value with a fixed default.
        /// </summary>
        public const string KEY_EMAIL_OUTPUT_LOGO_CHECKED = "EmailOutputLogoChecked";
        public const string VALUE_EMAIL_OUTPUT_LOGO_CHECKED = "true";

        #endregion

        #region EmailOutputLogo

        public const string KEY_EMAIL_OUTPUT_LOGO = "EmailOutputLogo";
        public const string VALUE_EMAIL_OUTPUT_LOGO = "http://www.product-vendor.example/images/go/output/ms_output_logo.jpg";

        #endregion

        #region EmailOutputLinkChecked

        public const string KEY_EMAIL_OUTPUT_LINK_CHECKED = "EmailOutputLinkChecked";
        public const string VALUE_EMAIL_OUTPUT_LINK_CHECKED = "true";

        #endregion

        #region EmailOutputLink

        public const string KEY_EMAIL_OUTPUT_LINK = "EmailOutputLink";
        public const string VALUE_EMAIL_OUTPUT_LINK = "http://www.product-vendor.example/go/output.aspx";

        #endregion

        #region EmailOutputSummaryMailChecked

        /// <summary>
        /// The summary, action item and dashboard mail flags all default to "true". Their key texts
        /// omit the "Mail" that appears in the constant names.
        /// </summary>
        public const string KEY_EMAIL_OUTPUT_SUMMARY_MAIL_CHECKED = "EmailOutputSummaryChecked";
        public const string VALUE_EMAIL_OUTPUT_SUMMARY_MAIL_CHECKED = "true";

        #endregion

        #region EmailOutputAIMailChecked
        public const string KEY_EMAIL_OUTPUT_AI_MAIL_CHECKED = "EmailOutputAIChecked";
        public const string VALUE_EMAIL_OUTPUT_AI_MAIL_CHECKED = "true";
        #endregion

        #region EmailOutputDashboardMailChecked

        public const string KEY_EMAIL_OUTPUT_DASHBOARD_MAIL_CHECKED = "EmailOutputDashboardChecked";
        public const string VALUE_EMAIL_OUTPUT_DASHBOARD_MAIL_CHECKED = "true";
        
        #endregion	

        #region DefaultFontForMeetingNotes

        public const string KEY_MEETING_NOTES_DEFAULT_FONT = "MeetingNotesDefaultFont";
        // Value is the string representation of a System.Drawing.Font object.
        public const string VALUE_MEETING_NOTES_DEFAULT_FONT = "Times New Roman, 12pt";

        #endregion

        #region DefaultFontColorForMeetingNotes

        public const string KEY_MEETING_NOTES_DEFAULT_FONTCOLOR = "MeetingNotesDefaultFontColor";
        // Value is the string representation of a System.Drawing.Color object.
        public const string VALUE_MEETING_NOTES_DEFAULT_FONTCOLOR = "Black";

        #endregion
        #region DoNotShowMeAgainExportWithAudioConfirmation

        public const string KEY_DONOT_SHOW_EXPORT_WITH_AUDIO_ALERT = "DoNotShowMeAgainExportWithAudioConfirmation";
        public const string VALUE_DONOT_SHOW_EXPORT_WITH_AUDIO_ALERT = "false";

        #endregion
        #region DoNotShowMeAgainFileOpenInNativeAlert

        public const string KEY_DONOT_SHOW_FILE_OPEN_IN_NATIVE_ALERT = "DoNotShowMeAgainFileOpenInNativeAlert";
        public const string VALUE_DONOT_SHOW_FILE_OPEN_IN_NATIVE_ALERT = "false";

        #endregion

        #endregion

        #region Constructor

        /// <summary>
        /// Protected rather than private, so a class can still derive from PreferenceConstants.
        /// Such a subclass inherits no instance state, because every member here is a constant.
        /// </summary>
        protected PreferenceConstants(){}

        #endregion
    }
}
