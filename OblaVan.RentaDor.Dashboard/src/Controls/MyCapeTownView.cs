/*
 * Shows a browser page with meeting and action item tables and turns clicks on its links into
 * dashboard events. DisplayBrowserData loads and sorts both lists, builds table rows whose links
 * carry a letter and a list position, fills the placeholders of an HTML template resource and
 * writes the result into the blank document the constructor opened. BeforeNavigate2 cancels every
 * navigation and decodes the letter and position against the same two lists. The lists and the
 * page must therefore stay in step, since a link only holds an index into them.
 */
using System;
using System.Collections;
using System.Text;
using System.Windows.Forms;
using mshtml;
using CoreObjects.C3.Services;
using CoreObjects.C3.Utils;
using OblaVan.RentaDor.Common;
using OblaVan.RentaDor.DataManager;

namespace OblaVan.RentaDor.Dashboard.Controls
{
	/// <summary>
	/// The "RentaDor Today" view: the meetings from today on (DataCollection.GetMyRentaDorCollection)
	/// and the user's open action items within the MyRentaDor range (preference MMSActionItemsRange).
	/// Its links select a meeting or an action item in the dashboard, or open a meeting in the
	/// meeting room through ActionItemPreview.OpenMeetingInConsole.
	/// </summary>
	public class MyCapeTownView : System.Windows.Forms.UserControl
	{
		private ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(MyCapeTownView));
		/// <summary>
		/// Passed by ref for each optional argument of the browser's Navigate call.
		/// </summary>
		object missing = System.Reflection.Missing.Value;
		private OblaVan.RentaDor.Components.CustomWebBrowser axWebBrowser;
		private DevComponents.DotNetBar.PanelEx panelEx;
		/// <summary>
		/// Link numbers in the page index into these lists, as filled by the last DisplayBrowserData.
		/// </summary>
		private ArrayList meetings = new ArrayList();
		private ArrayList actionItems = new ArrayList();

		public delegate void MeetingHyperlinkClicked(MeetingEntities meetingEntities);
		public event MeetingHyperlinkClicked MeetingHyperlinkClickedEvent;

		public delegate void ActionItemHyperlinkClicked(ActionEntities actionEntities, bool podType);
		public event ActionItemHyperlinkClicked ActionItemHyperlinkClickedEvent;

		public MyCapeTownView()
		{
			InitializeComponent();
			// Loading about:blank gives an HTML document that DisplayBrowserData can clear and
			// write into; the page's relative links such as M0 then reach BeforeNavigate2 prefixed
			// with about:blank, which it strips.
			axWebBrowser.Navigate("about:blank", ref missing, ref missing, ref missing, ref missing);
		}

