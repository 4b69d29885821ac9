/*
 * Gathers application-wide constants (database version, template names, registry key paths, size
 * limits, relative file paths and extensions) in a class that cannot be instantiated, along with a
 * few static helpers built on them. GetFileForNotesTemplate combines the notes template names with
 * NOTES_TEMPLATE_FOLDER_PATH and NOTES_TEMPLATE_EXT to pick either a built-in template file or a
 * per-meeting one. ConvertStringToFileName strips the characters listed in INVALID_FILENAME_CHAR.
 * GetSizeInKiloBytes adds a localized unit suffix that ListViewNumberComparer strips again before
 * sorting, so both must keep using the same KBText resource. IsOffice2007Installed reads the
 * registry key named by OL_VERSION.
 */
namespace OblaVan.RentaDor.Common {

    using System;
	using System.Drawing;
	using CoreObjects.C3.Utils;
    using Microsoft.Win32;
	

    public class CommonDefines {
   
        // Update constant here and in the CommonDefines.cs, in Outlook/outlookconstants.ts, Console/ApplicationDefines.cs files
        // This is the version number that the database is supposed to be at for the current version of Rentador
        // Note: We don't need to update this version number for every patch, update only if you feel that the
        // database structure is modified
        public static float CURRENT_DATABASE_VERSION = 2.2f;     //9.8 = 2.2
        /// <summary>
        /// Text form of CURRENT_DATABASE_VERSION. The two are separate fields, so when the version
        /// changes, both must be edited to the same value.
        /// </summary>
        public static string CURRENT_DATABASE_VERSION_STRING = "2.2";     //9.8 = 2.2

        public const string RENTADOR_PRODUCT_ID = "0B0C720B-EDCC-44B1-8DCF-2F40FDCDF7F6";
        public const string TEMPLATE_RECORDER = "Recorder";
        public const string TEMPLATE_BASIC = "Basic";
        public const string TEMPLATE_DISCUSSION = "Discussion";
        public const string TEMPLATE_NOTETAKER = "Note Taker";
        public const string TEMPLATE_PRESENTER = "Presenter";
        public const string TEMPLATE_STANDARD = "Standard";
        public const string NOTES_TEMPLATE_BASIC = "Basic";
        public const string NOTES_TEMPLATE_BOARDMEETING_1 = "Board Meeting 1";
        public const string NOTES_TEMPLATE_BOARDMEETING_2 = "Board Meeting 2";
        public const string NOTES_TEMPLATE_BRAINSTORMING_CH = "Brainstorming By Dana Ferris";
        public const string NOTES_TEMPLATE_COMPLETE = "Complete";
        public const string NOTES_TEMPLATE_MINUTESBYHONIG="Minutes By Lindqvist";
        public const string NOTES_TEMPLATE_SCHOOL = "School";
        public const string NOTES_TEMPLATE_VOTING = "Voting";
        public const string NOTES_TEMPLATE_EXT = ".htm";

        // This could never be greater than five.
        // All code should depend on this constant
        public const int MAXIMUM_RECENTLY_USED_TEMPLATE = 5;

        // Registry entries for RentaDor
        public const string MS_REGISTRY_KEY = @"SOFTWARE\OblaVan\RentaDor";
        public const string MS_REGISTRY_VALUE_USER = "User";
        public const string MS_REGISTRY_VALUE_ORG = "Organization";
        public const string MS_REGISTRY_VALUE_PRODUCTKEY = "Product Key";
        public const string MS_REGISTRY_VALUE_APPHANDLE = "Application";
        public const string MS_REGISTRY_VALUE_EMAILFOOTER = "EmailFooter";
        // Registry entry for Outlook version
        public const string OL_VERSION = @"Outlook.Application\CurVer";
        // Registry entry for processor
        public const string PROCESSOR_SPEED_KEY = @"HARDWARE\DESCRIPTION\System\CentralProcessor\0";

        /// <summary>
        /// Same 64000 figure as MEMO_FIELD_MAX_LIMIT, but the two are independent constants, so
        /// changing one leaves the other as it is.
        /// </summary>
        public const int MEETING_NOTES_POD_CHARACTERS_LIMIT = 64000;

        // Balloon display time in millisec. 300000 millisecs = 5 min
        public const int REMINDER_BALLOON_INTERVAL = 300000;

        // Maximum number of custom templates
        public const int MAX_CUSTOM_TEMPALTES = 15;

        // Some common defines
        public const string TIME_FORMAT = "h:mm tt";

