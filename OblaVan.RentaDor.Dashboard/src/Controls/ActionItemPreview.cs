/*
 * Displays one action item as HTML in an embedded browser and runs the edit, delete, status,
 * print, email and request-update actions on it. DisplayBrowserData is the entry point. It stores
 * the item in activeActionEntity, chooses a toolbar and status combo from the item type, renders
 * the markup from Common.GetBrowserData, and then sets Edit and Delete according to meetings in
 * progress. Later toolbar clicks and ContextMenuItemClicked work on the last item displayed. The
 * constructor first loads about:blank, and NavigateComplete2 redraws the active item once a
 * document exists. Status changes and deletions are saved through the data manager, then update
 * the shared collections, raise ActionItemStatusChangedEvent and refresh the meeting cache.
 */
using CoreObjects.C3.Services;
using CoreObjects.C3.Utils;
using DevComponents.DotNetBar;
using Microsoft.Win32;
using mshtml;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.Components;
using OblaVan.RentaDor.DataManager;
using OblaVan.RentaDor.PIMAdapter;
using OblaVan.RentaDor.PIMManager;

namespace OblaVan.RentaDor.Dashboard.Controls
{
    /// <summary>
    /// Shows one action item as HTML in an embedded browser, with two toolbars that edit, delete,
    /// change status, print, email or request updates for the item that is currently shown.
    /// </summary>
    public class ActionItemPreview : UserControl
    {
        /// <summary>
        /// Holds the rendered item. Print sends this document to the printer, and SendEmail copies
        /// its body markup, so what is shown here is also what gets printed or mailed.
        /// </summary>
        private OblaVan.RentaDor.Components.CustomWebBrowser axWebBrowser;
        /// <summary>
        /// The manager is linked to the eight dock sites below. Only dockSite3 receives bars, and
        /// the other seven are sized to zero in one dimension, so they take no space.
        /// </summary>
        private DevComponents.DotNetBar.DotNetBarManager dotNetBarManager;
        private DevComponents.DotNetBar.DockSite barLeftDockSite;
        private DevComponents.DotNetBar.DockSite barRightDockSite;
        private DevComponents.DotNetBar.DockSite barTopDockSite;
        private DevComponents.DotNetBar.DockSite barBottomDockSite;
        private DevComponents.DotNetBar.SuperTooltip superTooltip;
        /// <summary>
        /// dockSite1 to dockSite4 are the toolbar dock sites. dockSite3 is the top one and holds
        /// all four bars, with titleBarWithAttachment, allActionItemsToolbar and
        /// myActionItemsToolBar on DockLine 1, 2 and 3.
        /// </summary>
        private DevComponents.DotNetBar.DockSite dockSite4;
        private DevComponents.DotNetBar.DockSite dockSite1;
        private DevComponents.DotNetBar.DockSite dockSite2;
        private DevComponents.DotNetBar.DockSite dockSite3;
        private DevComponents.DotNetBar.Bar titleBar;
        private DevComponents.DotNetBar.LabelItem LabelItem1;
        private DevComponents.DotNetBar.Bar titleBarWithAttachment;
        private DevComponents.DotNetBar.LabelItem item_1240;
        private DevComponents.DotNetBar.LabelItem attachmentIcon;
        /// <summary>
        /// btnAllAIFiles_Click sums the widths of this bar's items to place the files menu. Adding,
        /// removing or reordering items therefore moves where that menu opens.
        /// </summary>
        private DevComponents.DotNetBar.Bar allActionItemsToolbar;
        private DevComponents.DotNetBar.LabelItem lblAllAIStatus;
        /// <summary>
        /// Its Click handler is shared with cbMyAIStatusCombo. That handler picks which combo to
        /// read from the item type, not from the sender.
        /// </summary>
        private DevComponents.DotNetBar.ComboBoxItem cbAllAIStatusCombo;
        private DevComponents.DotNetBar.LabelItem lblSpaceAfterStatus;
        private DevComponents.DotNetBar.LabelItem lblSpaceBeforeEdit;
        private DevComponents.DotNetBar.ButtonItem btnAllAIEdit;
        private DevComponents.DotNetBar.ButtonItem btnAllAIDelete;
        private DevComponents.DotNetBar.LabelItem lblSpaceAfterDelete;
        private DevComponents.DotNetBar.LabelItem lblSpaceBeforeEmail;
        private DevComponents.DotNetBar.ButtonItem btnAllAIEmail;
        private DevComponents.DotNetBar.ButtonItem btnAllAIPrint;
        /// <summary>
        /// Only this bar carries Request Update. btnMyAIFiles_Click measures its items to place the
        /// files menu.
        /// </summary>
        private DevComponents.DotNetBar.Bar myActionItemsToolBar;
        private DevComponents.DotNetBar.LabelItem lblMyAIStatus;
        private DevComponents.DotNetBar.ComboBoxItem cbMyAIStatusCombo;
        private DevComponents.DotNetBar.LabelItem labelItem3;
        private DevComponents.DotNetBar.LabelItem labelItem4;
        private DevComponents.DotNetBar.ButtonItem btnMyAIEdit;
        private DevComponents.DotNetBar.ButtonItem btnMyAIDelete;
        private DevComponents.DotNetBar.LabelItem labelItem5;
        private DevComponents.DotNetBar.LabelItem lblSpaceBeforeRequestUpdate;
        private DevComponents.DotNetBar.ButtonItem btnMyAIRequestUpdate;
        private DevComponents.DotNetBar.ButtonItem btnMyAIEmail;
        private DevComponents.DotNetBar.ButtonItem btnMyAIPrint;
        private DevComponents.Editors.ComboItem comboItem1;
        private DevComponents.Editors.ComboItem comboItem2;
        private DevComponents.Editors.ComboItem comboItem3;
        private DevComponents.Editors.ComboItem comboItem4;
        private DevComponents.Editors.ComboItem comboItem5;
        private DevComponents.Editors.ComboItem comboItem6;
        /// <summary>
        /// Its enabled state comes from UpdateActionItemFilesButton, which follows the attachment
        /// count. DisplayBrowserData does not touch it.
        /// </summary>
        private DevComponents.DotNetBar.ButtonItem btnAllAIFiles;
        private DevComponents.DotNetBar.ButtonItem btnMyAIFiles;
        /// <summary>
        /// Disposed in Dispose. dotNetBarManager is constructed with this container and is released
        /// along with it.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Missing.Value fills the optional COM arguments of Navigate.
        /// </summary>
        object missing = Missing.Value;
        private ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(ActionItemPreview));
        /// <summary>
        /// Tooltips are attached lazily on the first DisplayBrowserData call, and only once.
        /// </summary>
        private bool firstCall = true;
        /// <summary>
        /// DisplayBrowserData copies the item title here. Until the first item is shown it is null,
        /// and the plain email subject is then just the ActionItemEmailSubject resource, because
        /// concatenating null adds nothing.
        /// </summary>
        private string meetingSubject;
        /// <summary>
        /// Set only by DisplayBrowserData. Most actions dereference it directly, so they need an
        /// item to have been displayed first. Nothing in this class clears it.
        /// </summary>
        private ActionEntities activeActionEntity;

        #region Events Declaration

        /// <summary>
        /// Listeners receive the item's type, so they can refresh the list that matches it.
        /// </summary>
        public delegate void ActionItemStausChangedHandler(ActionItemType type);
        public event ActionItemStausChangedHandler ActionItemStatusChangedEvent;

        /// <summary>
        /// Handlers receive activeActionEntity exactly as DisplayBrowserData stored it.
        /// </summary>
        public delegate void EditActionItemHandler(ActionEntities actionEntity);
        /// <summary>
        /// This event and OpenMeetingInConsole are static. A handler receives events from every
        /// ActionItemPreview instance and stays referenced until it is removed.
        /// </summary>
        public static event EditActionItemHandler EditActionItemEvent;

        /// <summary>
        /// Handlers receive a meeting loaded from the data manager, either by
        /// ContextMenuItemClicked or by callers of RaiseOpenMeetingInConsole.
        /// </summary>
        public delegate void OpenMeetingInConsoleHandler(MeetingEntities meeting);
        public static event OpenMeetingInConsoleHandler OpenMeetingInConsole;

        /// <summary>
        /// Raises OpenMeetingInConsole for a meeting chosen in another dashboard view (RentaDor Today).
        /// </summary>
        internal static void RaiseOpenMeetingInConsole(MeetingEntities meeting)
        {
            // With no handler attached, the meeting is dropped without any message.
            if (OpenMeetingInConsole != null)
                OpenMeetingInConsole(meeting);
        }
        
        #endregion


        #region Constructor and Destructor