		/// <summary>
		/// Reads the meetings and action items again and writes the page.
		/// </summary>
		public void DisplayBrowserData()
		{
			try
			{
				// If either load fails, the method returns after the error box, leaving the old
				// lists and page as they were.
				meetings = DataCollection.GetMyRentaDorCollection();
				actionItems = DataCollection.GetActionItems(ActionItemType.FutureActionItems, ViewType.MyRentaDorView);
			}
			catch (DataManagerException dataManagerExp)
			{
				logger.Error("DisplayBrowserData", dataManagerExp);
				OblaVan.RentaDor.Components.MessageBoxExManager.ShowMessage(this, Utils.GetApplicationResourceString("message_DALFail"), MessageBoxIcon.Error);
				return;
			}
			// A null result counts as no action items, so the Count checks below need no null
			// test.
			if (actionItems == null)
			{
				actionItems = new ArrayList();
			}
			// Sorting must come before building rows: row i links to position i, and the click
			// handler indexes these same sorted lists.
			meetings.Sort(new MeetingStartComparer());
			ActionEntities.SortActionItems(actionItems);

			StringBuilder meetingRows = new StringBuilder();
			for (int i = 0; i < meetings.Count; i++)
			{
				MeetingEntities meeting = meetings[i] as MeetingEntities;
				// Uses the same start rule as MeetingStartComparer, so the shown times follow the
				// sort order.
				DateTime start = meeting.IsConductedInMS ? meeting.StartDateTime : meeting.ScheduledStartDateTime;
				// The third meeting, for example, gets hrefs M2 and O2; subject and location are
				// HTML-encoded so markup in them cannot alter the table.
				meetingRows.AppendFormat("<tr><td>{0} {1}</td><td><a href=\"M{2}\">{3}</a></td><td>{4}</td><td><a href=\"O{2}\">{5}</a></td></tr>",
					start.ToShortDateString(), start.ToShortTimeString(), i, Encode(meeting.Subject), Encode(meeting.Location),
					Utils.GetApplicationResourceString("MyRentaDorOpenMeeting"));
			}
			StringBuilder actionItemRows = new StringBuilder();
			for (int i = 0; i < actionItems.Count; i++)
			{
				ActionEntities actionItem = actionItems[i] as ActionEntities;
				// An action item without a parent meeting shows the NotApplicableString text in
				// its meeting column.
				string meetingSubject = actionItem.ParentMeeting != null ? actionItem.ParentMeeting.Subject : Utils.GetApplicationResourceString("NotApplicableString");
				actionItemRows.AppendFormat("<tr><td>{0}</td><td><a href=\"A{1}\">{2}</a></td><td>{3}</td></tr>",
					actionItem.DueDateTime.ToShortDateString(), i, Encode(actionItem.Title), Encode(meetingSubject));
			}

			string contents = Utils.GetApplicationResourceString("MyRentaDor.html");
			contents = contents.Replace("{#%TODAY%#}", DateTime.Today.ToLongDateString());
			// An empty list gets a single row holding NoneString instead of an empty table.
			contents = contents.Replace("{#%MEETINGS%#}", meetings.Count > 0 ? meetingRows.ToString() : "<tr><td>" + Utils.GetApplicationResourceString("NoneString") + "</td></tr>");
			contents = contents.Replace("{#%ACTION_ITEMS_RANGE%#}", DataCollection.myRentaDorActionItemsLimit.ToString());
			contents = contents.Replace("{#%ACTION_ITEMS%#}", actionItems.Count > 0 ? actionItemRows.ToString() : "<tr><td>" + Utils.GetApplicationResourceString("NoneString") + "</td></tr>");

			IHTMLDocument2 htmlDoc = (IHTMLDocument2)axWebBrowser.Document;
			// clear, writeln and close replace the whole document; close ends the write so that
			// the page is rendered.
			htmlDoc.clear();
			htmlDoc.writeln("<html><head><style>" + Utils.GetApplicationResourceString("bottom_pane.css") + "</style></head><body>" + contents + "</body></html>");
			htmlDoc.close();
		}

		private static string Encode(string text)
		{
			// null becomes an empty string before encoding.
			return System.Net.WebUtility.HtmlEncode(text == null ? string.Empty : text);
		}