        public const int MEMO_FIELD_MAX_LIMIT = 64000;   

        // Do not localize all these file paths
        public const string HELP_FILE_PATH= @"Help\RentaDor.chm";
        /// <summary>
        /// These data, config, log and temp paths, and the file names after them, begin with a
        /// backslash. Concatenating one onto a base folder path therefore supplies the separator
        /// between them.
        /// </summary>
        public const string APPLICATION_DATA_PATH= @"\OblaVan\RentaDor\Data";
        public const string APPLICATION_CONFIG_FILE_PATH= @"\OblaVan\RentaDor";
        public const string APPLICATION_CONFIG_FILE_NAME= @"\RentaDor.config";
        public const string APPLICATION_LOG_FILE_PATH= @"\OblaVan\RentaDor\Log";
        public const string APPLICATION_LOG_FILE_NAME= @"\RentaDor.log";
        public const string OUTLOOK_LOG_FILE_NAME = @"\OutlookAddin.log";
        public const string CRASHDUMP_FILE_NAME = @"\MSCrash.dmp";
        public const string APPLICATION_TEMP_PATH= @"\OblaVan\RentaDor\Temp";
        /// <summary>
        /// Unlike the paths above, this one has no leading backslash but a trailing one.
        /// GetFileForNotesTemplate appends it directly to the application path and then appends the
        /// template name after it.
        /// </summary>
        public const string NOTES_TEMPLATE_FOLDER_PATH = @"Templates\Notes\";
        public const string NOTES_TEMPLATE_FOLDER_NAME = @"Notes\";
        public const string LOGO_FILE_PATH = @"\Images\image01.jpg";
        public const string SPLASH_FILE_PATH = @"\Images\image02.jpg";
        public const string DEFAULT_EXPORT_PATH = "Export";
        public const string EXPORT_EXTENSION = ".msx";
        /// <summary>
        /// A char rather than a string, so it can be passed straight to string.Split.
        /// </summary>
        public const char EMAIL_DELIMITER = ';';
        public const string AUDIO_EXTENSION = ".wma";

        public static char	DELIMITER = '\n';
        public static string MEETING_ATTACHMENTS_FOLDER = "MeetingAttachments";
        public static string AI_ATTACHMENTS_FOLDER = "ActionItemAttachments";

        /// <summary>
        /// The same nine characters that ConvertStringToFileName removes one by one.
        /// </summary>
        public static char[] INVALID_FILENAME_CHAR = {'\\', '/', ':', '*', '?', '"', '<', '>', '|'}; 

        /// <summary>
        /// Fully opaque colour (alpha 255) with red 69, green 98 and blue 135.
        /// </summary>
        public static System.Drawing.Color BUTTONX_COLOR = Color.FromArgb(255,69,98,135);

        /// <summary>
        /// Private constructor: every member is static, so the class is never instantiated.
        /// </summary>
        private CommonDefines(){}


        /// <summary>
        /// Returns a new SolidBrush of the fixed colour (236, 233, 216) on every call. Brush is
        /// IDisposable, so the caller owns each returned brush and should dispose it.
        /// </summary>
        public static Brush GetGradientPaintBrush(Rectangle rectangle)
        {
            Brush brush = new SolidBrush(Color.FromArgb(236,233,216));
            return brush;
        }

        /// <summary>
        /// Rounds up to whole kilobytes. For example, 1500 bytes gives 1500/1024 ≈ 1.46, whose
        /// ceiling is 2, so the result is "2" followed by a space and the localized KBText string.
        /// 0 gives "0" and 1024 gives "1". ListViewNumberComparer removes exactly this
        /// space-plus-suffix before comparing.
        /// </summary>
        public static string GetSizeInKiloBytes(int bytes)
        {
            string retVal = Math.Ceiling(Convert.ToDouble(bytes) / 1024).ToString() + " " +  Utils.GetApplicationResourceString("KBText");
            return retVal;

        }

