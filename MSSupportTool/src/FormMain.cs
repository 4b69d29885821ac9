/*
 * Builds a plain-text support report in a read-only box and lets the user save it. On Go,
 * btnGo_Click clears the box and writes the exception text from Exception.txt when present. It
 * then runs the system information, database and Outlook add-in sections in that fixed order, as
 * the three checkboxes select, and every line passes through writeline. exceptionMessage is set by
 * the constructor from the first argument and then replaced by FormMain_Load. infoCollected
 * decides whether Save is enabled after a run, and Clear and checkbox clicks disable Save again,
 * so only the report from the latest run can be saved.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Management;
using System.Text; 
using System.Globalization;
using System.Data.SqlClient;
using System.Data;
using System.Data.OleDb;
using Microsoft.Win32;

namespace MSSupportTool
{
	/// <summary>
	/// Main window. It runs the checked sections into the read-only output box and can save that
	/// text to a file.
	/// </summary>
	public class FormMain : System.Windows.Forms.Form
	{
		#region Writer Method

        /// <summary>
        /// OutputTextbox's safety writeline
        /// </summary>
        private void writeline(string message)
        {
            lock (textboxOutput)
            {
                // Refresh repaints after each line so progress stays visible while the checks run
                // on the UI thread.
                textboxOutput.AppendText(message + "\r\n");
                textboxOutput.Refresh();
			}
        }

		/// <summary>
		/// OutputTextbox writeline override
		/// </summary>
		private void writeline()
		{
			// Emits only the line break, which gives a blank separator line.
			writeline("");
		}

		#endregion

        //  Exception message to present before the collected information
        string exceptionMessage;
        /// <summary>
        /// Writes the startup exception text, if any, at the top of a report.
        /// </summary>
        private void presentExceptionMessage()
        {
            // An Exception.txt that exists but is empty gives an empty, non-null string, so the
            // header and a blank body still print.
            if (exceptionMessage != null)
            {
                writeline("Exception------------------------------------------------------------------------------");
                writeline(exceptionMessage);
                writeline("");
            }
        }

		#region Information Collection

        /// <summary>
        /// Writes each section as a bracketed header, the helper's text and a blank line, in a
        /// fixed order. Only the Outlook version and culture blocks are guarded here, so an
        /// exception from another helper leaves this method and passes up to btnGo_Click.
        /// </summary>
        private void collectSystemInfo()
		{
			writeline("Gathering System Information-----------------------------------------------------------");

			//  [CpuInfo]
			writeline("[CPU Information]");
			writeline(CpuInfo.GetProcessorNameStrings());
			writeline("");

			//  [MemoryInfo]
			writeline("[Memory Information]");
			writeline(MemoryInfo.GetInfoString());
			writeline("");

			//  [NetworkInfo]
			writeline("[Network Information]");
			writeline(NetworkInfo.GetConnectionState());
			writeline("");

			//  [ConnectionInfo]
			writeline("[Dial-up Information]");
			writeline(ConnectionInfo.GetInfoString());
			writeline("");

			//  [OutlookInfo]
			writeline("[Outlook Information]");
            try
            {
                writeline("Outlook Version = " + OutlookInfo.GetOutlookVersion());
            }
            catch (System.Exception ex)
            {
                // Only the outer message and one level of inner message are printed, with no
                // deeper causes and no stack trace.
                writeline("Exception: " + ex.Message);
                if (ex.InnerException != null)
                {
                    writeline("Inner Exception: " + ex.InnerException.Message);
                }
            }
			// This call is outside the try above, so an exception here is not caught in this
			// method.
			writeline("Outlook Profile Count = " + OutlookInfo.GetOutlookProfileCount().ToString());
			writeline("");

			//  [CultureInfo]
			writeline("[Culture Information]");
            try
            {
                // Each line reads DateTime.Now anew, so the printed times can differ slightly from
                // one line to the next.
                writeline("     Current Culture: " + CultureInfo.CurrentCulture);
                writeline("     Current UI Culture: " + CultureInfo.CurrentUICulture);
                writeline("     Timezone [Standard Name]: " + TimeZone.CurrentTimeZone.StandardName);
                writeline("     Timezone [Daylight Name]: " + TimeZone.CurrentTimeZone.DaylightName);
                writeline("     Short Date Pattern: " + DateTimeFormatInfo.CurrentInfo.ShortDatePattern);
                writeline("     Long Date Pattern: " + DateTimeFormatInfo.CurrentInfo.LongDatePattern);
                writeline("     Time Now: " + DateTime.Now);
                writeline("     Time Now [ToString()]: " + DateTime.Now.ToString());
                writeline("     Time Now [Universal]: " + DateTime.Now.ToUniversalTime());
                writeline("     Time Now [Universal][ToString()]: " + DateTime.Now.ToUniversalTime());
                // An empty culture name gives the invariant culture.
                CultureInfo invariantCulture = new CultureInfo("");
                // The invariant culture's "G" pattern is month/day/year followed by a 24-hour
                // time, which gives a fixed reference beside the local format.
                writeline("     Time Now [Invariant Culture]: " + DateTime.Now.ToString("G", invariantCulture));
                // The current-culture text is parsed with the invariant culture, which shows
                // whether the local date format survives that parse. A day-first date whose day is
                // above 12 fails here and is reported by the catch below.
                DateTime timeNowInInvariantCultureThenMappedToLocalCulture = Convert.ToDateTime(
                    DateTime.Now.ToString(),
                    invariantCulture);
                writeline("     Time Now [Local Culture]: " + timeNowInInvariantCultureThenMappedToLocalCulture);
            }
            catch (System.Exception ex)
            {
                // A failed invariant parse arrives here as a FormatException, and the culture
                // lines already written stay in the report.
                writeline("Exception: " + ex.Message);
                if (ex.InnerException != null)
                {
                    writeline("Inner Exception: " + ex.InnerException.Message);
                }
            }
            writeline("");

            //  [MSProcessInfo]
            writeline("[RentaDor Process Information]");
            // This call returns "UNKNOWN" instead of throwing when WMI fails.
            writeline(MSProcessInfo.GetRentaDorProcessInfo());
            writeline("");

            //Outlook Profiles
            writeline("[Outlook Profiles Information]");
            // GetProfilesInfo returns a string, as the assignment in button1_Click shows, so
            // ToString hands it back unchanged; a null result would throw NullReferenceException
            // here.
            writeline(ProfileInfo.GetProfilesInfo().ToString());
            writeline("");
		}

		#endregion
        
		/// <summary>
        /// Check whether there is MDAC or not
		/// </summary>
		private void CheckMDAC()
		{
            // Opening the Jet provider and reading one row shows both that the OLE DB stack is
            // usable and that the database file can be queried. Any failing step ends in the same
            // catch.
            writeline("Checking MDAC---------------------------------------------------------------------------------------------");
            try
            {
                // The relative Data Source is resolved against the current working directory.
                string connectionString = "Provider=Microsoft.Jet.OLEDB.4.0 ;Data Source=RentaDor.mdb";
                OleDbConnection cnn = new OleDbConnection(connectionString);
                // Each progress line marks a finished step, so the last one before an Exception
                // line shows where the check stopped: for example, "Connection instantiated" alone
                // means Open failed.
                writeline("Connection instantiated");
                cnn.Open();
                writeline("Connection established");
                
                DataTable tbl = new DataTable("VirtualTable");
                // The key is a constant, so the query text always ends with WHERE [Key] =
                // 'DBVersion'.
                string sql = string.Format("SELECT [Value] FROM MS_Configuration WHERE [Key] = '{0}'", "DBVersion");
                OleDbCommand cmd = new OleDbCommand(sql, cnn);
                writeline("Command instantiated");
                OleDbDataAdapter da = new OleDbDataAdapter(cmd);
                writeline("Adapter instantiated");
                // Fill runs on the already open connection and loads every matching row into tbl.
                // Zero rows leave the table empty and do not fail here.
                da.Fill(tbl);
                writeline("Data got fetched from MS database");

                // Rows[0] throws when no DBVersion row exists, and the catch reports that as a
                // failed check.
                writeline("RentaDor database version: " + tbl.Rows[0]["Value"]);
                writeline("MDAC check succeeded!");
            }
            catch (System.Exception ex)
            {
                writeline("Exception: " + ex.Message);
                if (ex.InnerException != null)
                {
                    writeline("Inner Exception: " + ex.InnerException.Message);
                }
                writeline("MDAC check failed!");
            }
        }

        /// <summary>
        /// Reports two add-in registrations from the current-user hive, each as Present or Absent,
        /// with whichever of its values exist. One catch covers both, so an exception on the first
        /// key skips the second.
        /// </summary>
        private void CheckOLAddin()
        {
            writeline("");
            writeline("Checking Outlook Add-in-----------------------------------------------------------------------");
            try
            {
                RegistryKey rkHkcu = Registry.CurrentUser;

                // The key is opened under the current-user hive.
                RegistryKey rkHklmMsAddin = rkHkcu.OpenSubKey(@"Software\Microsoft\Office\Outlook\Addins\RentaDorOutlookAddinLib.RentaDorOutlookAddin");
                if (rkHklmMsAddin != null)
                {
                    writeline("COM Add-in status: " + "Present");
                    // GetValue returns null for a missing value, and such values are left out
                    // under the Present line.
                    object value = rkHklmMsAddin.GetValue("LoadBehavior");
                    if (value != null)
                    {
                        writeline("    LoadBehavior: " + value);
                    }
                    
                }
                else
                {
                    writeline("COM Add-in status: " + "Absent");
                }

                writeline("");

                // This key is checked separately from the first, so both, either or neither can be
                // reported present.
                RegistryKey vsto_Hkcu_MsAddin = rkHkcu.OpenSubKey(@"Software\Microsoft\Office\Outlook\Addins\OblaVan.RentaDor.OutlookAddIn");
                if (vsto_Hkcu_MsAddin != null)
                {
                    writeline("VSTO Add-in status: " + "Present");
                    object value = vsto_Hkcu_MsAddin.GetValue("Manifest");
                    if (value != null)
                    {
                        writeline("    Manifest: " + value);
                    }
                    // value is reused, and LoadBehavior is printed after Manifest when both exist.
                    value = vsto_Hkcu_MsAddin.GetValue("LoadBehavior");
                    if (value != null)
                    {
                        writeline("    LoadBehavior: " + value);
                    }

                }
                else
                {
                    writeline("VSTO Add-in status: " + "Absent");
                }
            }
            catch (System.Exception ex)
            {
                // Reached when opening or reading a key fails, for example when access is denied.
                // The status lines already written stay in the report.
                writeline("Exception: " + ex.Message);
                if (ex.InnerException != null)
                {
                    writeline("Inner Exception: " + ex.InnerException.Message);
                }
                writeline("OL add-in check failed!");
            }
        }

        #region converter
        /// <summary>
        /// The delegate type requires a return value. Log ignores it, so null is returned.
        /// </summary>
        private System.MulticastDelegate converter_OnLogging(string log)
        {
            writeline(log);
            return null;
        }
        #endregion

        #region button Event Handler

        /// <summary>
        /// Button Go click handler
        /// </summary>
        private void btnGo_Click(object sender, System.EventArgs e)
		{
			// The wait cursor stays because all checks run synchronously on this thread. It is
			// reset at the end of the handler.
			Cursor.Current = Cursors.WaitCursor;
            //  Ensure to avoid changes in inspector
			btnGo.Enabled = false;
            btnClear.Enabled = false;
            
            // Clearing first means each run replaces the previous report instead of appending to
            // it.
            textboxOutput.Clear();   
            Refresh();  //  Refresh the form for the updated
            


            //  Collect information
			infoCollected = false;

            // The startup exception text leads every report, whichever sections are checked.
            presentExceptionMessage();

            //  Collect system information
			if (checkboxSystemInfo.Checked == true)
			{
				collectSystemInfo();
				infoCollected = true;
			}

            // Sections run in the order system information, MDAC, add-in, whichever checkbox was
            // clicked last, and each one that runs sets infoCollected.
            if (checkboxMDACCheck.Checked == true)
            {
                CheckMDAC();
                infoCollected = true;
            }

            if (checkboxAddinCheck.Checked == true)
            {
                CheckOLAddin();
                infoCollected = true;
            }

			writeline("");
			// The footer is written whenever the handler gets this far, so it appears even when no
			// section was checked.
			writeline("Support tool returned successfully---------------------------------------------------------");

			// Save is enabled only when at least one section ran.
			btnSave.Enabled = infoCollected;
            btnGo.Enabled = true;			
            btnClear.Enabled = true;
			Cursor.Current = Cursors.Default;
		}

        /// <summary>
        /// Button Save click handler
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
		{
            // Cancel does nothing. The filter lists only .txt files, and the dialog's default
            // overwrite prompt asks before an existing file is chosen.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
			{
                try
                {
                    // An existing file is removed first, so the written file holds only the
                    // current report.
                    if (File.Exists(saveFileDialog1.FileName))
                    {
                        File.Delete(saveFileDialog1.FileName);
                    }

                    // A StreamWriter built from a path writes UTF-8.
                    StreamWriter TextFile = new StreamWriter(saveFileDialog1.FileName);
                    TextFile.Write(textboxOutput.Text);
                    TextFile.Close();
                }
                catch (Exception exception)
                {
                    MessageBox.Show("Failed to save system info to file. Exception: " + exception.Message);
                }
			}
		}

        #endregion Button Event Handler

        #region Constructor
        
        // Default constructor
        public FormMain(string[] args)
        {
            // Builds the controls and wires their handlers. It must run before any control field
            // is used.
            InitializeComponent();

            // Only the first argument is kept. FormMain_Load runs later and resets this field.
            if (args!=null && args.Length > 0)
            {
                exceptionMessage = args[0];
            }
            else
            {
                exceptionMessage = null;
            }
        }

        #endregion Constructor

		#region Windows Form Designer generated code

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
        {
            // components is never assigned in InitializeComponent, so the null check skips it and
            // base.Dispose releases the controls.
            if (disposing)
            {
                if (components != null)
                  components.Dispose();
            }

            base.Dispose(disposing);
        }

        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.TextBox textboxOutput;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnGo;
        private CheckBox checkboxSystemInfo;
        /// <summary>
        /// A read-only, borderless header box whose text comes from the form's resources.
        /// </summary>
        private TextBox textBox1;
        /// <summary>
        /// Set by btnGo_Click when at least one section ran. Save's Enabled state is copied from it
        /// after each run.
        /// </summary>
        private bool infoCollected;
        private Button btnClear;
        private CheckBox checkboxMDACCheck;
        private Button btnResetAddInRegistry;
        private CheckBox checkboxAddinCheck;
        private System.ComponentModel.Container components;

        /// <summary>
        /// Creates every control, sets its layout and wires the form's Load handler and the Click
        /// handlers for Save, Go, Clear, the repair button and the system-information checkbox. The
        /// output box is read-only, multiline and without word wrap, so long report lines scroll
        /// sideways. Save starts disabled until a run writes at least one section.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMain));
            this.textboxOutput = new System.Windows.Forms.TextBox();
            this.btnSave = new System.Windows.Forms.Button();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.btnGo = new System.Windows.Forms.Button();
            this.checkboxSystemInfo = new System.Windows.Forms.CheckBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.checkboxMDACCheck = new System.Windows.Forms.CheckBox();
            this.btnResetAddInRegistry = new System.Windows.Forms.Button();
            this.checkboxAddinCheck = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // textboxOutput
            // 
            this.textboxOutput.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.textboxOutput.Location = new System.Drawing.Point(240, 112);
            this.textboxOutput.Multiline = true;
            this.textboxOutput.Name = "textboxOutput";
            this.textboxOutput.ReadOnly = true;
            this.textboxOutput.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textboxOutput.Size = new System.Drawing.Size(416, 296);
            this.textboxOutput.TabIndex = 0;
            this.textboxOutput.TabStop = false;
            this.textboxOutput.WordWrap = false;
            // 
            // btnSave
            // 
            this.btnSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnSave.Enabled = false;
            this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSave.Location = new System.Drawing.Point(576, 424);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(80, 23);
            this.btnSave.TabIndex = 4;
            this.btnSave.Text = "&Save";
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // saveFileDialog1
            // 
            this.saveFileDialog1.Filter = "Text files|*.txt";
            // 
            // btnGo
            // 
            this.btnGo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnGo.Location = new System.Drawing.Point(240, 424);
            this.btnGo.Name = "btnGo";
            this.btnGo.Size = new System.Drawing.Size(80, 23);
            this.btnGo.TabIndex = 2;
            this.btnGo.Text = "&Go!";
            this.btnGo.Click += new System.EventHandler(this.btnGo_Click);
            // 
            // checkboxSystemInfo
            // 
            this.checkboxSystemInfo.Checked = true;
            this.checkboxSystemInfo.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkboxSystemInfo.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkboxSystemInfo.Location = new System.Drawing.Point(24, 112);
            this.checkboxSystemInfo.Name = "checkboxSystemInfo";
            this.checkboxSystemInfo.Size = new System.Drawing.Size(192, 24);
            this.checkboxSystemInfo.TabIndex = 0;
            this.checkboxSystemInfo.Text = "Collect system &information";
            this.checkboxSystemInfo.Click += new System.EventHandler(this.checkboxSection_Click);
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Location = new System.Drawing.Point(24, 24);
            this.textBox1.Multiline = true;
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            this.textBox1.Size = new System.Drawing.Size(632, 72);
            this.textBox1.TabIndex = 7;
            this.textBox1.TabStop = false;
            this.textBox1.Text = resources.GetString("textBox1.Text");
            // 
            // btnClear
            // 
            this.btnClear.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnClear.Location = new System.Drawing.Point(480, 424);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(80, 23);
            this.btnClear.TabIndex = 3;
            this.btnClear.Text = "&Clear";
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // checkboxMDACCheck
            // 
            this.checkboxMDACCheck.Checked = true;
            this.checkboxMDACCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkboxMDACCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkboxMDACCheck.Location = new System.Drawing.Point(24, 141);
            this.checkboxMDACCheck.Name = "checkboxMDACCheck";
            this.checkboxMDACCheck.Size = new System.Drawing.Size(192, 24);
            this.checkboxMDACCheck.TabIndex = 8;
            this.checkboxMDACCheck.Text = "Check &MDAC";
            // 
            // btnResetAddInRegistry
            // 
            this.btnResetAddInRegistry.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnResetAddInRegistry.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnResetAddInRegistry.Location = new System.Drawing.Point(24, 424);
            this.btnResetAddInRegistry.Name = "btnResetAddInRegistry";
            this.btnResetAddInRegistry.Size = new System.Drawing.Size(84, 23);
            this.btnResetAddInRegistry.TabIndex = 9;
            this.btnResetAddInRegistry.Text = "&Repair Add-In";
            this.btnResetAddInRegistry.Visible = false;
            this.btnResetAddInRegistry.Click += new System.EventHandler(this.btnResetAddInRegistry_Click);
            // 
            // checkboxAddinCheck
            // 
            this.checkboxAddinCheck.Checked = true;
            this.checkboxAddinCheck.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkboxAddinCheck.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.checkboxAddinCheck.Location = new System.Drawing.Point(24, 170);
            this.checkboxAddinCheck.Name = "checkboxAddinCheck";
            this.checkboxAddinCheck.Size = new System.Drawing.Size(192, 24);
            this.checkboxAddinCheck.TabIndex = 10;
            this.checkboxAddinCheck.Text = "Check &Outlook Add-in";
            // 
            // FormMain
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
            this.ClientSize = new System.Drawing.Size(682, 480);
            this.Controls.Add(this.checkboxAddinCheck);
            this.Controls.Add(this.btnResetAddInRegistry);
            this.Controls.Add(this.checkboxMDACCheck);
            this.Controls.Add(this.btnClear);
            this.Controls.Add(this.textBox1);
            this.Controls.Add(this.textboxOutput);
            this.Controls.Add(this.checkboxSystemInfo);
            this.Controls.Add(this.btnGo);
            this.Controls.Add(this.btnSave);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RentaDor Support Tool";
            this.Load += new System.EventHandler(this.FormMain_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		[STAThread]
			static void Main(string[] args)
		{
            // Main carries [STAThread] because the save dialog and the clipboard need a
            // single-threaded apartment.
            Application.Run(new FormMain(args));
		}

		#region checkbox Event Handler
        /// <summary>
        /// Checkbox Section click handler
        /// </summary>
        private void checkboxSection_Click(object sender, System.EventArgs e)
		{
            // Changing the selection makes the shown report stale, so saving is disabled until Go
            // runs again.
            btnSave.Enabled = false;
            // Only checkboxSystemInfo has this handler attached in InitializeComponent, so
            // unchecking the other two boxes does not change Go by itself. Go stays enabled while
            // any of the three is checked.
            if ((checkboxSystemInfo.Checked != false) ||
                (checkboxMDACCheck.Checked != false) ||
                (checkboxAddinCheck.Checked != false))
            {
                btnGo.Enabled = true;
            }
            else
            {
                btnGo.Enabled = false;
            }
		}

        #endregion

        /// <summary>
        /// Clearing leaves exceptionMessage as it is, so the next Go writes that section again.
        /// </summary>
        private void btnClear_Click(object sender, System.EventArgs e)
        {
            btnSave.Enabled = false;
            textboxOutput.Clear();
        }

        /// <summary>
        /// Initialization the dialog
        /// </summary>
        private void FormMain_Load(object sender, System.EventArgs e)
        {
            // Load runs after the constructor, so any command-line message is discarded here. Only
            // Exception.txt beside the executable supplies the text.
            exceptionMessage = null;
            // StartupPath is the executable's folder, so the file is looked up there whatever the
            // current directory is, unlike the relative database path in CheckMDAC.
            string exceptionImportantMessageFile = Application.StartupPath + @"\Exception.txt";
            if (File.Exists(exceptionImportantMessageFile))
            {
                // Read failures are ignored, and the report then has no exception section.
                try
                {
                    // The whole file is read as one string. The reader detects a byte-order mark
                    // and otherwise reads UTF-8.
                    StreamReader sr = new StreamReader(exceptionImportantMessageFile);
                    exceptionMessage = sr.ReadToEnd();
                    sr.Close();
                }
                catch
                {
                }
            }
        }

       
        /// <summary>
        /// Calls GetProfilesInfo twice, once for the clipboard and once for the message box.
        /// Passing true to SetDataObject keeps the text on the clipboard after the program exits.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            string strProfileInfo1 = ProfileInfo.GetProfilesInfo();
            Clipboard.SetDataObject(strProfileInfo1, true);
            MessageBox.Show(ProfileInfo.GetProfilesInfo());      
        }

        private void btnResetAddInRegistry_Click(object sender, EventArgs e)
        {
        }
	}
}