		/// <summary>
		/// M&lt;n&gt; selects meeting n in the dashboard, O&lt;n&gt; opens it in the meeting room,
		/// A&lt;n&gt; selects action item n, P (Pending Actions) the open action items. Other
		/// addresses open in the outside browser. The page itself never navigates away.
		/// </summary>
		private void axWebBrowser_BeforeNavigate2(object sender, AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2Event e)
		{
			string urlString = e.uRL.ToString();
			// Only plain about:blank, the page itself, may load; every other navigation is
			// cancelled below.
			if (urlString == "about:blank")
			{
				return;
			}
			e.cancel = true;
			if (urlString.StartsWith("about:blank"))
			{
				string link = urlString.Substring("about:blank".Length);
				// "about:blankM12" gives link "M12" and index 12; a single letter such as "P"
				// gives -1, which only the P case receives.
				int index = link.Length > 1 ? Convert.ToInt32(link.Substring(1)) : -1;
				// Any other letter falls through, so the click does nothing.
				switch (link[0])
				{
					case 'M':
						if (MeetingHyperlinkClickedEvent != null)
							MeetingHyperlinkClickedEvent(meetings[index] as MeetingEntities);
						break;
					case 'O':
						// Goes through ActionItemPreview's static raiser, so no subscriber check
						// is made here.
						ActionItemPreview.RaiseOpenMeetingInConsole(meetings[index] as MeetingEntities);
						break;
					case 'A':
						if (ActionItemHyperlinkClickedEvent != null)
							ActionItemHyperlinkClickedEvent(actionItems[index] as ActionEntities, true);
						break;
					case 'P':
						if (ActionItemHyperlinkClickedEvent != null)
							ActionItemHyperlinkClickedEvent(null, true);
						break;
				}
			}
			else if (urlString.ToUpper().Contains("MAILTO:") == false)
			{
				// Other addresses go to Common.InvokeExplorer, except mailto links, which are
				// cancelled and dropped.
				Common.InvokeExplorer(urlString);
			}
		}

		/// <summary>
		/// Orders meetings by the start the lists show: the actual start of a meeting held here,
		/// else the scheduled one.
		/// </summary>
		private class MeetingStartComparer : IComparer
		{
			/// <summary>
			/// Both arguments must be MeetingEntities; equal starts compare as 0, and since
			/// ArrayList.Sort is not stable, such meetings may change places between refreshes.
			/// </summary>
			public int Compare(object x, object y)
			{
				MeetingEntities a = (MeetingEntities)x;
				MeetingEntities b = (MeetingEntities)y;
				DateTime startA = a.IsConductedInMS ? a.StartDateTime : a.ScheduledStartDateTime;
				DateTime startB = b.IsConductedInMS ? b.StartDateTime : b.ScheduledStartDateTime;
				return startA.CompareTo(startB);
			}
		}

		private void InitializeComponent()
		{
			this.axWebBrowser = new OblaVan.RentaDor.Components.CustomWebBrowser();
			this.panelEx = new DevComponents.DotNetBar.PanelEx();
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowser)).BeginInit();
			this.SuspendLayout();
			// 
			// axWebBrowser
			// 
			this.axWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.axWebBrowser.Location = new System.Drawing.Point(0, 24);
			this.axWebBrowser.Size = new System.Drawing.Size(584, 480);
			this.axWebBrowser.TabIndex = 1;
			this.axWebBrowser.RegisterAsDropTarget = false;
			this.axWebBrowser.BeforeNavigate2 += new AxSHDocVw.DWebBrowserEvents2_BeforeNavigate2EventHandler(this.axWebBrowser_BeforeNavigate2);
			// 
			// panelEx
			// 
			this.panelEx.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelEx.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.panelEx.Location = new System.Drawing.Point(0, 0);
			this.panelEx.Name = "panelEx";
			this.panelEx.Size = new System.Drawing.Size(584, 24);
			this.panelEx.Style.BackColor1.Color = System.Drawing.Color.FromArgb(((System.Byte)(182)), ((System.Byte)(213)), ((System.Byte)(252)));
			this.panelEx.Style.BackColor2.Color = System.Drawing.Color.FromArgb(((System.Byte)(42)), ((System.Byte)(103)), ((System.Byte)(178)));
			this.panelEx.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
			this.panelEx.Style.ForeColor.Color = System.Drawing.SystemColors.ActiveCaptionText;
			this.panelEx.Style.GradientAngle = 90;
			this.panelEx.TabIndex = 0;
			this.panelEx.Text = "RentaDor Today";
			// 
			// MyCapeTownView
			// 
			this.Controls.Add(this.axWebBrowser);
			this.Controls.Add(this.panelEx);
			this.Name = "MyCapeTownView";
			this.Size = new System.Drawing.Size(584, 504);
			this.Dock = System.Windows.Forms.DockStyle.Fill;
			((System.ComponentModel.ISupportInitialize)(this.axWebBrowser)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