        /// <summary>
        /// This function converts any string to a possible file name
        /// 1> remove invalid characters
        /// 2> truncate to 40chars
        /// 3> convert " " to "_"
        /// 4> convert "." to "_"
        /// 
        /// This can serve as help for files where path should match title
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static string ConvertStringToFileName(string str)
        {
            // The steps run in a fixed order. Invalid characters are removed before spaces and
            // dots become underscores, and truncation comes last, so the 40-character limit counts
            // the final text. Example: "Q3 plan: v1.2?" loses ':' and '?' and becomes
            // "Q3_plan_v1_2". A null str throws NullReferenceException at the first Replace, and
            // an empty string comes back empty.
            int maxSize = 40;
            string finalStr = str;

            // first remove all the inavlid characters
            finalStr = finalStr.Replace("\\", "");
            finalStr = finalStr.Replace("/", "");
            finalStr = finalStr.Replace(":", "");
            finalStr = finalStr.Replace("*", "");
            finalStr = finalStr.Replace("?", "");
            finalStr = finalStr.Replace("<", "");
            finalStr = finalStr.Replace(">", "");
            finalStr = finalStr.Replace("|", "");

            // convert " " to "_"

            finalStr = finalStr.Replace(" ", "_");

            // convert "." to "_"

            finalStr = finalStr.Replace(".", "_");

            // convert "\"" to ""

            finalStr = finalStr.Replace("\"", "");
            
            // truncate the value to 40 chars.
            if(finalStr.Length > maxSize)
                finalStr = finalStr.Substring(0, maxSize);

            return finalStr ;
        }

        public static bool  IsOffice2007Installed()
        {
            // Opens the OL_VERSION subkey of HKEY_CLASSES_ROOT read-only. It returns true only
            // when the key's default value (empty value name) equals the literal in the comparison
            // exactly, and false when the key is missing.
            RegistryKey RegKey = Registry.ClassesRoot.OpenSubKey(OL_VERSION,false);
            if(RegKey!=null && "Outlook.Application.12" == RegKey.GetValue("").ToString())
                return true;
            return false;
        }

        /// <summary>
        /// Each built-in notes template name maps to the application path + "Templates\Notes\" +
        /// name + ".htm"; for example, "Voting" gives the application path +
        /// "Templates\Notes\Voting.htm". Any other name is treated as a custom template inside
        /// meetingFolder, joined with no separator, so meetingFolder has to end with one. A null
        /// templateName matches no case and gives meetingFolder + ".htm".
        /// </summary>
        public static string GetFileForNotesTemplate(string meetingFolder, string templateName)
        {
            string fileName = string.Empty;
            switch(templateName)
            {
                case NOTES_TEMPLATE_BASIC:
                    fileName = Utils.GetApplicationPath() + NOTES_TEMPLATE_FOLDER_PATH + NOTES_TEMPLATE_BASIC + NOTES_TEMPLATE_EXT;
                    break;
                case NOTES_TEMPLATE_BOARDMEETING_1:
                    fileName = Utils.GetApplicationPath() + NOTES_TEMPLATE_FOLDER_PATH + NOTES_TEMPLATE_BOARDMEETING_1 + NOTES_TEMPLATE_EXT;
                    break;
                case NOTES_TEMPLATE_BOARDMEETING_2:
                    fileName = Utils.GetApplicationPath() + NOTES_TEMPLATE_FOLDER_PATH + NOTES_TEMPLATE_BOARDMEETING_2 + NOTES_TEMPLATE_EXT;
                    break;
                case NOTES_TEMPLATE_BRAINSTORMING_CH:
                    fileName = Utils.GetApplicationPath() + NOTES_TEMPLATE_FOLDER_PATH + NOTES_TEMPLATE_BRAINSTORMING_CH + NOTES_TEMPLATE_EXT;
                    break;
                case NOTES_TEMPLATE_COMPLETE:
                    fileName = Utils.GetApplicationPath() + NOTES_TEMPLATE_FOLDER_PATH + NOTES_TEMPLATE_COMPLETE + NOTES_TEMPLATE_EXT;
                    break;
                case NOTES_TEMPLATE_MINUTESBYHONIG:
                    fileName = Utils.GetApplicationPath() + NOTES_TEMPLATE_FOLDER_PATH + NOTES_TEMPLATE_MINUTESBYHONIG + NOTES_TEMPLATE_EXT;
                    break;
                case NOTES_TEMPLATE_SCHOOL:
                    fileName = Utils.GetApplicationPath() + NOTES_TEMPLATE_FOLDER_PATH + NOTES_TEMPLATE_SCHOOL + NOTES_TEMPLATE_EXT;
                    break;
                case NOTES_TEMPLATE_VOTING:
                    fileName = Utils.GetApplicationPath() + NOTES_TEMPLATE_FOLDER_PATH + NOTES_TEMPLATE_VOTING + NOTES_TEMPLATE_EXT;
                    break;
                default:
                    fileName = meetingFolder + templateName + NOTES_TEMPLATE_EXT;
                    break;
            }
            return fileName;
        }
    }
}
