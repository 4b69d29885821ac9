// Stand-in for DevComponents.DotNetBar Bar, DockSite and DotNetBarManager. A Bar shows its items on a
// System.Windows.Forms ToolStrip (a MenuStrip when MenuBar is set) whose ButtonItems open their SubItems; a DockSite
// stacks its visible Bars by DockLine and sizes itself to them; the manager keeps the Bars its dock sites hold,
// docks added ones, hides removed ones and fires the items' shortcuts for the form the sites are on.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class Bar : Control, ISupportInitialize
    {
        private ToolStrip strip;
        private bool menuBar;

        public Bar()
        {
            Items = new SubItemsCollection(RefreshItems) { Owner = this };
            ColorScheme = new ColorScheme();
            Shown = true;
            CreateStrip();
        }

        public SubItemsCollection Items { get; private set; }
        public ColorScheme ColorScheme { get; private set; }
        public eDockSide DockSide { get; set; }
        public eDotNetBarStyle Style { get; set; }
        public bool CanCustomize { get; set; }
        public bool Stretch { get; set; }
        public int DockLine { get; set; }
        public int ItemSpacing { get; set; }
        public bool TabNavigation { get; set; }
        /// <summary>Whether the bar is meant to show (Visible also reads false while its form is hidden).</summary>
        internal bool Shown { get; private set; }

        public bool MenuBar
        {
            get { return menuBar; }
            set
            {
                if (menuBar == value)
                    return;
                menuBar = value;
                CreateStrip();
            }
        }

        internal Size PreferredBarSize
        {
            get { return strip.GetPreferredSize(Size.Empty); }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        internal void RefreshItems()
        {
            BaseItem.Fill(strip.Items, Items, menuBar, false);
            if (Parent != null)
                Parent.PerformLayout();
        }

        /// <summary>Fires the shortcut of one of the bar's visible items; true if one fired.</summary>
        internal bool ProcessShortcut(Keys keys, Control invoker)
        {
            foreach (BaseItem item in Items)
                if (item.Visible && item.ProcessShortcut(keys, invoker))
                    return true;
            return false;
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            strip.Font = Font;
            RefreshItems();
        }

        protected override void SetVisibleCore(bool value)
        {
            Shown = value;
            base.SetVisibleCore(value);
            if (Parent != null)
                Parent.PerformLayout();
        }

        private void CreateStrip()
        {
            if (strip != null)
            {
                strip.Items.Clear();
                Controls.Remove(strip);
            }
            strip = menuBar ? new MenuStrip() : new ToolStrip();
            strip.Dock = DockStyle.Fill;
            strip.GripStyle = ToolStripGripStyle.Hidden;
            strip.Font = Font;
            Controls.Add(strip);
            RefreshItems();
        }
    }

    public class DockSite : Control
    {
        public DocumentDockContainer DocumentDockContainer { get; set; }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            PerformLayout();
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            PerformLayout();
        }

        /// <summary>One line of bars per DockLine, top-down (left-right on a side site); a Stretch bar takes the room left on its line.</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            bool horizontal = Dock != DockStyle.Left && Dock != DockStyle.Right;
            int offset = 0;
            foreach (IGrouping<int, Bar> line in Controls.OfType<Bar>().Where(b => b.Shown).GroupBy(b => b.DockLine).OrderBy(g => g.Key))
            {
                Bar[] bars = line.ToArray();
                int position = 0, thickness = 0;
                for (int i = 0; i < bars.Length; i++)
                {
                    Size size = bars[i].PreferredBarSize;
                    if (horizontal)
                    {
                        int width = bars[i].Stretch ? Math.Max(size.Width, Width - position - bars.Skip(i + 1).Sum(b => b.PreferredBarSize.Width)) : size.Width;
                        bars[i].SetBounds(position, offset, width, size.Height);
                        position += width;
                        thickness = Math.Max(thickness, size.Height);
                    }
                    else
                    {
                        bars[i].SetBounds(offset, position, size.Width, size.Height);
                        position += size.Height;
                        thickness = Math.Max(thickness, size.Width);
                    }
                }
                offset += thickness;
            }
            if (horizontal && Height != offset)
                Height = offset;
            else if (!horizontal && Width != offset)
                Width = offset;
        }
    }

    public class BarsCollection
    {
        private readonly DotNetBarManager manager;
        internal readonly List<Bar> List = new List<Bar>();

        internal BarsCollection(DotNetBarManager manager)
        {
            this.manager = manager;
        }

        /// <summary>Docks the bar (on the top toolbar site when it has no place yet) and shows it.</summary>
        public void Add(Bar bar)
        {
            if (!List.Contains(bar))
                List.Add(bar);
            if (bar.Parent == null && manager.ToolbarTopDockSite != null)
                manager.ToolbarTopDockSite.Controls.Add(bar);
            bar.Visible = true;
            manager.OnBarDock(bar);
        }

        /// <summary>Takes the bar out of the manager and hides it; it stays on its dock site.</summary>
        public void Remove(Bar bar)
        {
            List.Remove(bar);
            bar.Visible = false;
        }

        public bool Contains(Bar bar)
        {
            return List.Contains(bar);
        }
    }

    public class DotNetBarManager : Component
    {
        private const int WM_KEYDOWN = 0x100, WM_SYSKEYDOWN = 0x104;
        private readonly List<DockSite> sites = new List<DockSite>();
        private readonly ShortcutFilter filter;
        private DockSite topDockSite, bottomDockSite, leftDockSite, rightDockSite;
        private DockSite toolbarTopDockSite, toolbarBottomDockSite, toolbarLeftDockSite, toolbarRightDockSite;
        private bool suspendLayout;

        public DotNetBarManager()
        {
            Bars = new BarsCollection(this);
            AutoDispatchShortcuts = new ShortcutsCollection(delegate { });
            filter = new ShortcutFilter(this);
            Application.AddMessageFilter(filter);
        }

        public DotNetBarManager(IContainer container) : this()
        {
            container.Add(this);
        }

        public event EventHandler BarDock;

        public BarsCollection Bars { get; private set; }
        /// <summary>Shortcuts that still reach the focused control after an item has handled them.</summary>
        public ShortcutsCollection AutoDispatchShortcuts { get; private set; }
        public string DefinitionName { get; set; }
        public string LicenseKey { get; set; }
        public Form ParentForm { get; set; }
        public eDotNetBarStyle Style { get; set; }

        public DockSite TopDockSite { get { return topDockSite; } set { topDockSite = Track(value); } }
        public DockSite BottomDockSite { get { return bottomDockSite; } set { bottomDockSite = Track(value); } }
        public DockSite LeftDockSite { get { return leftDockSite; } set { leftDockSite = Track(value); } }
        public DockSite RightDockSite { get { return rightDockSite; } set { rightDockSite = Track(value); } }
        public DockSite ToolbarTopDockSite { get { return toolbarTopDockSite; } set { toolbarTopDockSite = Track(value); } }
        public DockSite ToolbarBottomDockSite { get { return toolbarBottomDockSite; } set { toolbarBottomDockSite = Track(value); } }
        public DockSite ToolbarLeftDockSite { get { return toolbarLeftDockSite; } set { toolbarLeftDockSite = Track(value); } }
        public DockSite ToolbarRightDockSite { get { return toolbarRightDockSite; } set { toolbarRightDockSite = Track(value); } }

        /// <summary>True holds the dock sites' layout while bars are swapped; false lays them out again.</summary>
        public bool SuspendLayout
        {
            get { return suspendLayout; }
            set
            {
                if (suspendLayout == value)
                    return;
                suspendLayout = value;
                foreach (DockSite site in sites)
                {
                    if (value)
                        site.SuspendLayout();
                    else
                        site.ResumeLayout(true);
                }
            }
        }

        internal void OnBarDock(Bar bar)
        {
            if (BarDock != null)
                BarDock(bar, EventArgs.Empty);
        }

        protected override void Dispose(bool disposing)
        {
            Application.RemoveMessageFilter(filter);
            base.Dispose(disposing);
        }

        /// <summary>The bars a dock site holds, now or later, count as added to the manager.</summary>
        private DockSite Track(DockSite site)
        {
            if (site == null || sites.Contains(site))
                return site;
            sites.Add(site);
            foreach (Bar bar in site.Controls.OfType<Bar>())
                if (!Bars.List.Contains(bar))
                    Bars.List.Add(bar);
            site.ControlAdded += delegate(object sender, ControlEventArgs e)
            {
                Bar bar = e.Control as Bar;
                if (bar != null && !Bars.List.Contains(bar))
                    Bars.List.Add(bar);
            };
            return site;
        }

        /// <summary>
        /// A key pressed in the sites' form (or its MDI parent or active MDI child) fires the matching item's Click;
        /// the key is then swallowed unless it is one of the AutoDispatchShortcuts.
        /// </summary>
        private bool ProcessKey(ref Message m)
        {
            Control target = Control.FromChildHandle(m.HWnd);
            Form targetForm = target == null ? null : target.FindForm();
            if (targetForm == null)
                return false;
            bool active = sites.Any(site =>
            {
                Form siteForm = site.FindForm();
                return site.Visible && siteForm != null &&
                    (siteForm == targetForm || siteForm == targetForm.MdiParent || siteForm == targetForm.ActiveMdiChild);
            });
            if (!active)
                return false;
            Keys keys = ((Keys)(int)m.WParam.ToInt64() & Keys.KeyCode) | Control.ModifierKeys;
            foreach (Bar bar in Bars.List.ToArray())
            {
                if (bar.Shown && bar.ProcessShortcut(keys, targetForm))
                    return !AutoDispatchShortcuts.Contains((eShortcut)keys);
            }
            return false;
        }

        private class ShortcutFilter : IMessageFilter
        {
            private readonly DotNetBarManager manager;

            public ShortcutFilter(DotNetBarManager manager)
            {
                this.manager = manager;
            }

            public bool PreFilterMessage(ref Message m)
            {
                return (m.Msg == WM_KEYDOWN || m.Msg == WM_SYSKEYDOWN) && manager.ProcessKey(ref m);
            }
        }
    }
}
