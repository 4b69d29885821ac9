/*
 * Shows Office and HTML documents as tabs of a DotNetBar tab control. Each tab holds one
 * CustomWebBrowser panel, with a BrowserTabPageData record in its Tag. OpenDocument creates a tab
 * with CreateBrowserTabPage and then loads the file through NavigateDocument. When Office 2007 is
 * reported installed, NavigateDocument may replace a BrowserFlags registry value for the file type
 * around the Navigate call and restore it afterwards. When the browser raises DocumentComplete,
 * the tab is renamed, its BrowserType is recorded and Office toolbars are adjusted. Closing goes
 * through SaveCloseBrowserTabPage; whenever the last document closes, a helper page written from a
 * resource string reappears in its own tab, which is removed again once another tab is added.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;
using mshtml;
using AxSHDocVw;
using SHDocVw;
using DevComponents.DotNetBar;
using CoreObjects.C3.Services;
using CoreObjects.C3.Utils;
using Utils = CoreObjects.C3.Utils;
using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.Components;

namespace OblaVan.RentaDor.MeetingRoom.Controls
{
    /// <summary>
    /// Every tab's Tag must hold a BrowserTabPageData, and its attached panel's first child must be
    /// the CustomWebBrowser. The lookup, save and close methods cast to both without a type check,
    /// relying on CreateBrowserTabPage having built every tab that way.
    /// </summary>
    public class DocumentCollaboration : UserControl
    {
        #region Private Variables

        private System.ComponentModel.Container components = null;
        private ILogger logger;
        private DevComponents.DotNetBar.TabControl browserTabControl;
        /// <summary>
        /// Set to about:blank on Load. The helper tab is the one whose stored file name equals this
        /// value, which is how CreateBrowserTabPage finds it to remove it and how GetOpenDocuments
        /// recognises it.
        /// </summary>
        private string helperTextFileName;
        #endregion

        #region Constructors
        /// <summary>
        /// The logger is fetched before InitializeComponent, so it already exists when the designer
        /// code wires the Load and TabItemClose handlers.
        /// </summary>
        public DocumentCollaboration()
        {
            // Get the logger for this class
            logger = ServiceManager.LoggingService.GetLogger(typeof(DocumentCollaboration));
            
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }
        #endregion

        #region Form Life Cycle Functions
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Closes every tab with promptSave false, so unsaved Office edits are dropped
                // without asking when the control is disposed.
                CloseAllDocuments();
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.browserTabControl = new DevComponents.DotNetBar.TabControl();
            ((System.ComponentModel.ISupportInitialize)(this.browserTabControl)).BeginInit();
            this.SuspendLayout();
            //
            // browserTabControl
            //
            this.browserTabControl.CanReorderTabs = false;
            this.browserTabControl.CloseButtonOnTabsVisible = true;
            this.browserTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.browserTabControl.FixedTabSize = new System.Drawing.Size(150, 20);
            this.browserTabControl.Location = new System.Drawing.Point(0, 0);
            this.browserTabControl.Name = "browserTabControl";
            this.browserTabControl.SelectedTabFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.browserTabControl.SelectedTabIndex = 0;
            this.browserTabControl.Size = new System.Drawing.Size(480, 360);
            this.browserTabControl.Style = DevComponents.DotNetBar.eTabStripStyle.VS2005Document;
            this.browserTabControl.TabIndex = 0;
            this.browserTabControl.TabLayoutType = DevComponents.DotNetBar.eTabLayoutType.FixedWithNavigationBox;
            this.browserTabControl.TabItemClose += new DevComponents.DotNetBar.TabStrip.UserActionEventHandler(this.browserTabControl_TabItemClose);
            //
            // DocumentCollaboration
            //
            this.Controls.Add(this.browserTabControl);
            this.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.Name = "DocumentCollaboration";
            this.Size = new System.Drawing.Size(480, 360);
            this.Load += new System.EventHandler(this.DocumentCollaboration_Load);
            ((System.ComponentModel.ISupportInitialize)(this.browserTabControl)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region View Handling
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData )
        {
            try
            {
                // The flags add up to 1 + 4 + 32 = 37, the value of Keys.Left, so this test
                // matches Alt+Left and sends the selected tab's browser one page back.
                if (keyData == (System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.MButton | System.Windows.Forms.Keys.Space | System.Windows.Forms.Keys.Alt))
                {
                    // Throws if no tab is selected or the panel has no child; the catch logs the
                    // error and the key then goes to default processing.
                    CustomWebBrowser browser = (CustomWebBrowser)browserTabControl.SelectedTab.AttachedControl.Controls[0];
                    browser.GoBack();
                    return true;
                }
            }
            catch (Exception excp)
            {

                logger.Error("ProcessCmdKey", excp);
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// The marker is set before the helper page loads, so later tab additions can find the
        /// helper tab by its stored file name.
        /// </summary>
        private void DocumentCollaboration_Load(object sender, EventArgs e)
        {
            helperTextFileName = "about:blank";
            LoadPodHelperPage();
        }

        /// <summary>
        /// Each call adds a new helper tab. It runs on Load and again after any close that leaves
        /// the tab control at a child count of 1.
        /// </summary>
        public void LoadPodHelperPage()
        {
            try
            {
                string tabName = Utils.Utils.GetApplicationResourceString("PresenterHelperTabTitle");
                string strWhiteboardText = Utils.Utils.GetApplicationResourceString("PresenterHelper.html");
                // Every {X} in the resource text becomes the roaming AppData path followed by
                // \OblaVan\RentaDor\Images\. Because of the trailing backslash, a file name placed
                // right after {X} in the resource forms a full path.
                string strLocation = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\OblaVan\RentaDor\Images\";
                strWhiteboardText = strWhiteboardText.Replace("{X}", strLocation);
                // CreateBrowserTabPage selects the tab it adds, so SelectedTab below refers to the
                // new helper tab.
                CreateBrowserTabPage(tabName);

                // Navigating to about:blank gives the browser an empty HTML document to write
                // into. It also stores about:blank as the tab's file name, which is what marks
                // this tab as the helper tab.
                NavigateDocument(browserTabControl.SelectedTab, "about:blank");

                CustomWebBrowser browser = (CustomWebBrowser)browserTabControl.SelectedTab.AttachedControl.Controls[0];
                IHTMLDocument2 hTMLDocument2 = (IHTMLDocument2)browser.Document;
                // write puts the resource HTML into the blank document, and close ends the write
                // stream so that the document finishes loading.
                hTMLDocument2.write(strWhiteboardText);
                hTMLDocument2.close();
            }
            catch
            {
                // Any failure, including a missing resource string, is only logged at debug level,
                // and the tab created so far stays in place.
                logger.Debug("Failed to load presenter helper page.");
            }
        }

        /// <summary>
        /// Acts on the currently selected tab. Its title is read first because
        /// SaveCloseBrowserTabPage removes the tab.
        /// </summary>
        void browserTabControl_TabItemClose(object sender, TabStripActionEventArgs e)
        {
            string tabName = string.Empty;
            if (null != browserTabControl.SelectedTab)
            {
                tabName = browserTabControl.SelectedTab.Text;
            }
            // Prompts to save a modified Office document. If that save throws,
            // SaveCloseBrowserTabPage returns without removing the tab, but the event below is
            // still raised.
            SaveCloseBrowserTabPage(browserTabControl.SelectedTab, true, true);
            // Compares the tab control's child control count with 1, the same test used after
            // every close. When it holds, the helper page is loaded again so the area does not
            // stay blank.
            if (1 == browserTabControl.Controls.Count)
            {
                LoadPodHelperPage();
            }

            if (null != OnCloseDocument)
            {
                // Subscribers get the title captured before the close; this handler is the only
                // place in this class that raises the event.
                OnCloseDocument(tabName);
            }
        }

        /// <summary>
        /// Runs for each completed document of any tab's browser. The matching tab is found by the
        /// browser's LocationURL, not by the sender.
        /// </summary>
        private void documentBrowser_DocumentComplete(object sender, DWebBrowserEvents2_DocumentCompleteEvent e)
        {
            logger.Debug("Finished navigating document " + e.uRL.ToString() + ".");

            // Use last part of file for tab title
            string tabName = e.uRL.ToString();
            // For C:\Docs\Plan.doc, the last backslash precedes Plan.doc, so that becomes the
            // title. A URL with no backslash gives LastIndexOf -1, and -1 + 1 = 0 keeps the whole
            // string, so about:blank stays about:blank.
            tabName = tabName.Substring(tabName.LastIndexOf("\\") + 1);

            string helperTabName = Utils.Utils.GetApplicationResourceString("PresenterHelperTabTitle");
            SHDocVw.WebBrowser wb = (SHDocVw.WebBrowser)e.pDisp;
            try
            {
                // Reading Document is a probe only: if the COM call throws, nothing about the tab
                // is changed.
                object obj = wb.Document;
            }
            catch
            {
                logger.Debug("Failed to get document object.");
                return;
            }

            // The branch is chosen by the runtime COM type of the loaded document: HTML, Word
            // document, Excel workbook or PowerPoint presentation. Any other type leaves the tab
            // untouched.
            if (wb.Document is IHTMLDocument2)
            {
                IHTMLDocument2 doc = (IHTMLDocument2)wb.Document;
                if (doc == null)
                    return;

                logger.Debug("Document type: HTML.");

                try
                {
                    // Returns null when no tab's browser is at this URL; the tab is then left as
                    // it is.
                    TabItem tabPage = GetTabPageByURL(wb.LocationURL);
                    if (tabPage != null)
                    {
                        tabPage.Text = tabName;
                        // Only show tool tip if tab name is not same as helper tab name
                        if (helperTabName != tabName)
                        {
                            tabPage.Tooltip = tabName;
                        }
                        BrowserTabPageData data = (BrowserTabPageData)tabPage.Tag;
                        data.type = BrowserType.HTML;

                        if (doc.url.ToUpper().StartsWith("RES://"))
                        {
                            logger.Debug("URL detected: " + doc.url + ". Closing browser tab page.");
                            SaveCloseBrowserTabPage(tabPage, true, true);
                            if (1 == browserTabControl.Controls.Count)
                            {
                                LoadPodHelperPage();
                            }
                            return;
                        }

                        logger.Debug("Blocking default HTML events...");
                        // The document and its body are kept in the tab's data so they stay
                        // reachable through the tab.
                        data.HTMLDocument = doc;
                        data.HTMLBody = (IHTMLBodyElement)doc.body;
                    }
                }
                catch
                {
                    logger.Debug("Failed to customize HTML document.");
                }
            }
            else if (wb.Document is word2000.Document)
            {
                word2000.Document document = (word2000.Document)wb.Document;

                logger.Debug("Document type: Word.");

                try
                {
                    TabItem tabPage = GetTabPageByURL(wb.LocationURL);
                    if (tabPage != null)
                    {
                        tabPage.Text = tabName;
                        // Only show tool tip if tab name is not same as helper tab name
                        if (helperTabName != tabName)
                        {
                            tabPage.Tooltip = tabName;
                        }
                        BrowserTabPageData data = (BrowserTabPageData)tabPage.Tag;
                        data.type = BrowserType.Word;
                        // Word's Standard and Formatting toolbars are shown and Reviewing is
                        // hidden. Any failure here only logs, and the tab keeps its new title and
                        // type.
                        document.CommandBars["Standard"].Visible = true;
                        document.CommandBars["Formatting"].Visible = true;
                        document.CommandBars["Reviewing"].Visible = false;
                    }
                }
                catch
                {
                    logger.Debug("Failed to customize Word document.");
                }
            }
            else if (wb.Document is excel2000.Workbook)
            {
                excel2000.Workbook workbook = (excel2000.Workbook)wb.Document;

                logger.Debug("Document type: Excel.");

                try
                {
                    TabItem tabPage = GetTabPageByURL(wb.LocationURL);
                    if (tabPage != null)
                    {
                        tabPage.Text = tabName;
                        // Only show tool tip if tab name is not same as helper tab name
                        if (helperTabName != tabName)
                        {
                            tabPage.Tooltip = tabName;
                        }
                        BrowserTabPageData data = (BrowserTabPageData)tabPage.Tag;
                        data.type = BrowserType.Excel;
                        // Excel only gets Standard and Formatting shown; no toolbar is hidden.
                        workbook.CommandBars["Standard"].Visible = true;
                        workbook.CommandBars["Formatting"].Visible = true;
                    }
                }
                catch
                {
                    logger.Debug("Failed to customize Excel document.");
                }
            }
            else if (wb.Document is ppt2000.Presentation)
            {
                ppt2000.Presentation presentation = (ppt2000.Presentation)wb.Document;

                logger.Debug("Document type: PowerPoint.");

                try
                {
                    TabItem tabPage = GetTabPageByURL(wb.LocationURL);
                    if (tabPage != null)
                    {
                        tabPage.Text = tabName;
                        // Only show tool tip if tab name is not same as helper tab name
                        if (helperTabName != tabName)
                        {
                            tabPage.Tooltip = tabName;
                        }
                        BrowserTabPageData data = (BrowserTabPageData)tabPage.Tag;
                        // For PowerPoint only the tab type is recorded; no toolbars are changed.
                        if (data.type != BrowserType.PowerPoint)
                        {
                            data.type = BrowserType.PowerPoint;
                        }
                    }
                }
                catch
                {
                    logger.Debug("Failed to customize PowerPoint document.");
                }
            }
        }
        #endregion

        #region Document Workspace Handling

        /// <summary>
        /// Builds the browser, its panel and the TabItem, hooks DocumentComplete, and selects the
        /// new tab. Callers rely on that selection to reach the tab through SelectedTab.
        /// </summary>
        private void CreateBrowserTabPage(string tabName)
        {
            logger.Debug("Creating tab " + tabName + ".");
            CustomWebBrowser browserObj = new CustomWebBrowser();
            browserObj.Dock = DockStyle.Fill;
            browserObj.DocumentComplete += new AxSHDocVw.DWebBrowserEvents2_DocumentCompleteEventHandler(documentBrowser_DocumentComplete);
            TabControlPanel browserTabPageObj = new TabControlPanel();
            browserTabPageObj.Dock = DockStyle.Fill;
            browserTabPageObj.Controls.Add(browserObj);
            browserTabControl.Controls.Add(browserTabPageObj);

            // Files dropped onto the browser are not opened by it.
            browserObj.RegisterAsDropTarget = false;

            TabItem newTab = new TabItem();
            string tabPageHelperTitle = Utils.Utils.GetApplicationResourceString("PresenterHelperTabTitle");
            if (tabPageHelperTitle != tabName)
            {
                newTab.Tooltip = tabName;
            }
            newTab.Text = tabName;
            newTab.AttachedControl = browserTabPageObj;
            BrowserTabPageData data = new BrowserTabPageData();
            // The data starts with an empty file name and Unknown type; NavigateDocument and
            // DocumentComplete fill these in later.
            newTab.Tag = data;
            browserTabControl.Tabs.Add(newTab);

            // With more than one tab, the helper tab is removed and close buttons are shown. For
            // example, opening a first document while the helper is up makes the count 2, the
            // helper goes and one document tab remains with close buttons visible. A lone tab gets
            // no close button.
            if (browserTabControl.Tabs.Count > 1)
            {
                // If pod helper page is opened then close it
                TabItem podTab = GetTabPageByFileName(helperTextFileName); 
                if (null != podTab)
                {
                    logger.Debug("Closing helper text browser...");
                    browserTabControl.Tabs.Remove(podTab);
                }
                browserTabControl.CloseButtonOnTabsVisible = true;
            }
            else
            {
                browserTabControl.CloseButtonOnTabsVisible = false;
            }

            browserTabControl.SelectedTab = newTab;
        }

        /// <summary>
        /// Maps a file extension to a class key path under HKLM and sets newValue to the
        /// BrowserFlags value for that type. A missing or unlisted extension returns an empty
        /// string and leaves newValue unchanged.
        /// </summary>
        private string GetKeyNameForOfficeFile(string fileName, ref uint newValue)
        {
            string strKeyName = string.Empty;
            if (-1 != fileName.LastIndexOf("."))
            {
                // The extension is taken from the last dot and upper-cased. For example,
                // Q3.Budget.xlsx gives .XLSX, which maps to Excel.Sheet.12.
                string extn = fileName.Substring(fileName.LastIndexOf('.')).ToUpper();
                switch (extn)
                {
                    case ".DOC":
                        strKeyName = "SOFTWARE\\Classes\\Word.Document.8";
                        newValue = 0x80000024;
                        break;
                    case ".DOCX":
                        strKeyName = "SOFTWARE\\Classes\\Word.Document.12";
                        newValue = 0x80000024;
                        break;
                    case ".XLS":
                        strKeyName = "SOFTWARE\\Classes\\Excel.Sheet.8";
                        newValue = 0x80000A00;
                        break;
                    case ".XLSX":
                        strKeyName = "SOFTWARE\\Classes\\Excel.Sheet.12";
                        newValue = 0x80000A00;
                        break;
                    case ".PPT":
                        strKeyName = "SOFTWARE\\Classes\\PowerPoint.Show.8";
                        newValue = 0x800000A0;
                        break;
                    case ".PPTX":
                        strKeyName = "SOFTWARE\\Classes\\PowerPoint.Show.12";
                        newValue = 0x800000A0;
                        break;
                    // Slide show extensions share the key and value of the matching presentation
                    // extension: .PPS with .PPT, .PPSX with .PPTX.
                    case ".PPS":
                        strKeyName = "SOFTWARE\\Classes\\PowerPoint.Show.8";
                        newValue = 0x800000A0;
                        break;
                    case ".PPSX":
                        strKeyName = "SOFTWARE\\Classes\\PowerPoint.Show.12";
                        newValue = 0x800000A0;
                        break;
                }
            }

            return strKeyName;
        }

        /// <summary>
        /// Stores fileName in the tab's data and navigates the tab's browser to it. The registry is
        /// touched only when Office 2007 is reported installed and the type's class key already has
        /// a BrowserFlags value; any change made is put back after Navigate returns.
        /// </summary>
        private void NavigateDocument(TabItem browserTabPage, string fileName)
        {
            bool isGPOModificationDone = false;
            string keyName = string.Empty;
            int oldValue = 0;
            
            try
            {
                if (OblaVan.RentaDor.Common.CommonDefines.IsOffice2007Installed())
                {
                    uint newValue = 0;
                    keyName = GetKeyNameForOfficeFile(fileName, ref newValue);
                    if (string.Empty != keyName)
                    {
                        // The key is opened for writing under HKLM. If that throws, the outer
                        // catch logs the error and navigation still goes ahead without any
                        // registry change.
                        RegistryKey officeInstallKey = Registry.LocalMachine.OpenSubKey(keyName, true);
                        if (null != officeInstallKey)
                        {
                            object objVal = officeInstallKey.GetValue("BrowserFlags");
                            if (null != objVal)
                            {
                                // Set as soon as the value exists, before the write is attempted,
                                // so the restore step after Navigate always runs in that case.
                                isGPOModificationDone = true;
                                // The previous value is read back through its string form and kept
                                // for the restore below.
                                oldValue = int.Parse(objVal.ToString());
                                try
                                {
                                    // In the default unchecked context the cast turns the uint
                                    // bits into a negative int. That is how SetValue stores a
                                    // DWORD whose high bit is set.
                                    officeInstallKey.SetValue("BrowserFlags", (int)newValue);
                                }
                                catch(UnauthorizedAccessException unAuthExp)
                                {
                                    // The write failed for lack of rights. The document is still
                                    // navigated, and the user may be told once through a saved
                                    // preference.
                                    logger.Error("UAC is on... opening all the documents in native application", unAuthExp);

                                    // The preference is stored as a string and defaults to
                                    // "false", so the alert shows until the user ticks the
                                    // don't-show-again option.
                                    if (!System.Convert.ToBoolean(CoreObjects.C3.Utils.Preferences.GetValue("DoNotShowMeAgainFileOpenInNativeAlert", "false")))
                                    {
                                        // A message box already registered under this key is
                                        // reused; otherwise one is created and configured once.
                                        OblaVan.RentaDor.Components.MessageBoxEx messageBoxObj = MessageBoxExManager.GetMessageBox("DoNotShowMeAgainFileOpenInNativeAlert");
                                        if (null == messageBoxObj)
                                        {
                                            messageBoxObj = MessageBoxExManager.CreateMessageBox("DoNotShowMeAgainFileOpenInNativeAlert");
                                            messageBoxObj.Caption = Utils.Utils.GetApplicationResourceString("label_ApplicationTitle");
                                            messageBoxObj.Text = Utils.Utils.GetApplicationResourceString("message_OnUAC");
                                            messageBoxObj.SaveResponseText = Utils.Utils.GetApplicationResourceString("DontShowAgainCaption");
                                            messageBoxObj.AddButtons(MessageBoxButtons.OK);
                                            messageBoxObj.AllowSaveResponse = true;
                                            messageBoxObj.Icon = MessageBoxIcon.Information;
                                            messageBoxObj.UseSavedResponse = false;
                                        }

                                        if (null != messageBoxObj)
                                        {
                                            messageBoxObj.Show(this);
                                            // The user's choice from the box is written back to
                                            // the same preference key that the check above reads.
                                            CoreObjects.C3.Utils.Preferences.SetValue("DoNotShowMeAgainFileOpenInNativeAlert", messageBoxObj.SaveResponse.ToString());
                                        }
                                    }
                                }
                            }
                            officeInstallKey.Close();
                        }
                    }
                }
                
            }
            catch (Exception excp)
            {
                logger.Error("NavigateDocument", excp);
            }

            // The file name is recorded even when the registry step failed. GetTabPageByFileName
            // and GetOpenDocuments read it.
            BrowserTabPageData data = (BrowserTabPageData)browserTabPage.Tag;
            data.fileName = fileName;

            CustomWebBrowser browserObj;
            try
            {
                browserObj = (CustomWebBrowser)browserTabPage.AttachedControl.Controls[0];
            }
            catch
            {
                logger.Debug("Failed to get attached browser object of tab " + browserTabPage.Text + ".");
                return;
            }

            object missing = System.Type.Missing;

            // Navigate to URL.
            logger.Debug("Navigating " + fileName + "...");
            // The optional navigation arguments are all passed as Type.Missing.
            browserObj.Navigate(fileName, ref missing, ref missing, ref missing, ref missing);

            try
            {
                // Writes back the value read before navigation. Errors are logged and do not
                // affect the tab.
                if (isGPOModificationDone)
                {
                    RegistryKey officeInstallKey = Registry.LocalMachine.OpenSubKey(keyName, true);
                    if (null != officeInstallKey)
                    {
                        officeInstallKey.SetValue("BrowserFlags", oldValue);
                        officeInstallKey.Close();
                    }
                }
            }
            catch(Exception excp)
            {
                logger.Error("NavigateDocument", excp);
            }
        }

        /// <summary>
        /// Matches on the tab's display text, which is the part after the last backslash, not the
        /// full path. Only the first matching tab is closed, with a save prompt.
        /// </summary>
        public void CloseFile(string fileName, bool loadHelperPage)
        {
            foreach (TabItem tabPage in browserTabControl.Tabs)
            {
                if (fileName == tabPage.Text)
                {
                    SaveCloseBrowserTabPage(tabPage, true, true);
                    break;
                }
            }
            // With loadHelperPage false, the control can be left with no document tab.
            if (1 == browserTabControl.Controls.Count)
            {
                if (loadHelperPage)
                {
                    LoadPodHelperPage();
                }
            }
        }

        /// <summary>
        /// Optionally asks to save a modified Office document, then optionally closes the tab.
        /// Closing disposes the browser before calling Close on the document with SaveChanges
        /// false, so unsaved edits are discarded unless the prompt saved them; a save that fails
        /// leaves the tab open. HTML and unreachable tabs are only removed.
        /// </summary>
        private void SaveCloseBrowserTabPage(TabItem browserTabPage, bool promptSave, bool closeTab)
        {
            // A null tab is ignored, which covers callers that pass SelectedTab when nothing is
            // selected.
            if (null == browserTabPage)
            {
                return;
            }

            BrowserTabPageData data = (BrowserTabPageData)browserTabPage.Tag;

            logger.Debug("Saving tab " + data.fileName + ".");

            CustomWebBrowser browserObj;
            object browserDocument;
            try
            {
                // If the browser or its document cannot be reached, the tab is only removed (when
                // closeTab is true) and nothing is saved.
                browserObj = (CustomWebBrowser)browserTabPage.AttachedControl.Controls[0];
                browserDocument = browserObj.Document;
            }
            catch
            {
                logger.Debug("Failed to get attached document object of tab " + browserTabPage.Text + ".");
                if (closeTab)
                {
                    browserTabControl.Tabs.Remove(browserTabPage);
                }
                return;
            }
            
            if (browserDocument is word2000.Document)
            {
                word2000.Document document = (word2000.Document)browserDocument;

                logger.Debug("Document type: Word.");

                if (promptSave)
                {
                    try
                    {
                        // Only a document reporting unsaved changes triggers the prompt; otherwise
                        // the method goes straight to closing.
                        if (!document.Saved)
                        {
                            logger.Debug("Document has been modified.");
                            string msg = string.Format(Utils.Utils.GetApplicationResourceString("message_CollaborationSave"), document.Name);
                            // The returned button text is compared with "Yes"; any other answer
                            // leaves the edits unsaved.
                            string ret = MessageBoxExManager.ShowMessageBox(this, msg, Utils.Utils.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            // Processes pending window messages before the save call runs.
                            Application.DoEvents();
                            if (ret == "Yes")
                            {
                                logger.Debug("Saving document...");
                                document.Save();
                            }
                            else
                            {
                                logger.Debug("Giving up document modification...");
                            }
                        }
                        else
                        {
                            logger.Debug("Document has not been modified.");
                        }
                    }
                    catch
                    {
                        logger.Debug("Failed to save Word document.");
                        // The tab stays open, so the unsaved edits are not discarded by the close.
                        return;
                    }
                }

                if (closeTab)
                {
                    // The tab is removed and the browser disposed first. The document object read
                    // earlier is then closed on its own, and a failure to close is only logged.
                    browserTabControl.Tabs.Remove(browserTabPage);
                    browserObj.Dispose();

                    try
                    {
                        object saveChanges = false;
                        object missing = System.Type.Missing;
                        document.Close(ref saveChanges, ref missing, ref missing);
                    }
                    catch
                    {
                        logger.Debug("Failed to close powerpoint.");
                    }
                    // Focus returns to this control after the tab and its browser are gone.
                    this.Focus();
                }
            }
            else if (browserDocument is excel2000.Workbook)
            {
                excel2000.Workbook workbook = (excel2000.Workbook)browserDocument;

                logger.Debug("Document type: Excel.");

                if (promptSave)
                {
                    try
                    {
                        if (!workbook.Saved)
                        {
                            logger.Debug("Document has been modified.");
                            string msg = string.Format(Utils.Utils.GetApplicationResourceString("message_CollaborationSave"), workbook.Name);
                            string ret = MessageBoxExManager.ShowMessageBox(this, msg, Utils.Utils.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            Application.DoEvents();
                            if (ret == "Yes")
                            {
                                logger.Debug("Saving document...");
                                workbook.Save();
                            }
                            else
                            {
                                logger.Debug("Giving up document modification...");
                            }
                        }
                        else
                        {
                            logger.Debug("Document has not been modified.");
                        }
                    }
                    catch
                    {
                        logger.Debug("Failed to save Excel workbook.");
                        return;
                    }
                }

                if (closeTab)
                {
                    browserTabControl.Tabs.Remove(browserTabPage);
                    browserObj.Dispose();

                    try
                    {
                        object saveChanges = false;
                        object missing = System.Type.Missing;
                        workbook.Close(saveChanges, missing, missing);
                }
                catch
                {
                        logger.Debug("Failed to close Excel workbook.");
                }
                    this.Focus();
            }
            }
            else if (browserDocument is ppt2000.Presentation)
            {
                ppt2000.Presentation presentation = (ppt2000.Presentation)browserDocument;

                logger.Debug("Document type: PowerPoint.");

                if (promptSave)
                {
                    try
                    {
                        // PowerPoint reports Saved as an MsoTriState, so a modified presentation
                        // is detected by msoFalse rather than by a boolean.
                        if (presentation.Saved == office2000.MsoTriState.msoFalse)
                        {
                            logger.Debug("Document has been modified.");
                            string msg = string.Format(Utils.Utils.GetApplicationResourceString("message_CollaborationSave"), presentation.Name);
                            string ret = MessageBoxExManager.ShowMessageBox(this, msg, Utils.Utils.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                            Application.DoEvents();
                            if (ret == "Yes")
                            {
                                logger.Debug("Saving document...");
                                presentation.Save();
                        }
                        else
                        {
                                logger.Debug("Giving up document modification...");
                        }
                            
                        }
                        else
                        {
                            logger.Debug("Document has not been modified.");
                    }
                }
                catch
                {
                        logger.Debug("Failed to save PowerPoint presentation.");
                        return;
                    }
                }

                if (closeTab)
                {
                    browserTabControl.Tabs.Remove(browserTabPage);
                    browserObj.Dispose();

                    try
                    {
                        // Close takes no save argument here; changes not saved by the prompt are
                        // not written.
                        presentation.Close();
                }
                catch
                {
                        logger.Debug("Failed to close powerpoint.");
                }
                    this.Focus();
            }
            }
            else
            {
                // HTML and any other document type have nothing to save, so the tab is only
                // removed when closeTab is set.
                if (closeTab)
                {
                    browserTabControl.Tabs.Remove(browserTabPage);
                }
            }
        }

        /// <summary>
        /// Returns the first tab whose stored file name equals fileName exactly, or null. Tabs not
        /// yet navigated hold an empty file name.
        /// </summary>
        private TabItem GetTabPageByFileName(string fileName)
        {
            for (int i = 0; i < browserTabControl.Tabs.Count; i++)
            {
                TabItem tabPage = browserTabControl.Tabs[i];
                BrowserTabPageData data = (BrowserTabPageData)tabPage.Tag;
                if (data.fileName == fileName)
                {
                    return tabPage;
                }
            }
            return null;
        }

        /// <summary>
        /// Compares each browser's LocationURL with url. A tab whose browser cannot be reached
        /// stops the search, and null is returned.
        /// </summary>
        private TabItem GetTabPageByURL(string url)
        {
            for (int i = 0; i < browserTabControl.Tabs.Count; i++)
            {
                TabItem tabPage = browserTabControl.Tabs[i];
                CustomWebBrowser browserObj;
                try
                {
                    browserObj = (CustomWebBrowser)tabPage.AttachedControl.Controls[0];
                }
                catch
                {
                    logger.Debug("Failed to get attached browser object of tab " + tabPage.Text + ".");
                    break;
                }
                if (browserObj.LocationURL == url)
                {
                    return tabPage;
                }
            }
            return null;
        }

        /// <summary>
        /// Counts tabs whose recorded type is Excel. The type is set only in DocumentComplete, so a
        /// workbook still loading is not counted.
        /// </summary>
        private int GetNumberOfAllreadyOpenedXLDocuments()
        {
            int count = 0;
            for (int i = 0; i < browserTabControl.Tabs.Count; i++)
            {
                TabItem tabPage = browserTabControl.Tabs[i];
                BrowserTabPageData data = (BrowserTabPageData)tabPage.Tag;
                if (BrowserType.Excel == data.type)
                {
                    count++;
                }
            }

            return count;
        }

        /// <summary>
        /// Returns the tab control's child control count rather than Tabs.Count; this is the same
        /// count the close paths compare with 1.
        /// </summary>
        public int OpenDocumentCount
        {
            get
            {
                return browserTabControl.Controls.Count;
            }
        }

        /// <summary>
        /// An already open file, matched by full path, is just selected. Otherwise a new tab is
        /// created and navigated, subject to the Excel limit.
        /// </summary>
        public void OpenDocument(string fileName)
        {
            TabItem tabPage = GetTabPageByFileName(fileName);
            if (null == tabPage)
            {
                logger.Debug("Document " + fileName + " is not opened.");

                string fileExtn = Path.GetExtension(fileName);
                // Path.GetExtension keeps the original case, so only lowercase .xls and .xlsx take
                // part in the limit check.
                if ((".xls" == fileExtn) || (".xlsx" == fileExtn))
                {
                    // With three Excel tabs already recorded, a fourth workbook is refused with an
                    // error message and no tab is created.
                    if (3 <= this.GetNumberOfAllreadyOpenedXLDocuments())
                    {
                        // Display an error message to the user saying that number of excel documents exceedes the limit.
                        MessageBoxExManager.ShowMessageBox(this, Utils.Utils.GetApplicationResourceString("message_NumberOfXLDocumentsExceed"), Utils.Utils.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                }

                // The title is the part after the last backslash. With no backslash, LastIndexOf
                // gives -1 and -1 + 1 = 0 keeps the whole name.
                CreateBrowserTabPage(fileName.Substring(fileName.LastIndexOf('\\') + 1));
                // CreateBrowserTabPage has just selected the new tab, so SelectedTab is the tab to
                // navigate.
                NavigateDocument(browserTabControl.SelectedTab, fileName);
            }
            else
            {
                logger.Debug("Document " + fileName + " is opened already.");
                browserTabControl.SelectedTab = tabPage;
            }
        }

        /// <summary>
        /// Tabs are not closed here, so walking by index over the count taken at the start stays in
        /// step with the collection. Each modified Office document may prompt.
        /// </summary>
        public void SaveAllDocuments()
        {
            logger.Debug("Saving all documents...");
            int tabIndex = 0;
            int tabCount = browserTabControl.Tabs.Count;
            while (tabIndex < tabCount)
            {
                TabItem tabPage = browserTabControl.Tabs[tabIndex];
                SaveCloseBrowserTabPage(tabPage, true, false);
                tabIndex++;
            }
        }

        /// <summary>
        /// Each call removes the tab it closes, so index 0 is always the next tab. The loop runs as
        /// many times as there were tabs at the start, and no prompt is shown.
        /// </summary>
        public void CloseAllDocuments()
        {
            logger.Debug("Closing opened documents...");
            int tabIndex = 0;
            int tabCount = browserTabControl.Tabs.Count;
            while (tabIndex < tabCount)
            {
                TabItem tabPage = browserTabControl.Tabs[0];
                SaveCloseBrowserTabPage(tabPage, false, true);
                tabIndex++;
            }
        }

        /// <summary>
        /// Gets all opened documents at any particular instance of time.
        /// </summary>
        public ArrayList GetOpenDocuments()
        {
            logger.Debug("Getting all documents...");

            int tabCount = browserTabControl.Tabs.Count;
            if (0 == tabCount)
            {
                return null;
            }

            TabItem tabPage = browserTabControl.SelectedTab;
            if (null == tabPage)
            {
                return null;
            }

            BrowserTabPageData data = (BrowserTabPageData)tabPage.Tag;
            if (null == data)
            {
                return null;
            }

            if (helperTextFileName == data.fileName)
            {
                return null;
            }

            ArrayList documentList = new ArrayList();

            // The selected tab's file name is added first.
            documentList.Add(data.fileName);

            // The loop then adds every tab's file name in tab order, the selected one included.
            for (int i = 0; i < tabCount; i++)
            {
                tabPage = browserTabControl.Tabs[i];
                if (null != tabPage)
                {
                    data = (BrowserTabPageData)tabPage.Tag;
                    if (null != data)
                    {
                        documentList.Add(data.fileName);
                    }
                }
            }

            return documentList;
        }

        #endregion

    #region Events
    /// <summary>
    /// Receives the closed tab's title as it was just before the close.
    /// </summary>
    public delegate void CloseDocumentHandler(string tabName);

    /// <summary>
    /// Raised only from the tab strip's close button handler; CloseFile and CloseAllDocuments do
    /// not raise it.
    /// </summary>
    public event CloseDocumentHandler OnCloseDocument;
    #endregion
    }

    /// <summary>
    /// Per-tab state kept in TabItem.Tag. It is created empty in CreateBrowserTabPage and filled in
    /// by NavigateDocument and DocumentComplete.
    /// </summary>
    class BrowserTabPageData
    {
        /// <summary>
        /// Full path or URL passed to NavigateDocument, about:blank for the helper tab. It stays
        /// empty until NavigateDocument runs.
        /// </summary>
        public string fileName;
        /// <summary>
        /// Stays Unknown until DocumentComplete recognises the loaded document; OpenDocument's
        /// Excel limit counts on it.
        /// </summary>
        public BrowserType type;
        /// <summary>
        /// Set only for HTML documents in DocumentComplete, together with HTMLBody; both remain
        /// null for Office documents.
        /// </summary>
        public IHTMLDocument2 HTMLDocument;
        public IHTMLBodyElement HTMLBody;

        public BrowserTabPageData()
        {
            fileName = "";
            type = BrowserType.Unknown;
            HTMLDocument = null;
            HTMLBody = null;
        }
    }
}