        public ActionItemPreview()
        {
            InitializeComponent();
            // Must run after InitializeComponent, because it uses axWebBrowser, which the designer
            // code creates.
            InitializeBrowserControl();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                
                components.Dispose();
            }
            // The base UserControl disposes the child controls that were added to Controls.
            base.Dispose(disposing);
        }

        #endregion

        #region support functions

        /// <summary>
        /// Returns an empty string when no item is active or its meeting cannot be loaded.
        /// </summary>
        private string GetMeetingOwner()
        {
            string MeetingOwner = string.Empty;
            if (activeActionEntity != null)
            {
                // MeetingId is converted to int before the fetch, so an id outside the Int32 range
                // makes Convert throw OverflowException. GetParentMeeting may show an error box as
                // a side effect.
                MeetingEntities parentMeeting = GetParentMeeting(Convert.ToInt32(activeActionEntity.MeetingId));
                if (parentMeeting != null)
                {
                    MeetingOwner = parentMeeting.Organiser;
                }
            }
            return MeetingOwner;
        }

        private void SetTooltips()
        {
            // Each button pair on the two toolbars gets the same resource text and size, so
            // wording changes belong in the resources rather than here.
            SuperTooltipInfo info = new SuperTooltipInfo("", "", Utils.GetApplicationResourceString("AIEditTooltipText"), null, null, eTooltipColor.Yellow);
            info.CustomSize = new Size(115, 25);
            this.superTooltip.SetSuperTooltip(btnAllAIEdit, info);

            info = new SuperTooltipInfo("", "", Utils.GetApplicationResourceString("AIDeleteTooltipText"), null, null, eTooltipColor.Yellow);
            info.CustomSize = new Size(125, 25);
            this.superTooltip.SetSuperTooltip(btnAllAIDelete, info);

            this.superTooltip.SetSuperTooltip(btnAllAIEmail, new SuperTooltipInfo("", "", Utils.GetApplicationResourceString("AIEmailTooltipText"), null, null, eTooltipColor.Yellow, false, false, new Size(145, 35)));
            this.superTooltip.SetSuperTooltip(btnAllAIPrint, new SuperTooltipInfo("", "", Utils.GetApplicationResourceString("AIPrintTooltipText"), null, null, eTooltipColor.Yellow, false, false, new Size(145, 35)));
            this.superTooltip.SetSuperTooltip(cbAllAIStatusCombo, new SuperTooltipInfo("", "", Utils.GetApplicationResourceString("StatusTooltipText"), null, null, eTooltipColor.Yellow, false, false, new Size(140, 35)));

            // Second toolbar: the same texts and sizes as above, plus Request Update, which exists
            // only on this bar.
            info = new SuperTooltipInfo("", "", Utils.GetApplicationResourceString("AIEditTooltipText"), null, null, eTooltipColor.Yellow);
            info.CustomSize = new Size(115, 25);
            this.superTooltip.SetSuperTooltip(btnMyAIEdit, info);

            info = new SuperTooltipInfo("", "", Utils.GetApplicationResourceString("AIDeleteTooltipText"), null, null, eTooltipColor.Yellow);
            info.CustomSize = new Size(125, 25);
            this.superTooltip.SetSuperTooltip(btnMyAIDelete, info);

            this.superTooltip.SetSuperTooltip(btnMyAIRequestUpdate, new SuperTooltipInfo("", "", Utils.GetApplicationResourceString("RequestUpdateTooltipText"), null, null, eTooltipColor.Yellow, false, false, new Size(160, 35)));
            this.superTooltip.SetSuperTooltip(btnMyAIEmail, new SuperTooltipInfo("", "", Utils.GetApplicationResourceString("AIEmailTooltipText"), null, null, eTooltipColor.Yellow, false, false, new Size(145, 35)));
            this.superTooltip.SetSuperTooltip(btnMyAIPrint, new SuperTooltipInfo("", "", Utils.GetApplicationResourceString("AIPrintTooltipText"), null, null, eTooltipColor.Yellow, false, false, new Size(145, 35)));
            this.superTooltip.SetSuperTooltip(cbMyAIStatusCombo, new SuperTooltipInfo("", "", Utils.GetApplicationResourceString("StatusTooltipText"), null, null, eTooltipColor.Yellow, false, false, new Size(140, 35)));

            // The Files buttons on both toolbars share one text and one 140 by 35 size.
            this.superTooltip.SetSuperTooltip(btnAllAIFiles, new SuperTooltipInfo("", "", Utils.GetApplicationResourceString("AIAttachmentButtonTooltipText"), null, null, eTooltipColor.Yellow, false, false, new Size(140, 35)));
            this.superTooltip.SetSuperTooltip(btnMyAIFiles, new SuperTooltipInfo("", "", Utils.GetApplicationResourceString("AIAttachmentButtonTooltipText"), null, null, eTooltipColor.Yellow, false, false, new Size(140, 35)));
        }

        /// <summary>
        /// Precondition: the browser must already hold a document from the about:blank load. If
        /// not, doc is null and clear() throws. Calling close() ends the write stream so the new
        /// markup is rendered.
        /// </summary>
        private void SetBrowserHtml(string html)
        {
            IHTMLDocument2 doc = this.axWebBrowser.Document as IHTMLDocument2;
            doc.clear();
            // An empty string still leaves a blank document, which is how CleanupBrowserData
            // empties the view.
            doc.writeln(html);
            doc.close();
        }

        /// <summary>
        /// Builds one entry per attachment, with the MeetingFiles object in Tag for menuItem_Click.
        /// The position is relative to this control. Any exception, including a null or
        /// non-MeetingFiles attachment, is swallowed and no menu is shown.
        /// </summary>
        private void ShowActionItemFilesContextMenu(Point pos)
        {
            try
            {
                // A new menu is built on each click, so its entries match the attachments of the
                // item active at that moment. With no attachments the menu has no entries.
                ContextMenuStrip popupMenu = new ContextMenuStrip();

                // Entries follow the order of Attachments, which matches the numbering that
                // SubstituteData writes for #AssociatedFiles.
                foreach (object file in activeActionEntity.Attachments)
                {
                    MeetingFiles meetingFile = file as MeetingFiles;
                    ToolStripItem item = popupMenu.Items.Add(meetingFile.FileName);
                    item.Tag = meetingFile;
                    item.Click += new EventHandler(menuItem_Click);
                }

                popupMenu.Show(this, pos);
            }
            catch
            {
            }
        }

        #endregion

        #region Eventhandlers
      
        /// <summary>
        /// Every navigation except about:blank is handed to the external browser and then stopped,
        /// so the control only ever shows HTML written by SetBrowserHtml. mailto links are not
        /// passed on to InvokeExplorer, but they are still stopped here.
        /// </summary>
        private void axWebBrowser_BeforeNavigate2(object sender, AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event e)
        {
            if (e.uRL.ToString() != "about:blank")
            {
                String strURL = e.uRL.ToString();
                // Upper-casing makes the mailto test case-insensitive, so "MailTo:" and "mailto:"
                // are both kept from InvokeExplorer.
                string strValUrl = strURL.ToUpper();
                if (!strValUrl.Contains("MAILTO:"))
                    Common.InvokeExplorer(strURL);
                this.axWebBrowser.Stop();
            }
        }
        
        /// <summary>
        /// The first completed navigation is the about:blank page started in
        /// InitializeBrowserControl. Redrawing the active item here paints anything that
        /// DisplayBrowserData wrote before the document was ready.
        /// </summary>
        private void axWebBrowser_NavigateComplete2(object sender, AxSHDocVw.DWebBrowserEvents2_NavigateComplete2Event e)
        {
            // The redraw reruns DisplayBrowserData in full. That includes the meeting fetch, the
            // combo selection and the Edit/Delete button reset.
            if (activeActionEntity != null)
                DisplayBrowserData(activeActionEntity);
        }
        #endregion
        /// <summary>
        /// The order of each Items.AddRange call sets the left-to-right item order that the Files
        /// click handlers measure. The combo item order defines index 0 as Open and index 1 as
        /// Completed.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActionItemPreview));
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
            this.LabelItem1 = new DevComponents.DotNetBar.LabelItem();
            this.titleBarWithAttachment = new DevComponents.DotNetBar.Bar();
            this.item_1240 = new DevComponents.DotNetBar.LabelItem();
            this.attachmentIcon = new DevComponents.DotNetBar.LabelItem();
            this.allActionItemsToolbar = new DevComponents.DotNetBar.Bar();
            this.lblAllAIStatus = new DevComponents.DotNetBar.LabelItem();
            this.cbAllAIStatusCombo = new DevComponents.DotNetBar.ComboBoxItem();
            this.comboItem1 = new DevComponents.Editors.ComboItem();
            this.comboItem2 = new DevComponents.Editors.ComboItem();
            this.lblSpaceAfterStatus = new DevComponents.DotNetBar.LabelItem();
            this.lblSpaceBeforeEdit = new DevComponents.DotNetBar.LabelItem();
            this.btnAllAIEdit = new DevComponents.DotNetBar.ButtonItem();
            this.btnAllAIDelete = new DevComponents.DotNetBar.ButtonItem();
            this.lblSpaceAfterDelete = new DevComponents.DotNetBar.LabelItem();
            this.lblSpaceBeforeEmail = new DevComponents.DotNetBar.LabelItem();
            this.btnAllAIEmail = new DevComponents.DotNetBar.ButtonItem();
            this.btnAllAIPrint = new DevComponents.DotNetBar.ButtonItem();
            this.btnAllAIFiles = new DevComponents.DotNetBar.ButtonItem();
            this.myActionItemsToolBar = new DevComponents.DotNetBar.Bar();
            this.lblMyAIStatus = new DevComponents.DotNetBar.LabelItem();
            this.cbMyAIStatusCombo = new DevComponents.DotNetBar.ComboBoxItem();
            this.comboItem5 = new DevComponents.Editors.ComboItem();
            this.comboItem6 = new DevComponents.Editors.ComboItem();
            this.labelItem3 = new DevComponents.DotNetBar.LabelItem();
            this.labelItem4 = new DevComponents.DotNetBar.LabelItem();
            this.btnMyAIEdit = new DevComponents.DotNetBar.ButtonItem();
            this.btnMyAIDelete = new DevComponents.DotNetBar.ButtonItem();
            this.labelItem5 = new DevComponents.DotNetBar.LabelItem();
            this.lblSpaceBeforeRequestUpdate = new DevComponents.DotNetBar.LabelItem();
            this.btnMyAIRequestUpdate = new DevComponents.DotNetBar.ButtonItem();
            this.btnMyAIEmail = new DevComponents.DotNetBar.ButtonItem();
            this.btnMyAIPrint = new DevComponents.DotNetBar.ButtonItem();
            this.btnMyAIFiles = new DevComponents.DotNetBar.ButtonItem();
            this.barTopDockSite = new DevComponents.DotNetBar.DockSite();
            this.superTooltip = new DevComponents.DotNetBar.SuperTooltip();
            this.comboItem3 = new DevComponents.Editors.ComboItem();
            this.comboItem4 = new DevComponents.Editors.ComboItem();
            ((System.ComponentModel.ISupportInitialize)(this.axWebBrowser)).BeginInit();
            this.dockSite3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.titleBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleBarWithAttachment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.allActionItemsToolbar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.myActionItemsToolBar)).BeginInit();
            this.SuspendLayout();
            // 
            // axWebBrowser
            // 
            this.axWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
            this.axWebBrowser.Enabled = true;
            this.axWebBrowser.Location = new System.Drawing.Point(0, 100);
            this.axWebBrowser.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("axWebBrowser.OcxState")));
            this.axWebBrowser.Size = new System.Drawing.Size(584, 164);
            this.axWebBrowser.TabIndex = 3;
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
            this.dotNetBarManager.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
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
            this.barBottomDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barBottomDockSite.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barBottomDockSite.Location = new System.Drawing.Point(0, 264);
            this.barBottomDockSite.Name = "barBottomDockSite";
            this.barBottomDockSite.Size = new System.Drawing.Size(584, 0);
            this.barBottomDockSite.TabIndex = 8;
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
            this.barLeftDockSite.TabIndex = 5;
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
            this.barRightDockSite.TabIndex = 6;
            this.barRightDockSite.TabStop = false;
            // 
            // dockSite4
            // 
            this.dockSite4.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.dockSite4.Location = new System.Drawing.Point(0, 264);
            this.dockSite4.Name = "dockSite4";
            this.dockSite4.Size = new System.Drawing.Size(584, 0);
            this.dockSite4.TabIndex = 12;
            this.dockSite4.TabStop = false;
            // 
            // dockSite1
            // 
            this.dockSite1.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite1.Dock = System.Windows.Forms.DockStyle.Left;
            this.dockSite1.Location = new System.Drawing.Point(0, 100);
            this.dockSite1.Name = "dockSite1";
            this.dockSite1.Size = new System.Drawing.Size(0, 164);
            this.dockSite1.TabIndex = 9;
            this.dockSite1.TabStop = false;
            // 
            // dockSite2
            // 
            this.dockSite2.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite2.Dock = System.Windows.Forms.DockStyle.Right;
            this.dockSite2.Location = new System.Drawing.Point(584, 100);
            this.dockSite2.Name = "dockSite2";
            this.dockSite2.Size = new System.Drawing.Size(0, 164);
            this.dockSite2.TabIndex = 10;
            this.dockSite2.TabStop = false;
            // 
            // dockSite3
            // 
            this.dockSite3.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.dockSite3.Controls.Add(this.titleBar);
            this.dockSite3.Controls.Add(this.titleBarWithAttachment);
            this.dockSite3.Controls.Add(this.allActionItemsToolbar);
            this.dockSite3.Controls.Add(this.myActionItemsToolBar);
            this.dockSite3.Dock = System.Windows.Forms.DockStyle.Top;
            this.dockSite3.Location = new System.Drawing.Point(0, 0);
            this.dockSite3.Name = "dockSite3";
            this.dockSite3.Size = new System.Drawing.Size(584, 100);
            this.dockSite3.TabIndex = 11;
            this.dockSite3.TabStop = false;
            // 
            // titleBar
            // 
            this.titleBar.AccessibleDescription = "TitleBar (titleBar)";
            this.titleBar.AccessibleName = "TitleBar";
            this.titleBar.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.titleBar.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.titleBar.CanCustomize = false;
            this.titleBar.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.titleBar.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.titleBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.LabelItem1});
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
            // LabelItem1
            // 
            this.LabelItem1.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
            this.LabelItem1.CanCustomize = false;
            this.LabelItem1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(139)))));
            this.LabelItem1.GlobalName = "LabelItem1";
            this.LabelItem1.Height = 20;
            this.LabelItem1.Name = "LabelItem1";
            this.LabelItem1.Stretch = true;
            this.LabelItem1.Text = " Action Item Details";
            this.LabelItem1.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.LabelItem1.Width = 138;
            // 
            // titleBarWithAttachment
            // 
            this.titleBarWithAttachment.AccessibleDescription = "TitleBarWithAttachment (titleBarWithAttachment)";
            this.titleBarWithAttachment.AccessibleName = "TitleBarWithAttachment";
            this.titleBarWithAttachment.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.titleBarWithAttachment.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.titleBarWithAttachment.CanCustomize = false;
            this.titleBarWithAttachment.DockLine = 1;
            this.titleBarWithAttachment.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.titleBarWithAttachment.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
            this.titleBarWithAttachment.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.item_1240,
            this.attachmentIcon});
            this.titleBarWithAttachment.Location = new System.Drawing.Point(0, 24);
            this.titleBarWithAttachment.Name = "titleBarWithAttachment";
            this.titleBarWithAttachment.Size = new System.Drawing.Size(584, 23);
            this.titleBarWithAttachment.Stretch = true;
            this.titleBarWithAttachment.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.titleBarWithAttachment.TabIndex = 1;
            this.titleBarWithAttachment.TabStop = false;
            this.titleBarWithAttachment.Text = "TitleBarWithAttachment";
            this.titleBarWithAttachment.Visible = false;
            // 
            // item_1240
            // 
            this.item_1240.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
            this.item_1240.CanCustomize = false;
            this.item_1240.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(139)))));
            this.item_1240.GlobalName = "item_1240";
            this.item_1240.Height = 20;
            this.item_1240.Name = "item_1240";
            this.item_1240.Stretch = true;
            this.item_1240.Text = " Action Item Details";
            this.item_1240.TextLineAlignment = System.Drawing.StringAlignment.Near;
            this.item_1240.Width = 138;
            // 
            // attachmentIcon
            // 
            this.attachmentIcon.BorderType = DevComponents.DotNetBar.eBorderType.Etched;
            this.attachmentIcon.CanCustomize = false;
            this.attachmentIcon.GlobalName = "attachmentIcon";
            this.attachmentIcon.Image = ((System.Drawing.Image)(resources.GetObject("attachmentIcon.Image")));
            this.attachmentIcon.Name = "attachmentIcon";
            // 
            // allActionItemsToolbar
            // 
            this.allActionItemsToolbar.AccessibleDescription = "All Action Items Tool Bar (allActionItemsToolbar)";
            this.allActionItemsToolbar.AccessibleName = "All Action Items Tool Bar";
            this.allActionItemsToolbar.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.allActionItemsToolbar.CanCustomize = false;
            this.allActionItemsToolbar.ColorScheme.DockSiteBackColorGradientAngle = 0;
            this.allActionItemsToolbar.ColorScheme.PredefinedColorScheme = DevComponents.DotNetBar.ePredefinedColorScheme.Blue2003;
            this.allActionItemsToolbar.DockLine = 2;
            this.allActionItemsToolbar.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.allActionItemsToolbar.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.allActionItemsToolbar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblAllAIStatus,
            this.cbAllAIStatusCombo,
            this.lblSpaceAfterStatus,
            this.lblSpaceBeforeEdit,
            this.btnAllAIEdit,
            this.btnAllAIDelete,
            this.lblSpaceAfterDelete,
            this.lblSpaceBeforeEmail,
            this.btnAllAIEmail,
            this.btnAllAIPrint,
            this.btnAllAIFiles});
            this.allActionItemsToolbar.Location = new System.Drawing.Point(0, 48);
            this.allActionItemsToolbar.Name = "allActionItemsToolbar";
            this.allActionItemsToolbar.Size = new System.Drawing.Size(584, 25);
            this.allActionItemsToolbar.Stretch = true;
            this.allActionItemsToolbar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.allActionItemsToolbar.TabIndex = 2;
            this.allActionItemsToolbar.TabNavigation = true;
            this.allActionItemsToolbar.TabStop = false;
            this.allActionItemsToolbar.Text = "All Action Items Tool Bar";
            // 
            // lblAllAIStatus
            // 
            this.lblAllAIStatus.BorderType = DevComponents.DotNetBar.eBorderType.NoBorder;
            this.lblAllAIStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblAllAIStatus.GlobalName = "Status";
            this.lblAllAIStatus.Name = "lblAllAIStatus";
            this.lblAllAIStatus.Text = "  Status:";
            // 
            // cbAllAIStatusCombo
            // 
            this.cbAllAIStatusCombo.ComboWidth = 90;
            this.cbAllAIStatusCombo.GlobalName = "StatusCombo";
            this.cbAllAIStatusCombo.ItemHeight = 14;
            this.cbAllAIStatusCombo.Items.AddRange(new object[] {
            this.comboItem1,
            this.comboItem2});
            this.cbAllAIStatusCombo.Name = "cbAllAIStatusCombo";
            this.cbAllAIStatusCombo.Click += new System.EventHandler(this.cbAIStatusCombo_Click);
            // 
            // comboItem1
            // 
            this.comboItem1.FontName = "Tahoma";
            this.comboItem1.Text = "Open";
            // 
            // comboItem2
            // 
            this.comboItem2.FontName = "Tahoma";
            this.comboItem2.Text = "Completed";
            // 
            // lblSpaceAfterStatus
            // 
            this.lblSpaceAfterStatus.BorderType = DevComponents.DotNetBar.eBorderType.NoBorder;
            this.lblSpaceAfterStatus.GlobalName = "lblSpaceAfterStatus";
            this.lblSpaceAfterStatus.Name = "lblSpaceAfterStatus";
            this.lblSpaceAfterStatus.Tag = " ";
            this.lblSpaceAfterStatus.Text = " ";
            // 
            // lblSpaceBeforeEdit
            // 
            this.lblSpaceBeforeEdit.BeginGroup = true;
            this.lblSpaceBeforeEdit.BorderType = DevComponents.DotNetBar.eBorderType.NoBorder;
            this.lblSpaceBeforeEdit.GlobalName = "lblSpaceBeforeEdit";
            this.lblSpaceBeforeEdit.Name = "lblSpaceBeforeEdit";
            this.lblSpaceBeforeEdit.Tag = " ";
            this.lblSpaceBeforeEdit.Text = " ";
            // 
            // btnAllAIEdit
            // 
            this.btnAllAIEdit.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAllAIEdit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnAllAIEdit.GlobalName = "Edit";
            this.btnAllAIEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnAllAIEdit.Image")));
            this.btnAllAIEdit.Name = "btnAllAIEdit";
            this.btnAllAIEdit.Text = "Edit ";
            this.btnAllAIEdit.Click += new System.EventHandler(this.btnAIEdit_Click);
            // 
            // btnAllAIDelete
            // 
            this.btnAllAIDelete.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAllAIDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnAllAIDelete.GlobalName = "Delete";
            this.btnAllAIDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnAllAIDelete.Image")));
            this.btnAllAIDelete.Name = "btnAllAIDelete";
            this.btnAllAIDelete.Text = "Delete ";
            this.btnAllAIDelete.Click += new System.EventHandler(this.btnAIDelete_Click);
            // 
            // lblSpaceAfterDelete
            // 
            this.lblSpaceAfterDelete.BorderType = DevComponents.DotNetBar.eBorderType.NoBorder;
            this.lblSpaceAfterDelete.GlobalName = "lblSpaceAfterDelete";
            this.lblSpaceAfterDelete.Name = "lblSpaceAfterDelete";
            this.lblSpaceAfterDelete.Tag = " ";
            this.lblSpaceAfterDelete.Text = " ";
            // 
            // lblSpaceBeforeEmail
            // 
            this.lblSpaceBeforeEmail.BeginGroup = true;
            this.lblSpaceBeforeEmail.BorderType = DevComponents.DotNetBar.eBorderType.NoBorder;
            this.lblSpaceBeforeEmail.GlobalName = "lblSpaceBeforeEmail";
            this.lblSpaceBeforeEmail.Name = "lblSpaceBeforeEmail";
            this.lblSpaceBeforeEmail.Tag = " ";
            this.lblSpaceBeforeEmail.Text = " ";
            // 
            // btnAllAIEmail
            // 
            this.btnAllAIEmail.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAllAIEmail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnAllAIEmail.GlobalName = "Email";
            this.btnAllAIEmail.Image = ((System.Drawing.Image)(resources.GetObject("btnAllAIEmail.Image")));
            this.btnAllAIEmail.Name = "btnAllAIEmail";
            this.btnAllAIEmail.Text = "Email";
            this.btnAllAIEmail.Click += new System.EventHandler(this.btnAIEmail_Click);
            // 
            // btnAllAIPrint
            // 
            this.btnAllAIPrint.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAllAIPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnAllAIPrint.GlobalName = "Print";
            this.btnAllAIPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnAllAIPrint.Image")));
            this.btnAllAIPrint.Name = "btnAllAIPrint";
            this.btnAllAIPrint.Text = "Print ";
            this.btnAllAIPrint.Click += new System.EventHandler(this.btnAIPrint_Click);
            // 
            // btnAllAIFiles
            // 
            this.btnAllAIFiles.BeginGroup = true;
            this.btnAllAIFiles.Image = ((System.Drawing.Image)(resources.GetObject("btnAllAIFiles.Image")));
            this.btnAllAIFiles.Name = "btnAllAIFiles";
            this.btnAllAIFiles.Click += new System.EventHandler(this.btnAllAIFiles_Click);
            // 
            // myActionItemsToolBar
            // 
            this.myActionItemsToolBar.AccessibleDescription = "My Action Items Tool Bar (myActionItemsToolBar)";
            this.myActionItemsToolBar.AccessibleName = "My Action Items Tool Bar";
            this.myActionItemsToolBar.AccessibleRole = System.Windows.Forms.AccessibleRole.ToolBar;
            this.myActionItemsToolBar.CanCustomize = false;
            this.myActionItemsToolBar.ColorScheme.DockSiteBackColorGradientAngle = 0;
            this.myActionItemsToolBar.ColorScheme.PredefinedColorScheme = DevComponents.DotNetBar.ePredefinedColorScheme.Blue2003;
            this.myActionItemsToolBar.DockLine = 3;
            this.myActionItemsToolBar.DockSide = DevComponents.DotNetBar.eDockSide.Top;
            this.myActionItemsToolBar.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.myActionItemsToolBar.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.lblMyAIStatus,
            this.cbMyAIStatusCombo,
            this.labelItem3,
            this.labelItem4,
            this.btnMyAIEdit,
            this.btnMyAIDelete,
            this.labelItem5,
            this.lblSpaceBeforeRequestUpdate,
            this.btnMyAIRequestUpdate,
            this.btnMyAIEmail,
            this.btnMyAIPrint,
            this.btnMyAIFiles});
            this.myActionItemsToolBar.Location = new System.Drawing.Point(0, 74);
            this.myActionItemsToolBar.Name = "myActionItemsToolBar";
            this.myActionItemsToolBar.Size = new System.Drawing.Size(584, 25);
            this.myActionItemsToolBar.Stretch = true;
            this.myActionItemsToolBar.Style = DevComponents.DotNetBar.eDotNetBarStyle.Office2003;
            this.myActionItemsToolBar.TabIndex = 3;
            this.myActionItemsToolBar.TabNavigation = true;
            this.myActionItemsToolBar.TabStop = false;
            this.myActionItemsToolBar.Text = "My Action Items Tool Bar";
            // 
            // lblMyAIStatus
            // 
            this.lblMyAIStatus.BorderType = DevComponents.DotNetBar.eBorderType.NoBorder;
            this.lblMyAIStatus.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.lblMyAIStatus.GlobalName = "Status";
            this.lblMyAIStatus.Name = "lblMyAIStatus";
            this.lblMyAIStatus.Text = "  Status:";
            // 
            // cbMyAIStatusCombo
            // 
            this.cbMyAIStatusCombo.ComboWidth = 90;
            this.cbMyAIStatusCombo.GlobalName = "StatusCombo";
            this.cbMyAIStatusCombo.ItemHeight = 14;
            this.cbMyAIStatusCombo.Items.AddRange(new object[] {
            this.comboItem5,
            this.comboItem6});
            this.cbMyAIStatusCombo.Name = "cbMyAIStatusCombo";
            this.cbMyAIStatusCombo.Click += new System.EventHandler(this.cbAIStatusCombo_Click);
            // 
            // comboItem5
            // 
            this.comboItem5.FontName = "Tahoma";
            this.comboItem5.Text = "Open";
            // 
            // comboItem6
            // 
            this.comboItem6.FontName = "Tahoma";
            this.comboItem6.Text = "Completed";
            // 
            // labelItem3
            // 
            this.labelItem3.BorderType = DevComponents.DotNetBar.eBorderType.NoBorder;
            this.labelItem3.GlobalName = "lblSpaceAfterStatus";
            this.labelItem3.Name = "labelItem3";
            this.labelItem3.Tag = " ";
            this.labelItem3.Text = " ";
            // 
            // labelItem4
            // 
            this.labelItem4.BeginGroup = true;
            this.labelItem4.BorderType = DevComponents.DotNetBar.eBorderType.NoBorder;
            this.labelItem4.GlobalName = "lblSpaceBeforeEdit";
            this.labelItem4.Name = "labelItem4";
            this.labelItem4.Tag = " ";
            this.labelItem4.Text = " ";
            // 
            // btnMyAIEdit
            // 
            this.btnMyAIEdit.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMyAIEdit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnMyAIEdit.GlobalName = "Edit";
            this.btnMyAIEdit.Image = ((System.Drawing.Image)(resources.GetObject("btnMyAIEdit.Image")));
            this.btnMyAIEdit.Name = "btnMyAIEdit";
            this.btnMyAIEdit.Text = "Edit ";
            this.btnMyAIEdit.Click += new System.EventHandler(this.btnAIEdit_Click);
            // 
            // btnMyAIDelete
            // 
            this.btnMyAIDelete.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMyAIDelete.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnMyAIDelete.GlobalName = "Delete";
            this.btnMyAIDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnMyAIDelete.Image")));
            this.btnMyAIDelete.Name = "btnMyAIDelete";
            this.btnMyAIDelete.Text = "Delete ";
            this.btnMyAIDelete.Click += new System.EventHandler(this.btnAIDelete_Click);
            // 
            // labelItem5
            // 
            this.labelItem5.BorderType = DevComponents.DotNetBar.eBorderType.NoBorder;
            this.labelItem5.GlobalName = "lblSpaceAfterDelete";
            this.labelItem5.Name = "labelItem5";
            this.labelItem5.Tag = " ";
            this.labelItem5.Text = " ";
            // 
            // lblSpaceBeforeRequestUpdate
            // 
            this.lblSpaceBeforeRequestUpdate.BeginGroup = true;
            this.lblSpaceBeforeRequestUpdate.BorderType = DevComponents.DotNetBar.eBorderType.NoBorder;
            this.lblSpaceBeforeRequestUpdate.GlobalName = "lblSpaceBeforeRequestUpdate";
            this.lblSpaceBeforeRequestUpdate.Name = "lblSpaceBeforeRequestUpdate";
            this.lblSpaceBeforeRequestUpdate.Tag = " ";
            this.lblSpaceBeforeRequestUpdate.Text = " ";
            // 
            // btnMyAIRequestUpdate
            // 
            this.btnMyAIRequestUpdate.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMyAIRequestUpdate.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnMyAIRequestUpdate.GlobalName = "requestUpdate";
            this.btnMyAIRequestUpdate.Image = ((System.Drawing.Image)(resources.GetObject("btnMyAIRequestUpdate.Image")));
            this.btnMyAIRequestUpdate.Name = "btnMyAIRequestUpdate";
            this.btnMyAIRequestUpdate.Text = "Request Update";
            this.btnMyAIRequestUpdate.Click += new System.EventHandler(this.btnMyAIRequestUpdate_Click);
            // 
            // btnMyAIEmail
            // 
            this.btnMyAIEmail.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMyAIEmail.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnMyAIEmail.GlobalName = "Email";
            this.btnMyAIEmail.Image = ((System.Drawing.Image)(resources.GetObject("btnMyAIEmail.Image")));
            this.btnMyAIEmail.Name = "btnMyAIEmail";
            this.btnMyAIEmail.Text = "Email";
            this.btnMyAIEmail.Click += new System.EventHandler(this.btnAIEmail_Click);
            // 
            // btnMyAIPrint
            // 
            this.btnMyAIPrint.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMyAIPrint.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.btnMyAIPrint.GlobalName = "Print";
            this.btnMyAIPrint.Image = ((System.Drawing.Image)(resources.GetObject("btnMyAIPrint.Image")));
            this.btnMyAIPrint.Name = "btnMyAIPrint";
            this.btnMyAIPrint.Text = "Print ";
            this.btnMyAIPrint.Click += new System.EventHandler(this.btnAIPrint_Click);
            // 
            // btnMyAIFiles
            // 
            this.btnMyAIFiles.BeginGroup = true;
            this.btnMyAIFiles.Image = ((System.Drawing.Image)(resources.GetObject("btnMyAIFiles.Image")));
            this.btnMyAIFiles.Name = "btnMyAIFiles";
            this.btnMyAIFiles.Click += new System.EventHandler(this.btnMyAIFiles_Click);
            // 
            // barTopDockSite
            // 
            this.barTopDockSite.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            this.barTopDockSite.DocumentDockContainer = new DevComponents.DotNetBar.DocumentDockContainer();
            this.barTopDockSite.Dock = System.Windows.Forms.DockStyle.Top;
            this.barTopDockSite.Location = new System.Drawing.Point(0, 100);
            this.barTopDockSite.Name = "barTopDockSite";
            this.barTopDockSite.Size = new System.Drawing.Size(584, 0);
            this.barTopDockSite.TabIndex = 7;
            this.barTopDockSite.TabStop = false;
            // 
            // superTooltip
            // 
            this.superTooltip.DefaultFont = new System.Drawing.Font("Tahoma", 8.25F);
            this.superTooltip.LicenseKey = "YOUR-DOTNETBAR-LICENSE-KEY";
            this.superTooltip.MinimumTooltipSize = new System.Drawing.Size(150, 50);
            // 
            // comboItem3
            // 
            this.comboItem3.Text = "Open";
            // 
            // comboItem4
            // 
            this.comboItem4.Text = "Completed";
            // 
            // ActionItemPreview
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
            this.Name = "ActionItemPreview";
            this.Size = new System.Drawing.Size(584, 264);
            ((System.ComponentModel.ISupportInitialize)(this.axWebBrowser)).EndInit();
            this.dockSite3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.titleBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.titleBarWithAttachment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.allActionItemsToolbar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.myActionItemsToolBar)).EndInit();
            this.ResumeLayout(false);

        }

        #region Public Functions

        /// <summary>
        /// A second call reloads about:blank. Through NavigateComplete2, that load then redraws the
        /// active item.
        /// </summary>
        public void InitializeBrowserControl()
        {
            // With drop-target registration off, files dragged onto the preview do not start a
            // navigation.
            axWebBrowser.RegisterAsDropTarget = false;
            // This navigation creates the IHTMLDocument2 that SetBrowserHtml, PrintBrowserContents
            // and SendEmail write to or read from. BeforeNavigate2 lets about:blank through so
            // this load is not cancelled.
            axWebBrowser.Navigate("about:blank", ref missing, ref missing, ref missing, ref missing);
        }

        /// <summary>
        /// activeActionEntity is kept, so toolbar actions still work on the last item shown.
        /// </summary>
        public void CleanupBrowserData()
        {
            // Only the HTML is cleared. Toolbar visibility and the enabled state of the buttons
            // stay as they were.
            SetBrowserHtml("");
        }

        /// <summary>
        /// Read-only, so the shown item changes only through DisplayBrowserData.
        /// </summary>
        public ActionEntities ActiveActionEntity
        {
            get
            {
                return activeActionEntity;
            }
        }

        /// <summary>
        /// EditMeeting acts only when a handler is attached and an item is active. It loads a fresh
        /// copy of the meeting by ParentMeeting.MeetingId and opens that copy.
        /// </summary>
        public void ContextMenuItemClicked(ActionItemAction actionItemAction)
        {
            // Email, Print, RequestUpdate, Delete and Edit call the same private methods as the
            // toolbar buttons, so the menu and the toolbars behave alike. Any other
            // ActionItemAction value does nothing.
            switch (actionItemAction)
            {
                case ActionItemAction.Email:
                    SendEmail(false);
                    break;
                case ActionItemAction.Print:
                    PrintBrowserContents();
                    break;
                case ActionItemAction.RequestUpdate:
                    SendEmail(true);
                    break;
                case ActionItemAction.Delete:
                    DeleteActionItem();
                    break;
                case ActionItemAction.Edit:
                    EditActionItem();
                    break;
                case ActionItemAction.EditMeeting:
                    if ((OpenMeetingInConsole != null) && (activeActionEntity != null))
                    {
                        // The cursor is restored after the try block, so a DataManagerException
                        // from the fetch still ends with the default cursor.
                        Cursor.Current = Cursors.WaitCursor;
                        if ((activeActionEntity != null) && (activeActionEntity.ParentMeeting != null))
                        {
                            try
                            {
                                // This fetch uses ParentMeeting.MeetingId, while GetParentMeeting
                                // calls elsewhere use the entity's own MeetingId.
                                MeetingEntities meeting = DataManager.DataManager.GetDataManager().FetchMeeting(Convert.ToInt32(activeActionEntity.ParentMeeting.MeetingId));
                                OpenMeetingInConsole(meeting);
                            }
                            catch (DataManager.DataManagerException ex)
                            {
                                logger.Error("ContextMenuItemClicked: EditMeeting", ex);
                                MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_DALFail"), MessageBoxIcon.Error);
                            }
                        }
                        Cursor.Current = Cursors.Default;
                    }

                    break;
            }
        }

        /// <summary>
        /// Without an active item the HTML is returned unchanged. With one, the parent meeting must
        /// load, otherwise Organiser throws. #Sender and #MeetingOwner both receive the organiser.
        /// Attachments are numbered one per line. For example, "a.doc" and "b.xls" become "1.
        /// a.doc\n2. b.xls". With no attachments, a fixed sentence is used instead.
        /// </summary>
        public string SubstituteData(string html)
        {
            if (activeActionEntity != null)
            {
                MeetingEntities meetingObj = GetParentMeeting(Convert.ToInt32(activeActionEntity.MeetingId));

                html = html.Replace("#Sender", meetingObj.Organiser.ToString());
                html = html.Replace("#ActionItemSubject", activeActionEntity.Title.ToString());
                html = html.Replace("#ActionItemDueDate", activeActionEntity.DueDateTime.ToLongDateString());
                html = html.Replace("#MeetingOwner", meetingObj.Organiser.ToString());
                html = html.Replace("#MeetingSubject", meetingObj.Subject.ToString());
                // The start is written as the long date, then the AtText resource, then the short
                // time, separated by single spaces. Both parts use the current culture's formats.
                html = html.Replace("#MeetingStartDate", meetingObj.StartDateTime.ToLongDateString() + " " + Utils.GetApplicationResourceString("AtText") + " " + meetingObj.StartDateTime.ToShortTimeString());
                StringBuilder attachList = new StringBuilder();
                for (int i = 0; i < activeActionEntity.Attachments.Count; i++)
                {
                    if (i > 0) attachList.Append("\n");
                    attachList.Append(i + 1 + ". ");
                    // This is a direct cast, so an entry that is not a MeetingFiles throws
                    // InvalidCastException. ShowActionItemFilesContextMenu uses an as-cast
                    // instead.
                    MeetingFiles meetingFile = (MeetingFiles)activeActionEntity.Attachments[i];
                    attachList.Append(meetingFile.FileName);
                }
                // The builder is empty only with zero attachments, because every entry adds at
                // least its number prefix, such as "1. ".
                if (attachList.ToString() == string.Empty)
                    attachList.Append("No Associated files with this action item");
                html = html.Replace("#AssociatedFiles", attachList.ToString());
            }
            return html;
        }

        /// <summary>
        /// The toolbar shown and the status combo chosen follow the same pairing. The MyAI* types
        /// show allActionItemsToolbar and use cbAllAIStatusCombo. AllAIPastMonth shows
        /// myActionItemsToolBar and uses cbMyAIStatusCombo. cbAIStatusCombo_Click depends on this
        /// pairing, so change all three places together. Any other type leaves toolbar visibility
        /// as it was.
        /// </summary>
        public void DisplayBrowserData(ActionEntities actionEntities)
        {
            if (firstCall)
            {
                SetTooltips();
                firstCall = false;
            }
            // A null argument is stored and then throws on Type below, leaving this field null for
            // later actions.
            activeActionEntity = actionEntities;
            // Layout is suspended so that toggling both bars' visibility causes a single relayout
            // at ResumeLayout.
            this.SuspendLayout();
            switch (actionEntities.Type)
            {
                case ActionItemType.MyAIInProgress:
                case ActionItemType.MyAIOverdue:
                case ActionItemType.MyAIThisWeek:
                    allActionItemsToolbar.Visible = true;
                    myActionItemsToolBar.Visible = false;
                    break;
                case ActionItemType.AllAIPastMonth:
                    allActionItemsToolbar.Visible = false;
                    myActionItemsToolBar.Visible = true;
                    break;
            }
            this.ResumeLayout();
            meetingSubject = actionEntities.Title.ToString();
            ComboBoxItem set;
            if (activeActionEntity.Type == ActionItemType.AllAIPastMonth)
                set = cbMyAIStatusCombo;
            else
                set = cbAllAIStatusCombo;
            // Combo index 0 is "Open" and index 1 is "Completed", matching the order of the items
            // added in InitializeComponent. Any status other than Open selects index 1.
            if (activeActionEntity.Status == ActionItemStatus.Open)
            {
                // Setting SelectedIndex here does not save a status. The combos' handler is wired
                // to Click, not to a selection change, and it returns early when the index and the
                // stored status already agree.
                set.SelectedIndex = 0;
            }
            else
            {
                set.SelectedIndex = 1;
            }

            // The meeting may be null here if loading failed. It is passed to GetBrowserData as
            // is.
            MeetingEntities meeting = GetParentMeeting(Convert.ToInt32(actionEntities.MeetingId));
            string html = Common.GetBrowserData(actionEntities, meeting);
            SetBrowserHtml(html);
            // Edit and Delete are re-enabled first, and the in-progress check then disables them
            // again. That check never enables anything, so it must run after these lines.
            btnAllAIDelete.Enabled = true;
            btnMyAIDelete.Enabled = true;
            btnAllAIEdit.Enabled = true;
            btnMyAIEdit.Enabled = true;
            EnableAndDisableButtonsAsPerMeetingsInProgress();
        }

        /// <summary>
        /// Returns null after logging and showing an error when the data manager fails. Callers
        /// must handle null. Other exception types propagate.
        /// </summary>
        public MeetingEntities GetParentMeeting(int meetingId)
        {
            MeetingEntities parentMeeting = null;
            try
            {
                // Getting the data manager is inside the try, so a failure there is logged and
                // reported the same way as a failed fetch.
                DataManager.DataManager datamanager = DataManager.DataManager.GetDataManager();
                parentMeeting = datamanager.FetchMeeting(meetingId);
            }
            catch (DataManager.DataManagerException ex)
            {
                logger.Error("GetParentMeeting", ex);
                MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_DALFail"), MessageBoxIcon.Error);
            }

            return parentMeeting;
        }

        public void HideAllToolbar()
        {
            // Only the two action toolbars are hidden. The title bars, the current HTML and
            // activeActionEntity are left unchanged.
            allActionItemsToolbar.Visible = false;
            myActionItemsToolBar.Visible = false;
        }

        /// <summary>
        /// A null entity leaves both Files buttons in their current state. Otherwise they are
        /// enabled only when the item has at least one attachment.
        /// </summary>
        public void UpdateActionItemFilesButton(ActionEntities selectedActionEntity)
        {
            if (selectedActionEntity != null)
            {
                // Both buttons share one state even though only one toolbar is visible at a time,
                // so switching bars needs no extra update.
                bool enabled = selectedActionEntity.Attachments.Count > 0 ? true : false;
                this.btnAllAIFiles.Enabled = enabled;
                this.btnMyAIFiles.Enabled = enabled;
            }
        }

        /// <summary>
        /// Requires an active item, a parent form and a grandparent form, because the wait cursor
        /// is set on all three both here and in finally. ActionItemStatusChangedEvent is raised
        /// without a null check, so a handler must be attached.
        /// </summary>
        public void ChangeStatusOfActiveActionItem(ActionItemStatus status)
        {
            try
            {
                // Refresh repaints the control synchronously before the data calls occupy the UI
                // thread.
                this.Refresh();
                this.Cursor = Cursors.WaitCursor;
                this.ParentForm.Cursor = Cursors.WaitCursor;
                this.ParentForm.ParentForm.Cursor = Cursors.WaitCursor;
                Cursor.Current = Cursors.WaitCursor;
                DataManager.DataManager datamanager = DataManager.DataManager.GetDataManager();
                // The steps run in this order: the status is saved through the data manager first,
                // then the local entity and collections are updated, then listeners are notified,
                // and finally the meeting cache is refreshed for this meeting only.
                datamanager.SetActionItemStatus(Convert.ToInt32(activeActionEntity.ActionId), Convert.ToInt32(status), (ulong)activeActionEntity.MeetingId);
                datamanager.RaiseSaveMeetingEvent(Convert.ToUInt64(activeActionEntity.MeetingId));
                // CompletedDateTime is set to the current time in both directions, including a
                // change from Completed back to Open.
                activeActionEntity.CompletedDateTime = DateTime.Now; //to preserve sort order
                activeActionEntity.Status = status;
                // This overload takes the whole entity. DeleteActionItem uses the overload that
                // takes an id, a status and the reminder flag.
                DataManager.DataCollection.RefreshAllActionItems(activeActionEntity);
                this.ActionItemStatusChangedEvent(activeActionEntity.Type);
                this.axWebBrowser.Refresh();

                // Refresh the cache
                System.Collections.ArrayList meetingIdList = new System.Collections.ArrayList();
                // The cache entry is keyed by the meeting id as a string, with Source.AI and
                // DateTime.MinValue for both dates.
                meetingIdList.Add(new DataManager.ActionForId(DataManager.Source.AI, activeActionEntity.MeetingId.ToString(), string.Empty, DateTime.MinValue, DateTime.MinValue));
                DataManager.DataCollection.RefreshMeetingsCache(meetingIdList);
            }
            catch (DataManager.DataManagerException ex)
            {
                //Catching exception here as the changing will occur still if we get any exception, and no need to roll back the changes here as we are changing only one item
                logger.Error("cmbStatusAll_SelectedIndexChanged", ex);
                // When SetActionItemStatus itself throws, the entity and the collections stay
                // unchanged, because the local updates come after it.
                MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_DALFail"), MessageBoxIcon.Error);
            }
            finally
            {
                // All four cursors are reset in finally, so the wait cursor ends whether saving
                // succeeds or throws.
                this.Cursor = Cursors.Default;
                this.ParentForm.Cursor = Cursors.Default;
                this.ParentForm.ParentForm.Cursor = Cursors.Default;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Disables Edit and Delete on both toolbars while the item's meeting is in Break,
        /// Recording or TakingNotes mode. Entries with MeetingId 0 are skipped. With no active item
        /// or no in-progress list, the buttons keep their current state.
        /// </summary>
        public void EnableAndDisableButtonsAsPerMeetingsInProgress()
        {
            System.Collections.ArrayList inProgressMeetings = DataManager.DataCollection.GetInProgressMeetings();
            if (activeActionEntity == null)
                return;
            if (inProgressMeetings != null)
            {
                for (int i = 0; i < inProgressMeetings.Count; i++)
                {
                    DataManager.MeetingStateInfo meetingState = (DataManager.MeetingStateInfo)inProgressMeetings[i];
                    // Ids are compared as 64-bit values. A state with MeetingId 42 disables the
                    // buttons for an item whose MeetingId is 42, while an entry with 0 is skipped
                    // even when the item's own id is 0.
                    if (meetingState.MeetingId != 0 && Convert.ToInt64(meetingState.MeetingId) == activeActionEntity.MeetingId)
                    {
                        // Other modes leave the buttons as DisplayBrowserData set them. The loop
                        // keeps scanning after a match, and a further match only repeats the same
                        // disabling.
                        switch (meetingState.MeetingMode)
                        {
                            case enumMeetingRoomMode.enumMeetingRoomMode_Break:
                            case enumMeetingRoomMode.enumMeetingRoomMode_Recording:
                            case enumMeetingRoomMode.enumMeetingRoomMode_TakingNotes:
                                btnAllAIDelete.Enabled = false;
                                btnMyAIDelete.Enabled = false;
                                btnAllAIEdit.Enabled = false;
                                btnMyAIEdit.Enabled = false;
                                break;
                        }
                    }
                }
            }
        }
        #endregion

        #region private functions
        private void PrintBrowserContents()
        {
            logger.Debug("Inside PrintBrowserContents");
            // Prints the document already in the browser. Nothing is rebuilt from
            // activeActionEntity, and a null document makes execCommand throw.
            IHTMLDocument2 doc = this.axWebBrowser.Document as IHTMLDocument2;
            // Passing true shows the print dialog instead of printing straight away.
            doc.execCommand("Print", true, 0);
            logger.Debug("Outside PrintBrowserContents");
        }

        /// <summary>
        /// Runs in this order: the desktop mail client must be running, then the mail item is
        /// created, then the body is taken from the rendered document. Each failure before the body
        /// is assigned shows an error and returns without opening a mail window.
        /// </summary>
        private void SendEmail(bool isRequestUpdate)
        {
            // This return happens before the cursor is changed, so this path needs no cursor
            // reset.
            if (!General.EnsureRunningPIM())
                return;

            Cursor.Current = Cursors.WaitCursor;

            IPIMAdapter pimAdapter = null;
            IPIMMailItem mailItem = null;
            try
            {
                //Get the PIM Adapter
                PIMManager.PIMManager pimManager = PIMManager.PIMManager.Instance;
                pimAdapter = pimManager.GetAdapter();
                mailItem = pimAdapter.GetMailItemObject();
            }
            catch (PIMAdapterException pimEx)
            {
                logger.Error("SendMail in Action Item", pimEx);
                MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_PIMFail"), MessageBoxIcon.Error);
                return;
            }

            //get browser html string and send email
            IHTMLDocument2 doc = this.axWebBrowser.Document as IHTMLDocument2;
            // Only the body's inner markup is copied, so head styles and the body tag itself stay
            // out of the mail. Every replacement below works on this string.
            string browserHtml = doc.body.innerHTML;
            DataManager.DataManager datamanager = null;
            try
            {
                datamanager = DataManager.DataManager.GetDataManager();
            }
            catch (DataManager.DataManagerException ex)
            {
                logger.Error("SendEmail: GetCurrentUser", ex);
                MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_DALFail"), MessageBoxIcon.Error);
                return;
            }

            // A request update is addressed to the item's owner. Its body is prefixed with a
            // header in which #Sender becomes the current user's name. With no active item, the
            // request has no recipient, no subject and no header.
            if (isRequestUpdate)
            {
                if (activeActionEntity != null)
                {
                    // Owner goes straight into To, and Title is placed before the
                    // RequestUpdateSuffix resource.
                    mailItem.To = activeActionEntity.Owner.ToString();
                    mailItem.Subject = activeActionEntity.Title.ToString() + Utils.GetApplicationResourceString("RequestUpdateSuffix");
                    string senderText = Utils.GetApplicationResourceString("RequestUpdateHeader");
                    try
                    {
                        string senderName = datamanager.GetCurrentUserName();
                        // Only #Sender is replaced in the header. Any other marker in that
                        // resource passes through unchanged.
                        senderText = senderText.Replace("#Sender", senderName);
                    }
                    catch (DataManager.DataManagerException ex)
                    {
                        logger.Error("SendEmail: GetCurrentUser", ex);
                        MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_DALFail"), MessageBoxIcon.Error);
                        // A failed name lookup abandons the whole mail. The footer lookup further
                        // down substitutes a fallback instead.
                        return;

                    }
                    // The header goes before the body. The logo added below goes before both,
                    // giving logo, header, body.
                    browserHtml = senderText + browserHtml;

                }
            }
            else
            {
                // meetingSubject holds the action item title set in DisplayBrowserData, not the
                // meeting's subject.
                mailItem.Subject = Utils.GetApplicationResourceString("ActionItemEmailSubject") + meetingSubject;
            }

            // Convert.ToBoolean accepts "true" or "false" in any case, with surrounding spaces
            // allowed. Any other stored text throws FormatException.
            if (Convert.ToBoolean(Preferences.GetValue("EmailOutputDashboardChecked", "true")))
            {
                string outputTag = Utils.GetApplicationResourceString("Dashbord_Email_Logo_Html");
                // {IMAGE_SOURCE} becomes the EmailOutputLogo preference, or the given default when
                // that preference has no value.
                outputTag = outputTag.Replace("{IMAGE_SOURCE}", Preferences.GetValue("EmailOutputLogo", "http://www.product.example/images/go/output/output_logo.jpg"));

                if (Convert.ToBoolean(Preferences.GetValue("EmailOutputLinkChecked", "true")))
                {
                    // ANCHOR_BEGIN and ANCHOR_END either wrap the logo in a link from preferences
                    // or are removed, so neither marker reaches the mail.
                    outputTag = outputTag.Replace("ANCHOR_BEGIN", "<a href = '" + Preferences.GetValue("EmailOutputLink", "http://www.product.example/go/output.aspx") + "'>");
                    outputTag = outputTag.Replace("ANCHOR_END", "</a>");
                }
                else
                {
                    outputTag = outputTag.Replace("ANCHOR_BEGIN", "");
                    outputTag = outputTag.Replace("ANCHOR_END", "");
                }
                // Prepending puts the logo at the front. For a plain email, the three line breaks
                // added later end up before the logo.
                browserHtml = outputTag + browserHtml;
            }

            string status = string.Empty;

            if (activeActionEntity != null)
            {
                // Open selects OpenStatusMsg. Every other status, including Deleted, selects
                // CompletedStatusMsg.
                status = activeActionEntity.Status == ActionItemStatus.Open ? Utils.GetApplicationResourceString("OpenStatusMsg") : Utils.GetApplicationResourceString("CompletedStatusMsg");
                // Every empty SPAN pair in the copied body receives the formatted status text.
                browserHtml = browserHtml.Replace("<SPAN></SPAN>", string.Format(Utils.GetApplicationResourceString("ActionItemStatusReplacement"), status));
            }

            // These are exact, case-sensitive matches on the serialized body markup. Styles
            // written differently are left unchanged.
            browserHtml = browserHtml.Replace("FONT-SIZE: 8pt", "FONT-SIZE: 10pt");
            browserHtml = browserHtml.Replace("COLOR: #5874a3;", "COLOR: #FFFFFF;");
            browserHtml = browserHtml.Replace("BACKGROUND-COLOR: #e8ecf7", "BACKGROUND-COLOR: #336699");
            if (!isRequestUpdate)
            {
                // Only plain emails get three leading line breaks, which leave blank space above
                // the copied content.
                browserHtml = "<BR><BR><BR>" + browserHtml;
            }

            // resultHtmlString starts as the finished body, and the footer is appended after it.
            string resultHtmlString = browserHtml;
            string key = string.Empty;

            // The key is opened read-only for the current user. A missing key leaves key empty,
            // which is treated as true below.
            RegistryKey rk = Microsoft.Win32.Registry.CurrentUser.OpenSubKey("SOFTWARE\\OblaVan\\RentaDor", false);

            if (rk != null)
            {
                // When the key exists but has no EmailFooter value, the value defaults to "True".
                key = rk.GetValue("EmailFooter", "True").ToString();
            }

            // A missing key, an empty value, or anything other than true or false in any case
            // means TRUE. For example, "False" disables the footer, while "yes" or an absent value
            // keeps it.
            key = (key == null || key == string.Empty) ? "true" : key;
            key = key.ToUpper();

            if (key != "TRUE" && key != "FALSE")
                key = "TRUE";

            if (key == "TRUE")
            {
                //Email footer setting exists -- fetch footer
                if (LicensingInfo.IsTrial)
                    resultHtmlString += Utils.GetApplicationResourceString("DashboardEmailFooter_Trial");
                else
                    resultHtmlString += Utils.GetApplicationResourceString("DashboardEmailFooter");

                try
                {
                    // If the email lookup fails, the error is shown but the mail is still built,
                    // with "owner" in place of the address.
                    resultHtmlString = resultHtmlString.Replace("{CURRENT_USER#PIM}", datamanager.GetCurrentUserEmail());
                }
                catch (DataManager.DataManagerException ex)
                {
                    logger.Error("SendEmail: GetCurrentUser", ex);
                    MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_DALFail"), MessageBoxIcon.Error);
                    resultHtmlString = resultHtmlString.Replace("{CURRENT_USER#PIM}", "owner");
                }

            }

            // Low importance is set for both plain and request-update mails.
            mailItem.Importance = Importance.LOW_IMPORTANCE;

            // Scripts are executing in PIM window
            // remove the java Script before executing this email.
            resultHtmlString = Common.RemoveJavaScript(resultHtmlString);

            // HTMLBody is assigned after script removal, so it carries every change made above.
            mailItem.HTMLBody = resultHtmlString;
            pimAdapter.DisplayNewMailWindow(this, mailItem);
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// The static event is raised without a null check, so an edit handler must be attached.
        /// </summary>
        private void EditActionItem()
        {
            EditActionItemEvent(activeActionEntity);
        }

        /// <summary>
        /// The confirmation defaults to No. Only an exact "No" result cancels, so any other return
        /// value goes on to delete. DoEvents lets the area under the closed dialog repaint before
        /// the wait cursor is shown.
        /// </summary>
        private void DeleteActionItem()
        {
            try
            {
                string result = MessageBoxExManager.ShowMessageBox(this, Utils.GetApplicationResourceString("message_AIDeleteConfirmation"), Utils.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxExButtons.No);
                Application.DoEvents();
                if (result == "No")
                {
                    this.Refresh();
                    return;
                }
                this.Refresh();
                this.Cursor = Cursors.WaitCursor;
                this.ParentForm.Cursor = Cursors.WaitCursor;
                this.ParentForm.ParentForm.Cursor = Cursors.WaitCursor;
                Cursor.Current = Cursors.WaitCursor;
                DataManager.DataManager datamanager = DataManager.DataManager.GetDataManager();
                // ActionId is converted to unsigned 32-bit here but to signed 32-bit for status
                // changes. A negative id makes ToUInt32 throw OverflowException, which is not
                // caught here, although finally still resets the cursors.
                datamanager.DeleteActionItemsData(Convert.ToUInt32(activeActionEntity.ActionId));
                datamanager.RaiseSaveMeetingEvent(Convert.ToUInt64(activeActionEntity.MeetingId));
                // Deleted items are marked in the collections with status Deleted and keep their
                // reminder flag, instead of being edited on the entity as a status change is.
                DataManager.DataCollection.RefreshAllActionItems(Convert.ToInt32(activeActionEntity.ActionId), ActionItemStatus.Deleted, activeActionEntity.IsReminderActive);
                // Listeners get the deleted item's Type, which the deletion does not change.
                this.ActionItemStatusChangedEvent(activeActionEntity.Type);
                this.axWebBrowser.Refresh();

                // Refresh the cache
                System.Collections.ArrayList meetingIdList = new System.Collections.ArrayList();
                meetingIdList.Add(new DataManager.ActionForId(DataManager.Source.AI, activeActionEntity.MeetingId.ToString(), string.Empty, DateTime.MinValue, DateTime.MinValue));
                // activeActionEntity still refers to the deleted item until another item is
                // displayed.
                DataManager.DataCollection.RefreshMeetingsCache(meetingIdList);
            }
            catch (DataManager.DataManagerException ex)
            {
                logger.Error("DeleteActionItem", ex);
                MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_DALFail"), MessageBoxIcon.Error);
            }
            finally
            {
                this.Cursor = Cursors.Default;
                this.ParentForm.Cursor = Cursors.Default;
                this.ParentForm.ParentForm.Cursor = Cursors.Default;
                Cursor.Current = Cursors.Default;
            }
        }      
        #endregion

        #region Event handlers for child controls

        /// <summary>
        /// Each toolbar button pair shares one handler here, so both bars behave the same. Only the
        /// Files buttons have a separate handler per bar.
        /// </summary>
        private void btnAIEdit_Click(object sender, EventArgs e)
        {
            EditActionItem();
        }

        private void btnAIDelete_Click(object sender, EventArgs e)
        {
            DeleteActionItem();
        }

        private void btnAIEmail_Click(object sender, EventArgs e)
        {
            SendEmail(false);
        }

        private void btnAIPrint_Click(object sender, EventArgs e)
        {
            PrintBrowserContents();
        }

        private void btnMyAIRequestUpdate_Click(object sender, EventArgs e)
        {
            SendEmail(true);
        }

        /// <summary>
        /// Uses the same combo that DisplayBrowserData filled for this item type. The click is
        /// ignored when nothing is selected or the selection already matches the stored status.
        /// Otherwise index 0 sets Open and any other index sets Completed.
        /// </summary>
        private void cbAIStatusCombo_Click(object sender, EventArgs e)
        {
            ComboBoxItem cbItem;
            if (activeActionEntity.Type == ActionItemType.AllAIPastMonth)
                cbItem = cbMyAIStatusCombo;
            else
                cbItem = cbAllAIStatusCombo;
            
            if (cbItem.SelectedIndex != -1)
            {
                // For example, an Open item with index 1 selected goes on to
                // ChangeStatusOfActiveActionItem(Completed). A Deleted item matches neither early
                // return, so either index leads to a status change.
                if (activeActionEntity.Status == ActionItemStatus.Open && cbItem.SelectedIndex == 0)
                {
                    return;
                }
                else if (activeActionEntity.Status == ActionItemStatus.Completed && cbItem.SelectedIndex == 1)
                {
                    return;
                }
                else
                {
                    if (cbItem.SelectedIndex == 0)
                        ChangeStatusOfActiveActionItem(ActionItemStatus.Open);
                    else
                        ChangeStatusOfActiveActionItem(ActionItemStatus.Completed);
                }
            }
        }

        /// <summary>
        /// The menu's x position is the toolbar's X plus the widths of every item before the
        /// clicked button, plus 10. The y position is the toolbar's Y plus the button height. For
        /// example, a toolbar at (0, 48), items before the button totalling 400 px, and a button 22
        /// px high give (410, 70). If the sender is not on this toolbar, indexing throws, the
        /// exception is swallowed, and the menu opens at (0, 0).
        /// </summary>
        private void btnAllAIFiles_Click(object sender, EventArgs e)
        {
            Point contextMenuPoint = new Point();
            try
            {
                int xPointForContextMenu, yPointForContextMenu;
                xPointForContextMenu = allActionItemsToolbar.Location.X;
                // Y is the toolbar's top plus the Files button height, which places the menu just
                // below the button when the button is as tall as the bar.
                yPointForContextMenu = allActionItemsToolbar.Location.Y + btnAllAIFiles.Size.Height;
                //check if multiple items exist on the bar
                if (allActionItemsToolbar.Items.Count > 0 && sender is ButtonItem)
                {
                    int i = 0;
                    // The loop compares items by reference and stops at the clicked button, so
                    // widths are summed from the first item up to, but not including, that button.
                    while (allActionItemsToolbar.Items[i] != (sender as ButtonItem))
                    {
                        xPointForContextMenu = xPointForContextMenu + allActionItemsToolbar.Items[i++].Size.Width;
                    }
                    xPointForContextMenu = xPointForContextMenu + 10; //Setting the location of files button with respect to toolbar is giving an overlap, therefore fix it
                }

                contextMenuPoint = new Point(xPointForContextMenu, yPointForContextMenu);
            }
            catch { /* Would have like to log the exception here but have only the Toolbar.Location.<X/Y>, logging is not useful here */ }

            // The point is in this control's coordinates, because the menu is shown with this
            // control as its owner.
            ShowActionItemFilesContextMenu(contextMenuPoint);
        }

        /// <summary>
        /// This follows the same positioning rule as btnAllAIFiles_Click, for myActionItemsToolBar,
        /// but with an offset of 7 instead of 10.
        /// </summary>
        private void btnMyAIFiles_Click(object sender, EventArgs e)
        {
            Point contextMenuPoint = new Point();
            try
            {
                int xPointForContextMenu, yPointForContextMenu;
                xPointForContextMenu = myActionItemsToolBar.Location.X;
                // Y uses this bar's own Files button height, matching the rule of the other
                // toolbar.
                yPointForContextMenu = myActionItemsToolBar.Location.Y + btnMyAIFiles.Size.Height;
                //check if multiple items exist on the bar
                if (allActionItemsToolbar.Items.Count > 0 && sender is ButtonItem)
                {
                    int i = 0;
                    while (myActionItemsToolBar.Items[i] != (sender as ButtonItem))
                    {
                        xPointForContextMenu = xPointForContextMenu + myActionItemsToolBar.Items[i++].Size.Width;
                    }
                    xPointForContextMenu = xPointForContextMenu + 7; //Setting the location of files button with respect to toolbar is giving an overlap, therefore fix it
                }

                contextMenuPoint = new Point(xPointForContextMenu, yPointForContextMenu);
            }
            catch { /* Would have like to log the exception here but have only the Toolbar.Location.<X/Y>, logging is not useful here */ }

            ShowActionItemFilesContextMenu(contextMenuPoint);
        }

        /// <summary>
        /// Tag is null when the entry was not built from a MeetingFiles object. OpenFile then
        /// receives null.
        /// </summary>
        private void menuItem_Click(object sender, EventArgs e)
        {
            if (sender is ToolStripItem)
            {
                ToolStripItem tsItem = sender as ToolStripItem;
                // The Tag set while the menu was built identifies which attachment the user chose.
                Common.OpenFile(tsItem.Tag as MeetingFiles);
            }
        }

        #endregion Event handlers for child controls
    }
}
