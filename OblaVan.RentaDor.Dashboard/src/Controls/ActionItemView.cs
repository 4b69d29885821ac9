/*
 * Shows an action item list above a preview pane, with a splitter between them, and passes the
 * list's events on to the preview. Selecting an item makes the preview show its page and update
 * its files button. Context menu picks and status changes are forwarded to the preview's matching
 * methods.
 */
#region System Using Directives
using System;
using System.ComponentModel; 
using System.Drawing; 
using System.Windows.Forms;
#endregion
#region 3rd Party Using Directives
using DevComponents.DotNetBar;
#endregion
#region Project Using Directives
using OblaVan.RentaDor.Common;
#endregion

namespace OblaVan.RentaDor.Dashboard.Controls
{
	/// <summary>
	/// Summary description for ActionItemView.
	/// </summary>
	public class ActionItemView : System.Windows.Forms.UserControl
	{
		#region Internal Member Variable 
		private OblaVan.RentaDor.Common.ActionItemType actionItemsViewType;
		private DevComponents.DotNetBar.ExpandableSplitter expandableSplitter;
		#endregion

		private System.ComponentModel.Container components = null;

		public ActionItemList actionItemList = null;
		public ActionItemPreview actionItemPreview = null;

		/// <summary>
		/// Constructor
		/// </summary>
		public ActionItemView(OblaVan.RentaDor.Common.ActionItemType actionItemType)
		{
			// Both child controls must exist before InitializeComponent, which sets their docking
			// and size and subscribes to the list's events; the list height is half the first
			// screen's working area minus 50, so 1040 gives 470.
			actionItemList = new ActionItemList(actionItemType);
			actionItemPreview = new ActionItemPreview();
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is disposed here; the child controls are in Controls and
			// are disposed through the base call.
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Get/set active action item view
		/// </summary>
		public OblaVan.RentaDor.Common.ActionItemType CurrentActionItemsViewType
		{
			get{return actionItemsViewType;}
			set{actionItemsViewType = value;}
		}

		/// <summary>
		/// This method is called on selection of the action item in the list
		/// </summary>
		private void ActionItemSelected(ActionEntities actionEntities)
		{
			// The preview first shows the selected item's page, then updates its files button for
			// the same item.
			actionItemPreview.DisplayBrowserData(actionEntities);
			actionItemPreview.UpdateActionItemFilesButton(actionEntities);
		}

		/// <summary>
		/// This method is called when on selection of the context menu item
		/// </summary>
		private void ContextMenuItemSelected(OblaVan.RentaDor.Common.ActionItemAction actionItemAction)
		{
			actionItemPreview.ContextMenuItemClicked(actionItemAction);
		}

		/// <summary>
		/// Change the status of the action item from open to done
		/// </summary>
		private void actionItemList_ChangeStatusOfActiveActionItem(OblaVan.RentaDor.Common.ActionItemStatus status)
		{
			actionItemPreview.ChangeStatusOfActiveActionItem(status);
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.expandableSplitter = new DevComponents.DotNetBar.ExpandableSplitter();
			this.SuspendLayout();
			// 
			// actionItemList
			// 
			this.actionItemList.Dock = System.Windows.Forms.DockStyle.Top;
			this.actionItemList.Location = new System.Drawing.Point(0, 0);
			this.actionItemList.Name = "actionItemList";
			this.actionItemList.Size = new System.Drawing.Size(608, System.Windows.Forms.Screen.AllScreens[0].WorkingArea.Height/2 - 50);
			this.actionItemList.TabIndex = 0;
			// 
			// expandableSplitter
			// 
			this.expandableSplitter.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(89)), ((System.Byte)(135)), ((System.Byte)(214)));
			this.expandableSplitter.BackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(176)), ((System.Byte)(203)), ((System.Byte)(246)));
			this.expandableSplitter.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.expandableSplitter.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.None;
			this.expandableSplitter.Dock = System.Windows.Forms.DockStyle.Top;
			this.expandableSplitter.Expandable = false;
			this.expandableSplitter.ExpandFillColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(45)), ((System.Byte)(150)));
			this.expandableSplitter.ExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.expandableSplitter.ExpandLineColor = System.Drawing.SystemColors.ControlText;
			this.expandableSplitter.ExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandableSplitter.GripDarkColor = System.Drawing.SystemColors.ControlText;
			this.expandableSplitter.GripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandableSplitter.GripLightColor = System.Drawing.Color.FromArgb(((System.Byte)(223)), ((System.Byte)(237)), ((System.Byte)(254)));
			this.expandableSplitter.GripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.expandableSplitter.HotBackColor = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(142)), ((System.Byte)(75)));
			this.expandableSplitter.HotBackColor2 = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(207)), ((System.Byte)(139)));
			this.expandableSplitter.HotBackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground2;
			this.expandableSplitter.HotBackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemPressedBackground;
			this.expandableSplitter.HotExpandFillColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(45)), ((System.Byte)(150)));
			this.expandableSplitter.HotExpandFillColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.expandableSplitter.HotExpandLineColor = System.Drawing.SystemColors.ControlText;
			this.expandableSplitter.HotExpandLineColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
			this.expandableSplitter.HotGripDarkColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(45)), ((System.Byte)(150)));
			this.expandableSplitter.HotGripDarkColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
			this.expandableSplitter.HotGripLightColor = System.Drawing.Color.FromArgb(((System.Byte)(223)), ((System.Byte)(237)), ((System.Byte)(254)));
			this.expandableSplitter.HotGripLightColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarBackground;
			this.expandableSplitter.Location = new System.Drawing.Point(0, 264);
			this.expandableSplitter.Name = "expandableSplitter";
			this.expandableSplitter.Size = new System.Drawing.Size(608, 6);
			this.expandableSplitter.TabIndex = 4;
			this.expandableSplitter.TabStop = false;
			// 
			// actionItemPreview
			// 
			this.actionItemPreview.Dock = System.Windows.Forms.DockStyle.Fill;
			this.actionItemPreview.Location = new System.Drawing.Point(0, 270);
			this.actionItemPreview.Name = "actionItemPreview";
			this.actionItemPreview.Size = new System.Drawing.Size(1000, 1000);
			this.actionItemPreview.TabIndex = 0;
			// 
			// ActionItemView
			// 
			this.Controls.Add(this.actionItemPreview);
			this.Controls.Add(this.expandableSplitter);
			this.Controls.Add(this.actionItemList);
			this.Name = "ActionItemView";
			this.Size = new System.Drawing.Size(608, 504);
			this.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ResumeLayout(false);

			//Events
			actionItemList.ActionItemSelected +=	   new ActionItemList.ListViewItemSelectedHandler(ActionItemSelected);
			actionItemList.ContextMenuItemSelected +=  new ActionItemList.ContextMenuItemSelectedHandler(ContextMenuItemSelected);			
			actionItemList.ChangeStatusOfActiveActionItem += new ActionItemList.ChangeStatusOfActiveActionItemHandler(actionItemList_ChangeStatusOfActiveActionItem);
		}
		#endregion
	}
}
