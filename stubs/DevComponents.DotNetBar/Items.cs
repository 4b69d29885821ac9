// Stand-in for the DevComponents.DotNetBar items (BaseItem, ButtonItem, LabelItem, ComboBoxItem, their
// collections) and DevComponents.Editors.ComboItem. Each item shows through a System.Windows.Forms ToolStripItem
// that its Bar, drop-down or explorer bar places; the item raises its own Click, MouseHover and PopupShowing
// with the item as the sender.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevComponents.DotNetBar
{
    public class BaseItem : Component
    {
        private string text;
        private bool enabled = true;
        private bool visible = true;
        private bool beginGroup;
        private Color foreColor;
        private Image image;
        private eItemAlignment itemAlignment;

        public BaseItem()
        {
            SubItems = new SubItemsCollection(RefreshSubItems);
        }

        /// <summary>The bar, item or explorer bar the item sits in.</summary>
        internal object Owner { get; set; }
        internal ToolStripItem StripItem { get; private set; }
        /// <summary>Where an explorer bar placed the item.</summary>
        internal Rectangle Bounds { get; set; }
        internal event EventHandler MouseLeave;

        public event EventHandler Click;
        public event EventHandler MouseHover;

        public string Name { get; set; }
        public string GlobalName { get; set; }
        public object Tag { get; set; }
        public bool CanCustomize { get; set; }
        public Cursor Cursor { get; set; }
        public SubItemsCollection SubItems { get; private set; }

        public string Text
        {
            get { return text; }
            set { text = value; if (StripItem != null) StripItem.Text = value; Changed(); }
        }

        public bool Enabled
        {
            get { return enabled; }
            set { enabled = value; if (StripItem != null) StripItem.Enabled = value; Changed(); }
        }

        public bool Visible
        {
            get { return visible; }
            set { visible = value; OwnerChanged(); }
        }

        public bool BeginGroup
        {
            get { return beginGroup; }
            set { beginGroup = value; OwnerChanged(); }
        }

        public Color ForeColor
        {
            get { return foreColor; }
            set { foreColor = value; if (StripItem != null && !value.IsEmpty) StripItem.ForeColor = value; Changed(); }
        }

        public Image Image
        {
            get { return image; }
            set { image = value; if (StripItem != null) StripItem.Image = value; OwnerChanged(); }
        }

        public eItemAlignment ItemAlignment
        {
            get { return itemAlignment; }
            set { itemAlignment = value; if (StripItem != null) StripItem.Alignment = value == eItemAlignment.Far ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left; }
        }

        /// <summary>The item's size as laid out on its bar, drop-down or explorer bar.</summary>
        public Size Size
        {
            get { return StripItem != null && StripItem.Owner != null ? StripItem.Size : Bounds.Size; }
        }

        internal void Attach(ToolStripItem stripItem, bool clicks)
        {
            StripItem = stripItem;
            stripItem.Tag = this;
            if (clicks)
                stripItem.Click += delegate { RaiseClick(); };
            stripItem.MouseHover += delegate { RaiseMouseHover(); };
            stripItem.MouseLeave += delegate { RaiseMouseLeave(); };
        }

        internal void RaiseClick()
        {
            if (Click != null)
                Click(this, EventArgs.Empty);
        }

        internal void RaiseMouseHover()
        {
            if (MouseHover != null)
                MouseHover(this, EventArgs.Empty);
        }

        internal void RaiseMouseLeave()
        {
            if (MouseLeave != null)
                MouseLeave(this, EventArgs.Empty);
        }

        /// <summary>Fires the item's Click (through invoker, once the message filter has returned) when one of its shortcuts is pressed; true if it did.</summary>
        internal virtual bool ProcessShortcut(Keys keys, Control invoker)
        {
            foreach (BaseItem item in SubItems)
                if (item.Visible && item.ProcessShortcut(keys, invoker))
                    return true;
            return false;
        }

        internal virtual void RefreshSubItems()
        {
            OwnerChanged();
        }

        /// <summary>Lets the owner lay the items out again (separators, hidden items, sizes).</summary>
        internal void OwnerChanged()
        {
            Bar bar = Owner as Bar;
            BaseItem parent = Owner as BaseItem;
            if (bar != null)
                bar.RefreshItems();
            else if (parent != null)
                parent.RefreshSubItems();
            else
                Changed();
        }

        /// <summary>Repaints an item that an explorer bar draws itself.</summary>
        internal void Changed()
        {
            ExplorerBar explorer = Owner as ExplorerBar;
            BaseItem parent = Owner as BaseItem;
            if (parent != null)
                explorer = parent.Owner as ExplorerBar;
            if (explorer != null)
                explorer.RefreshGroups();
        }

        /// <summary>Fills a strip's item list: visible items, a separator before each BeginGroup item.</summary>
        internal static void Fill(ToolStripItemCollection target, IList<BaseItem> items, bool menuBar, bool dropDown)
        {
            target.Clear();
            foreach (BaseItem item in items)
            {
                if (item.StripItem == null || !item.Visible)
                    continue;
                if (item.BeginGroup && target.Count > 0)
                    target.Add(new ToolStripSeparator());
                ButtonItem button = item as ButtonItem;
                if (button != null)
                    button.ApplyDisplay(menuBar, dropDown);
                target.Add(item.StripItem);
            }
        }
    }

    public class SubItemsCollection : Collection<BaseItem>
    {
        private readonly Action changed;

        internal SubItemsCollection(Action changed)
        {
            this.changed = changed;
        }

        /// <summary>The item that owns this collection, set on the items added.</summary>
        internal object Owner { get; set; }

        public void AddRange(BaseItem[] items)
        {
            foreach (BaseItem item in items)
            {
                item.Owner = Owner;
                Items.Add(item);
            }
            changed();
        }

        public void Remove(int index)
        {
            RemoveAt(index);
        }

        protected override void InsertItem(int index, BaseItem item)
        {
            item.Owner = Owner;
            base.InsertItem(index, item);
            changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            changed();
        }

        protected override void SetItem(int index, BaseItem item)
        {
            item.Owner = Owner;
            base.SetItem(index, item);
            changed();
        }
    }

    public class ShortcutsCollection : Collection<eShortcut>
    {
        private readonly Action changed;

        internal ShortcutsCollection(Action changed)
        {
            this.changed = changed;
        }

        public void AddRange(eShortcut[] shortcuts)
        {
            foreach (eShortcut shortcut in shortcuts)
                Add(shortcut);
        }

        protected override void InsertItem(int index, eShortcut item)
        {
            base.InsertItem(index, item);
            changed();
        }
    }

    public class ButtonItem : BaseItem
    {
        private readonly ToolStripMenuItem menuItem = new ToolStripMenuItem();
        private bool isChecked;
        private eButtonStyle buttonStyle;

        public ButtonItem()
        {
            SubItems.Owner = this;
            Shortcuts = new ShortcutsCollection(ShowShortcut);
            Attach(menuItem, true);
            menuItem.DropDownOpening += delegate
            {
                if (PopupShowing != null)
                    PopupShowing(this, EventArgs.Empty);
            };
        }

        public ButtonItem(string name, string text) : this()
        {
            Name = name;
            Text = text;
        }

        public event EventHandler PopupShowing;

        public ShortcutsCollection Shortcuts { get; private set; }
        public int ImagePaddingHorizontal { get; set; }
        public bool HotFontUnderline { get; set; }
        public Color HotForeColor { get; set; }
        public eHotTrackingStyle HotTrackingStyle { get; set; }
        public int SubItemsExpandWidth { get; set; }
        public bool AutoExpandOnClick { get; set; }

        public eButtonStyle ButtonStyle
        {
            get { return buttonStyle; }
            set { buttonStyle = value; OwnerChanged(); }
        }

        public bool Checked
        {
            get { return isChecked; }
            set { isChecked = value; menuItem.Checked = value; Changed(); }
        }

        public bool FontBold
        {
            get { return menuItem.Font.Bold; }
            set { menuItem.Font = new Font(menuItem.Font, value ? FontStyle.Bold : FontStyle.Regular); }
        }

        public Icon Icon
        {
            set { if (value != null && Image == null) Image = value.ToBitmap(); }
        }

        /// <summary>False keeps the sub items out of the drop-down.</summary>
        public bool ShowSubItems
        {
            get { return showSubItems; }
            set { showSubItems = value; RefreshSubItems(); }
        }
        private bool showSubItems = true;

        internal override void RefreshSubItems()
        {
            Fill(menuItem.DropDownItems, showSubItems ? (IList<BaseItem>)SubItems : new BaseItem[0], false, true);
        }

        /// <summary>Menu bar: text; toolbar: image, or image and text when so styled or without image; drop-down: both.</summary>
        internal void ApplyDisplay(bool menuBar, bool dropDown)
        {
            if (dropDown)
                menuItem.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
            else if (menuBar)
                menuItem.DisplayStyle = buttonStyle == eButtonStyle.ImageAndText ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Text;
            else
                menuItem.DisplayStyle = Image != null && buttonStyle != eButtonStyle.ImageAndText ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.ImageAndText;
            menuItem.ToolTipText = menuItem.DisplayStyle == ToolStripItemDisplayStyle.Image ? Text : null;
        }

        internal override bool ProcessShortcut(Keys keys, Control invoker)
        {
            if (Enabled && Shortcuts.Contains((eShortcut)keys))
            {
                // Mono keeps its message filter list locked while a filter runs: a click that waits on another
                // thread's message loop (a progress window) would hang, so it runs after the filter.
                invoker.BeginInvoke(new MethodInvoker(RaiseClick));
                return true;
            }
            return base.ProcessShortcut(keys, invoker);
        }

        private void ShowShortcut()
        {
            menuItem.ShortcutKeyDisplayString = new KeysConverter().ConvertToString((Keys)Shortcuts[0]);
        }
    }

    public class LabelItem : BaseItem
    {
        private readonly ToolStripLabel label = new ToolStripLabel();

        public LabelItem()
        {
            Attach(label, false);
        }

        public eBorderType BorderType { get; set; }
        public bool Stretch { get; set; }
        public StringAlignment TextLineAlignment { get; set; }
        public Color SingleLineColor { get; set; }

        public Font Font
        {
            get { return label.Font; }
            set { label.Font = value; }
        }

        public Color BackColor
        {
            get { return label.BackColor; }
            set { label.BackColor = value; }
        }

        public int PaddingRight
        {
            get { return label.Padding.Right; }
            set { label.Padding = new Padding(label.Padding.Left, label.Padding.Top, value, label.Padding.Bottom); }
        }

        public int Width
        {
            get { return label.Width; }
            set { label.AutoSize = false; label.Width = value; }
        }

        public int Height
        {
            get { return label.Height; }
            set { label.AutoSize = false; label.Height = value; }
        }
    }

    public class ComboBoxItem : BaseItem
    {
        private readonly ToolStripComboBox combo = new ToolStripComboBox();

        public ComboBoxItem()
        {
            combo.DropDownStyle = ComboBoxStyle.DropDownList;
            Attach(combo, false);
            combo.ComboBox.SelectionChangeCommitted += delegate { RaiseClick(); };
            // Mono's strip lays itself out while clearing its items, which can leave the box out of the strip it is put back on.
            combo.OwnerChanged += delegate { if (combo.Owner != null) combo.Owner.Controls.Add(combo.Control); };
        }

        public ComboBox.ObjectCollection Items
        {
            get { return combo.Items; }
        }

        public int SelectedIndex
        {
            get { return combo.SelectedIndex; }
            set { combo.SelectedIndex = value; }
        }

        public int ComboWidth
        {
            get { return combo.Width; }
            set { combo.Width = value; }
        }

        public int ItemHeight
        {
            get { return combo.ComboBox.ItemHeight; }
            set { combo.ComboBox.ItemHeight = value; }
        }
    }
}

namespace DevComponents.Editors
{
    /// <summary>An entry of a ComboBoxItem; shows its Text.</summary>
    public class ComboItem
    {
        public string Text { get; set; }
        public string FontName { get; set; }

        public override string ToString()
        {
            return Text;
        }
    }
}
