/*
 * Adapts one ListView row to DotNetBar's tooltip provider, so callers can raise or hide a tooltip
 * on demand, placed over that row in screen coordinates.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows;
using System.Windows.Forms;

using DevComponents.DotNetBar;

namespace OblaVan.RentaDor.MeetingRoom
{
	public class SuperTooltipProvider : Component, ISuperTooltipInfoProvider
	{
		private ListViewItem listViewItem;

		public SuperTooltipProvider(ListViewItem listViewItem)
		{
			this.listViewItem = listViewItem;
		}

		public event EventHandler DisplayTooltip;
        public event EventHandler HideTooltip;

		public void Show()
		{
			// With no subscriber attached, Show does nothing.
			if (DisplayTooltip != null)
				DisplayTooltip(this, new EventArgs());
		}

		public void Hide()
		{
			if (HideTooltip != null)
				HideTooltip(this, new EventArgs());
		}

		public Rectangle ComponentRectangle
		{
			get
			{
				Rectangle dispRect = listViewItem.Bounds;
				// Bounds are relative to the ListView client area, so only the location is
				// converted to screen coordinates and the size stays the same.
				dispRect.Location = listViewItem.ListView.PointToScreen(dispRect.Location);
				return dispRect;
			}

		}
	}
}
