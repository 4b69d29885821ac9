/*
 * Turns a WinForms list box into an owner-drawn, editable list of text lines that is read and
 * written as one delimited string through Data. After the real items, the base collection holds
 * one extra input line showing resource help text; Count leaves it out, so real items are indices
 * 0 to Count - 1 and index Count is where new text is typed. All editing goes through one hidden
 * TextBox: StartEdit places it over a row, and CommitEdit then EndEdit finish the edit.
 * Multi-selection is tracked in arySelectedIndices, apart from the base single selection. A label
 * below the input line paints the empty area and forwards its mouse and drop events to the list;
 * drops and pastes split incoming text into items; a timer shows a tooltip for rows whose text
 * does not fit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.ComponentModel;
using System.Resources;
using System.Reflection;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using CoreObjects.C3.Services;
using DevComponents.DotNetBar;

namespace OblaVan.RentaDor.Components
{
    /// <summary>
    /// Summary description for MeetingRoomList.
    /// </summary>
    public class MeetingRoomList : System.Windows.Forms.ListBox
    {
        /// <summary>
        /// Chooses what OnDrawItem paints before each real item and how wide UpdateBulletWidth
        /// makes the bullet column; the input line never gets a bullet.
        /// </summary>
        public enum BulletStyle
        {
            None = 0,
            Number = None + 1,
            Image = Number + 1
        }

        /// <summary>
        /// Most handlers and helpers here catch their own exceptions and report them through this
        /// logger rather than letting them reach the caller, often returning -1, false or null
        /// instead.
        /// </summary>
        private ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(MeetingRoomList));
        /// <summary>
        /// Win32 input injection used by OnDoubleClick, which sends a left button press and release
        /// right after opening the editor.
        /// </summary>
        [DllImport("user32")]
        private static extern int mouse_event(int dwFlags, int dx, int dy,
            int cButtons, int dwExtraInfo);
        private const int MOUSEEVENTF_MOVE = 0x0001;
        private const int MOUSEEVENTF_LEFTDOWN = 0x0002;
        private const int MOUSEEVENTF_LEFTUP = 0x0004;
        private const int MOUSEEVENTF_RIGHTDOWN = 0x0008;
        private const int MOUSEEVENTF_RIGHTUP = 0x0010;
        private const int MOUSEEVENTF_MIDDLEDOWN = 0x0020;
        private const int MOUSEEVENTF_MIDDLEUP = 0x0040;
        private const int MOUSEEVENTF_ABSOLUTE = 0x8000;

        /// <summary>
        /// Row the pending tooltip belongs to; -1 means none, and ShowToolTip does nothing while it
        /// is -1. HideTooltip resets it.
        /// </summary>
        private int itemIndexForTooltip = -1;
        /// <summary>
        /// Screen position of the cursor when OnMouseMove started the tooltip timer; ShowToolTip
        /// offsets it before showing.
        /// </summary>
        private Point pointToShowTooltip;
        /// <summary>
        /// One-shot delay: OnMouseMove starts it for a row whose text does not fit, and the tick
        /// handler stops it before showing, so the tooltip appears 500 ms after the pointer
        /// settles.
        /// </summary>
        private Timer timerForTooltip = new Timer();
        private SuperTooltip toolTipListCtrl = new SuperTooltip();
        /// <summary>
        /// Set after labelEmpty has forwarded a drop into OnDragDrop; while it is true, OnDragDrop
        /// returns at once. timerDragDrop clears it again 500 ms later.
        /// </summary>
        private bool dragDropHandled;
        private Timer timerDragDrop = new Timer();
        /// <summary>
        /// Help text loaded from resources and shown grey as the input line; when that row is
        /// edited, the box starts empty instead of holding this text.
        /// </summary>
        private string inputLabelText;

        //----------Constants-------------
        private const string VALID_CHARS = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz`1234567890-=[]\\;',./~!@#$%^&*()_+{}|:\"<>?";
        /// <summary>
        /// Separator used by SetData, GetData, drops and pastes; a newline unless Delimiter is set
        /// to another character.
        /// </summary>
        private const char DEFAULT_DELIMITER = '\n';
        /// <summary>
        /// Left inset of bullets and text inside a row, in pixels; SPACING is the gap counted after
        /// the bullet, so row text starts at PADDING + bulletWidth.
        /// </summary>
        private const int PADDING = 3;
        private const int SPACING = 4;
        /// <summary>
        /// Resource key InitResource reads for the input line's text.
        /// </summary>
        private const string KEY_HELPTEXT = "HelpText";

        /// <summary>
        /// Handler shape for UpdateEditButtons; the argument passed is EventArgs.Empty at every
        /// raise in this class.
        /// </summary>
        public delegate void OnUpdateEditButtons(EventArgs args);

        /// <summary>
        /// Raised, when subscribed, on a left mouse press in the list and on the edit box's focus,
        /// key-up, mouse-move and leave, so a host can refresh its edit controls.
        /// </summary>
        public event OnUpdateEditButtons UpdateEditButtons;

        //----------Components and Controls-------------
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Covers the client area below the input line; OnDrawItem sizes, places and shows it, or
        /// hides it when rows reach the bottom. It paints ruled empty rows and forwards mouse and
        /// drop events to the list.
        /// </summary>
        private System.Windows.Forms.Label labelEmpty;
        /// <summary>
        /// The single in-place editor; OnCreateControl parents it to the list, and StartEdit moves
        /// it over the row being edited.
        /// </summary>
        private System.Windows.Forms.TextBox textbox;
        /// <summary>
        /// Shared by the list and labelEmpty; contextMenu_Popup enables its commands from the
        /// current selection each time it opens.
        /// </summary>
        private System.Windows.Forms.ContextMenu contextMenu;
        /// <summary>
        /// Editing commands for the text box, enabled from the box's state in
        /// contextMenuTextbox_Popup.
        /// </summary>
        private System.Windows.Forms.ContextMenu contextMenuTextbox;
        private System.Windows.Forms.MenuItem menuItemAdd;
        private System.Windows.Forms.MenuItem menuItemEdit;
        private System.Windows.Forms.MenuItem menuItemRemove;
        private System.Windows.Forms.MenuItem menuItemMoveUp;
        private System.Windows.Forms.MenuItem menuItemMoveDown;
        private System.Windows.Forms.MenuItem menuItemTextBoxUndo;
        private System.Windows.Forms.MenuItem menuItemTextBoxCut;
        private System.Windows.Forms.MenuItem menuItemTextBoxCopy;
        private System.Windows.Forms.MenuItem menuItemTextBoxPaste;
        private System.Windows.Forms.MenuItem menuItemTextBoxDelete;
        private System.Windows.Forms.MenuItem menuItemTextBoxSelectAll;

        //----------Properties-------------
        private Color colorSelected = Color.SkyBlue;
        /// <summary>
        /// Setting the color also rebuilds brushSelectedColor, disposing the old brush, and
        /// repaints; the brush is what OnDrawItem and the edit box highlight actually use.
        /// </summary>
        public Color SelectedColor
        {
            get { return colorSelected; }
            set
            {
                colorSelected = value;
                if (brushSelectedColor != null)
                {
                    brushSelectedColor.Dispose();
                }
                brushSelectedColor = new System.Drawing.SolidBrush(colorSelected);
                this.Invalidate();
            }
        }

        private Color colorFrame = Color.FromArgb(177, 186, 207);
        /// <summary>
        /// Same pattern for penFrame, the one-pixel pen that outlines every row and draws
        /// labelEmpty's ruled lines.
        /// </summary>
        public Color FrameColor
        {
            get { return colorFrame; }
            set
            {
                colorFrame = value;
                if (penFrame != null)
                {
                    penFrame.Dispose();
                }
                penFrame = new Pen(colorFrame, 1F);
                this.Invalidate();
            }
        }

        private Color colorHint = Color.FromArgb(255, 255, 225);
        public Color HintColor
        {
            get { return colorHint; }
            set
            {
                colorHint = value;
            }
        }

        private char chDelimiter = DEFAULT_DELIMITER;
        /// <summary>
        /// A '\0' assignment is ignored and the previous delimiter kept. Changing it does not
        /// re-split the current items; it only affects later Data reads and writes, drops and
        /// pastes.
        /// </summary>
        public char Delimiter
        {
            get { return chDelimiter; }
            set
            {
                if (value != '\0')
                {
                    chDelimiter = value;
                }
            }
        }

        private BulletStyle bullet = BulletStyle.Number;
        /// <summary>
        /// Any style but Image clears BulletImage. bulletWidth is not recomputed here; it changes
        /// on the next UpdateBulletWidth call, made when items are added, inserted, deleted,
        /// dropped, pasted or set.
        /// </summary>
        public BulletStyle Bullet
        {
            get { return bullet; }
            set
            {
                bullet = value;

                if (bullet != BulletStyle.Image)
                {
                    BulletImage = null;
                }

                this.Invalidate();
            }
        }

        /// <summary>
        /// A non-null image switches the style to Image by writing the field directly, without
        /// going through Bullet; assigning null leaves the style as it is.
        /// </summary>
        public Bitmap BulletImage
        {
            get { return bulletImage; }
            set
            {
                bulletImage = value;

                if (bulletImage != null)
                {
                    bullet = BulletStyle.Image;
                }

                this.Invalidate();
            }
        }

        private bool readOnly = false;
        /// <summary>
        /// Turns off dropping onto the list and the list's context commands. The command handlers,
        /// the Delete key and StartEdit also check ReadOnly themselves before changing anything.
        /// </summary>
        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                this.AllowDrop = !readOnly;
                menuItemAdd.Enabled = !readOnly;
                menuItemEdit.Enabled = !readOnly;
                menuItemRemove.Enabled = !readOnly;
                menuItemMoveDown.Enabled = !readOnly;
                menuItemMoveUp.Enabled = !readOnly;
            }
        }

        /// <summary>
        /// The whole list as one delimited string; GetData and SetData decide how the input line
        /// and an edit in progress are treated.
        /// </summary>
        [Browsable(false)]
        public string Data
        {
            get { return GetData(); }
            set { SetData(value); }
        }

        /// <summary>
        /// Number of real items: the base collection minus the trailing input line. With base items
        /// A, B and the help text, Count is 2 and the input line sits at index 2.
        /// </summary>
        [Browsable(false)]
        public int Count
        {
            get
            {
                return base.Items.Count - 1;
            }
        }

        /// <summary>
        /// Read-only view of the base setting, which InitComp fixes to OwnerDrawFixed; OnDrawItem
        /// depends on that mode.
        /// </summary>
        [Browsable(false)]
        public new System.Windows.Forms.DrawMode DrawMode
        {
            get { return base.DrawMode; }
        }

        /// <summary>
        /// Reports MultiExtended, while InitComp sets the base list to One; multi-selection lives
        /// in arySelectedIndices, and the base list holds at most one selected row.
        /// </summary>
        [Browsable(false)]
        public new System.Windows.Forms.SelectionMode SelectionMode
        {
            get { return System.Windows.Forms.SelectionMode.MultiExtended; }
        }

        /// <summary>
        /// Every read throws, so outside code has to go through Data; inside the class, base.Items
        /// is used directly.
        /// </summary>
        [Browsable(false)]
        public new System.Windows.Forms.ListBox.ObjectCollection Items
        {
            get
            {
                throw new NotImplementedException("This property is hidden. Please use Data property to access items.");
            }
        }

        /// <summary>
        /// Exposes the edit box so a host can act on the text currently being edited.
        /// </summary>
        public TextBox InternalTextBox
        {
            get
            {
                return textbox;
            }
        }

        /// <summary>
        /// True from StartEdit until EndEdit, including while the input line is being edited.
        /// </summary>
        public bool IsEditing
        {
            get
            {
                return editingItemIndex != -1;
            }
        }

        //----------Local variables-------------
        private System.Drawing.Bitmap bulletImage;
        /// <summary>
        /// Set by PrepareDrag on a plain left press over an item; OnMouseMove turns it into a drag
        /// once the pointer has moved more than 2 pixels, and OnMouseUp cancels it.
        /// </summary>
        private bool readyToDrag;
        private Point draggingStartPoint;
        /// <summary>
        /// Pixel width of the bullet column including SPACING; UpdateBulletWidth keeps it current,
        /// and the text layout and edit box offset add it to PADDING.
        /// </summary>
        private int bulletWidth = 0;
        /// <summary>
        /// Selected real-item indices, kept sorted ascending and free of duplicates by SetSelected;
        /// the input line is never added. The Delete key path relies on this order.
        /// </summary>
        private ArrayList arySelectedIndices = new ArrayList();
        /// <summary>
        /// Anchor for Shift-click ranges; -1 until a click sets it.
        /// </summary>
        private int lastSelectedIndex = -1;
        /// <summary>
        /// Item being dragged out of this list; OnDragDrop removes it before inserting the dropped
        /// text, while OnMouseUp and OnQueryContinueDrag reset it to -1 so the item stays.
        /// </summary>
        private int draggingItemIndex = -1;
        /// <summary>
        /// Row under the edit box: -1 when not editing, Count for the input line, otherwise a real
        /// item index.
        /// </summary>
        private int editingItemIndex = -1;
        /// <summary>
        /// Brushes and pen are built once in InitComp and disposed in Dispose; the fore and back
        /// brushes keep the colors the control had at that moment and are not rebuilt when
        /// ForeColor or BackColor change.
        /// </summary>
        private Brush brushForeColor;
        private Brush brushBackColor;
        private Brush brushSelectedColor;
        private Pen penFrame;
        private Form topform;

        //----------Key methods-------------
        /// <summary>
        /// Initialize
        /// </summary>
        public MeetingRoomList()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Initialize components.
            InitComp();

            // Initialize resource.
            InitResource();

            // Reset items.
            base.Items.Clear();
            // The input line goes in last, after InitResource has loaded its text; Count and every
            // index check rely on this trailing entry.
            base.Items.Add(inputLabelText);

            // Both timers fire once per Start, because each Tick handler stops its own timer.
            timerForTooltip.Tick += new EventHandler(timerForTooltip_Tick);
            timerForTooltip.Interval = 500;

            timerDragDrop.Interval = 500;
            timerDragDrop.Tick += new EventHandler(timerDragDrop_Tick);
            toolTipListCtrl.CheckTooltipPosition = false;
        }

        /// <summary>
        /// Once the timer is expired.
        /// Simply begin accepting frag/drop event again.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timerDragDrop_Tick(object sender, EventArgs e)
        {
            // Reopens OnDragDrop to new drops, then stops, so this happens once per drop forwarded
            // by labelEmpty.
            this.dragDropHandled = false;
            this.timerDragDrop.Stop();
        }

        /// <summary>
        /// Dispose all objects.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // The brushes and pen are owned by this control; the color setters dispose the ones
            // they replace, so only the current ones are released here.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (brushBackColor != null)
                {
                    brushBackColor.Dispose();
                }
                if (brushForeColor != null)
                {
                    brushForeColor.Dispose();
                }
                if (brushSelectedColor != null)
                {
                    brushSelectedColor.Dispose();
                }
                if (penFrame != null)
                {
                    penFrame.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Set up sub controls.
        /// </summary>
        private void InitializeComponent()
        {
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.textbox = new System.Windows.Forms.TextBox();
            this.contextMenuTextbox = new System.Windows.Forms.ContextMenu();
            this.labelEmpty = new System.Windows.Forms.Label();

            this.contextMenu.Popup += new System.EventHandler(this.contextMenu_Popup);

            // 
            // textbox
            // 
            this.textbox.ContextMenu = this.contextMenuTextbox;
            this.textbox.Location = new System.Drawing.Point(365, 17);
            this.textbox.Name = "textbox";
            this.textbox.TabIndex = 0;
            this.textbox.Text = "textBox1";
            this.textbox.GotFocus += new System.EventHandler(this.textbox_GotFocus);
            this.textbox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textbox_KeyPress);
            this.textbox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.textbox_MouseMove);
            this.textbox.Leave += new System.EventHandler(this.textbox_Leave);
            this.textbox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.textbox_KeyUp);


            this.contextMenuTextbox.Popup += new System.EventHandler(this.contextMenuTextbox_Popup);

            // 
            // labelEmpty
            // 
            this.labelEmpty.AllowDrop = true;
            this.labelEmpty.Location = new System.Drawing.Point(268, 17);
            this.labelEmpty.Name = "labelEmpty";
            this.labelEmpty.TabIndex = 0;
            this.labelEmpty.ContextMenu = this.contextMenu;
            this.labelEmpty.Paint += new System.Windows.Forms.PaintEventHandler(this.labelEmpty_Paint);
            this.labelEmpty.DragDrop += new System.Windows.Forms.DragEventHandler(this.labelEmpty_DragDrop);
            this.labelEmpty.MouseUp += new System.Windows.Forms.MouseEventHandler(this.labelEmpty_MouseUp);
            this.labelEmpty.DragOver += new System.Windows.Forms.DragEventHandler(this.labelEmpty_DragOver);
            this.labelEmpty.MouseMove += new System.Windows.Forms.MouseEventHandler(this.labelEmpty_MouseMove);
            this.labelEmpty.MouseDown += new System.Windows.Forms.MouseEventHandler(this.labelEmpty_MouseDown);

            // 
            // this
            // 
            this.ContextMenu = this.contextMenu;
            this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Size = new Size(200, 200);
        }

        /// <summary>
        /// Calculate the distance of two points.
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        private int PointDistance(Point a, Point b)
        {
            // Manhattan distance, not straight-line: (10,10) to (12,11) gives 2 + 1 = 3, which is
            // more than the 2 pixels OnMouseMove needs to start a drag.
            try
            {
                return Math.Abs(a.X - b.X) + Math.Abs(a.Y - b.Y);
            }
            catch (Exception e)
            {
                this.logger.Error("PointDistance", e);
                return -1;
            }
        }

        /// <summary>
        /// Get height of a string.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="text"></param>
        /// <param name="font"></param>
        /// <returns></returns>
        private int GetTextHeight(Graphics g, string text, Font font)
        {
            int ret;
            try
            {
                // MeasureString's height, rounded to whole pixels; -1 comes back if measuring
                // throws.
                ret = (int)Math.Round(g.MeasureString(text, font).Height);
            }
            catch (Exception e)
            {
                this.logger.Error("GetTextHeight", e);
                ret = -1;
            }
            return ret;
        }

        /// <summary>
        /// Get width of a string.
        /// </summary>
        /// <param name="g"></param>
        /// <param name="text"></param>
        /// <param name="font"></param>
        /// <returns></returns>
        private int GetTextWidth(Graphics g, string text, Font font)
        {
            int ret;
            try
            {
                // Rounded MeasureString width; UpdateBulletWidth adds SPACING to this to size the
                // number column, and -1 comes back on failure.
                ret = (int)Math.Round(g.MeasureString(text, font).Width);
            }
            catch (Exception e)
            {
                this.logger.Error("GetTextWidth", e);
                ret = -1;
            }
            return ret;
        }

        /// <summary>
        /// Get top levle parent from
        /// </summary>
        /// <returns></returns>
        private Form GetTopForm()
        {
            try
            {
                // Starts at the form holding the control and follows MdiParent while that form is
                // an MDI child, so a list inside an MDI child yields the MDI container; null when
                // the control is on no form.
                Form parent = this.FindForm();
                while (parent != null && parent.IsMdiChild)
                {
                    parent = parent.MdiParent;
                }
                return parent;
            }
            catch (Exception e)
            {
                this.logger.Error("GetTopForm", e);
                return null;
            }
        }

        /// <summary>
        /// Initalize the components.
        /// </summary>
        private void InitComp()
        {
            try
            {
                // This setting helps to reduce flicking.
                SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);

                // Fixed owner-draw with 20-pixel rows is what OnDrawItem's row math assumes, and
                // the base list stays single-select because multi-selection is tracked in
                // arySelectedIndices.
                base.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
                base.SelectionMode = System.Windows.Forms.SelectionMode.One;
                base.BackColor = Color.FromArgb(240, 245, 250);
                BorderStyle = System.Windows.Forms.BorderStyle.None;
                IntegralHeight = true;
                base.ItemHeight = 20;
                base.AllowDrop = true;
                this.ResizeRedraw = true;
                this.AllowDrop = true;

                // we should override the context mouse on the desgin
                this.ContextMenu.MenuItems.Clear();

                // Init basic context menu (for the whole list control).

                menuItemAdd = contextMenu.MenuItems.Add("&New", new EventHandler(mnuItemAdd_Click));
                contextMenu.MenuItems.Add("-");
                menuItemEdit = contextMenu.MenuItems.Add("&Edit", new EventHandler(mnuItemEdit_Click));
                menuItemRemove = contextMenu.MenuItems.Add("&Delete", new EventHandler(mnuItemRemove_Click));
                contextMenu.MenuItems.Add("-");
                menuItemMoveUp = contextMenu.MenuItems.Add("Move &Up", new EventHandler(mnuItemMoveUp_Click));
                menuItemMoveDown = contextMenu.MenuItems.Add("Move D&own", new EventHandler(mnuItemMoveDown_Click));

                // we should override the context mouse on the desgin
                textbox.ContextMenu.MenuItems.Clear();

                // Init context menu for text box for editing list items.
                menuItemTextBoxUndo = contextMenuTextbox.MenuItems.Add("&Undo", new EventHandler(mnuItemTextBoxUndo_Click));
                contextMenuTextbox.MenuItems.Add("-");
                menuItemTextBoxCut = contextMenuTextbox.MenuItems.Add("Cu&t", new EventHandler(mnuItemTextBoxCut_Click));
                menuItemTextBoxCopy = contextMenuTextbox.MenuItems.Add("&Copy", new EventHandler(mnuItemTextBoxCopy_Click));
                menuItemTextBoxPaste = contextMenuTextbox.MenuItems.Add("&Paste", new EventHandler(mnuItemTextBoxPaste_Click));
                menuItemTextBoxDelete = contextMenuTextbox.MenuItems.Add("&Delete", new EventHandler(mnuItemTextBoxDelete_Click));
                contextMenuTextbox.MenuItems.Add("-");
                menuItemTextBoxSelectAll = contextMenuTextbox.MenuItems.Add("Select &All", new EventHandler(mnuItemTextBoxSelectAll_Click));

                // Create brushes and pens.
                brushForeColor = new System.Drawing.SolidBrush(this.ForeColor);
                brushBackColor = new System.Drawing.SolidBrush(this.BackColor);
                brushSelectedColor = new System.Drawing.SolidBrush(colorSelected);
                penFrame = new System.Drawing.Pen(colorFrame, 1F);


                // called the event on tex lost focus.
                this.textbox.Leave += new EventHandler(textbox_Leave);

                this.topform = GetTopForm();
            }
            catch (Exception e)
            {
                this.logger.Error("InitComp", e);
            }
        }

        /// <summary>
        /// Initalize the resources.
        /// </summary>
        private void InitResource()
        {
            try
            {
                // The input line's text comes from the embedded resource; if loading fails, the
                // error is logged and inputLabelText stays unset.
                ResourceManager rm = new ResourceManager("OblaVan.RentaDor.Components.MeetingRoomList.MeetingRoomListRes", typeof(MeetingRoomList).Assembly);
                inputLabelText = rm.GetString(KEY_HELPTEXT);
            }
            catch (Exception e)
            {
                this.logger.Error("InitResource", e);
            }
        }

        /// <summary>
        /// Update position and size of edit textbox.
        /// </summary>
        private void UpdateTextBoxPosition()
        {
            try
            {
                // Nothing to place when no row is being edited, so StartEdit must set
                // editingItemIndex before calling this, and calls from OnResize do nothing
                // otherwise.
                if (editingItemIndex < 0)
                {
                    return;
                }
                Rectangle r = this.GetItemRectangle(editingItemIndex);

                // Insets the row by 2 pixels on the left and 1 at the top so the borderless box
                // sits inside the row frame.
                r = new Rectangle(r.Left + 2, r.Top + 1, r.Width - 3, r.Height - 1);

                // Doesn't include the bullet size.
                if (editingItemIndex < Count)
                {
                    // Real items leave room for the bullet column, while the input line has none
                    // and starts at PADDING. Example: inset left 2 and bulletWidth 14 put the box
                    // at 2 + 3 + 14 = 19.
                    this.textbox.Left = r.Left + PADDING + bulletWidth;
                    this.textbox.Width = r.Width - PADDING - bulletWidth - 2;
                }
                else
                {
                    this.textbox.Left = r.Left + PADDING;
                    this.textbox.Width = r.Width - PADDING - 2;
                }
                // Centers the box vertically in the row: ItemHeight 20 and a 14-pixel box give
                // r.Top + 3 - 1, two pixels below the inset top.
                this.textbox.Top = r.Top + (ItemHeight - textbox.Height) / 2 - 1;
            }
            catch (Exception e)
            {
                this.logger.Error("UpdateTextBoxPosition", e);
            }
        }

        /// <summary>
        /// Start editing an item.
        /// </summary>
        /// <param name="index"></param>
        private void StartEdit(int index)
        {
            try
            {
                // Read-only lists and negative indexes never open the editor.
                if (ReadOnly)
                {
                    return;
                }
                if (index < 0)
                {
                    return;
                }

                // Set first because UpdateTextBoxPosition and the paint code both read it.
                editingItemIndex = index;
                // base.SetSelected moves the base list's single selection; the class's own
                // SetSelected would only touch arySelectedIndices.
                base.SetSelected(editingItemIndex, true);

                // The input line starts empty, so its help text is never edited or committed.
                if (index == Count)
                {
                    // Input line
                    this.textbox.Text = "";
                }
                else
                {
                    this.textbox.Text = base.Items[index].ToString();
                }

                this.textbox.BorderStyle = System.Windows.Forms.BorderStyle.None;
                // A selected real item keeps its highlight color behind the borderless box;
                // otherwise the box uses the list's back color.
                if (IsSelectedIndex(editingItemIndex) && editingItemIndex < Count)
                {
                    this.textbox.BackColor = this.SelectedColor;
                }
                else
                {
                    this.textbox.BackColor = this.BackColor;
                }
                // Repaints first so the row under the box is drawn in its editing state before the
                // box is placed and shown on top.
                this.Refresh();
                // so that the font can change with the form.
                textbox.Font = this.Font;
                UpdateTextBoxPosition();
                textbox.Show();
                textbox.BringToFront();
                // Caret at the end of the text with nothing selected.
                textbox.SelectionStart = this.textbox.Text.Length;
                textbox.SelectionLength = 0;
                textbox.Focus();
                textbox.Refresh();
            }
            catch (Exception e)
            {
                this.logger.Error("StartEdit", e);
            }
        }

        /// <summary>
        /// Commit an editing operation.
        /// </summary>
        /// <param name="text"></param>
        private void CommitEdit(string text)
        {
            try
            {
                // Whitespace-only text counts as empty.
                text = text.Trim();

                if (text.Length > 0)
                {
                    // Non-empty text on the input line becomes a new item just before the input
                    // line; on a real item it replaces that item's text.
                    if (editingItemIndex == Count)
                    {
                        AddItem(text);
                    }
                    else if (editingItemIndex >= 0 && editingItemIndex < Count)
                    {
                        base.Items[editingItemIndex] = text;
                    }
                }
                else
                {
                    // Empty text removes an existing item, so clearing a row and committing
                    // deletes it; on the input line it is ignored. Example: '   ' committed on
                    // item 2 deletes item 2.
                    if (editingItemIndex == Count)
                    {
                        // No item on input line. Do nothing.
                    }
                    else if (editingItemIndex >= 0 && editingItemIndex < Count)
                    {
                        DeleteItem(editingItemIndex);
                    }
                }
            }
            catch (Exception e)
            {
                this.logger.Error("CommitEdit", e);
            }
        }

        /// <summary>
        /// End editing opertion.
        /// </summary>
        private void EndEdit()
        {
            try
            {
                // Only hides the box and clears the index without committing, so callers that want
                // to keep the text call CommitEdit first.
                textbox.Hide();
                editingItemIndex = -1;
            }
            catch (Exception e)
            {
                this.logger.Error("EndEdit", e);
            }
        }

        /// <summary>
        /// Prepare for dragging.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        private void PrepareDrag(int index, int x, int y)
        {
            try
            {
                // Records the pressed item and point; no drag starts until OnMouseMove sees enough
                // movement.
                readyToDrag = true;
                draggingItemIndex = index;
                draggingStartPoint = new Point(x, y);
            }
            catch (Exception e)
            {
                this.logger.Error("PrepareDrag", e);
                return;
            }
        }

        /// <summary>
        ///  Start dragging. 
        /// </summary>
        private void StartDrag()
        {
            try
            {
                // Cleared first so OnMouseMove no longer treats the button as waiting to start a
                // drag.
                readyToDrag = false;
                ClearSelected();

                // DoDragDrop blocks until the drop ends and carries the item's text as the
                // payload; if the drop lands in this list, OnDragDrop removes the source item.
                DoDragDrop(base.Items[draggingItemIndex].ToString(), DragDropEffects.All);
            }
            catch (Exception e)
            {
                this.logger.Error("StartDrag", e);
                return;
            }
        }

        /// <summary>
        /// Update bullet width because of number of items changed.
        /// </summary>
        /// <returns></returns>
        private bool UpdateBulletWidth()
        {
            try
            {
                // Returns whether the width changed, so callers repaint every row only then.
                int oldWidth = bulletWidth;
                switch (Bullet)
                {
                    case BulletStyle.None:
                        bulletWidth = 0;
                        break;
                    case BulletStyle.Image:
                        // Image width plus SPACING.
                        bulletWidth = BulletImage.Width + SPACING;
                        break;
                    case BulletStyle.Number:
                        Graphics g = this.CreateGraphics();
                        // Digits needed for the largest number drawn, which is Count: Count 9
                        // gives ceil(log10 10) = 1 and '0.', Count 10 gives ceil(log10 11) = 2 and
                        // '00.', Count 0 gives no digits and just '.'. Zeros stand in for the
                        // digit width.
                        int maxDigits = (int)Math.Ceiling(Math.Log10(Count + 1));
                        System.Text.StringBuilder sb = new System.Text.StringBuilder();
                        for (int i = 0; i < maxDigits; i++)
                        {
                            sb.Append('0');
                        }
                        sb.Append('.');
                        bulletWidth = GetTextWidth(g, sb.ToString(), Font) + SPACING;
                        g.Dispose();
                        break;
                    default:
                        break;
                }
                if (oldWidth != bulletWidth)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch (Exception e)
            {
                this.logger.Error("UpdateBulletWidth", e);
                return false;
            }
        }

        /// <summary>
        /// At some point of changing selected indies, This function should be called.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="modifierKeys"></param>
        private void ProcessSelectClickOnItem(int index, Keys modifierKeys)
        {
            try
            {
                // Shift with an anchor selects every item between the anchor and this index,
                // clearing first unless Ctrl is also held; the anchor does not move. Example:
                // anchor 2 and Shift-click on 5 select 2 through 5.
                if ((modifierKeys & Keys.Shift) == Keys.Shift)
                {
                    if (lastSelectedIndex >= 0)
                    {
                        if ((modifierKeys & Keys.Control) != Keys.Control)
                        {
                            this.ClearSelected();
                        }

                        this.SetSelected(Math.Min(index, lastSelectedIndex), Math.Max(index, lastSelectedIndex), true);
                    }
                    else
                    {
                        // Shift with no anchor yet acts as a plain select and makes this index the
                        // anchor.
                        this.SetSelected(index, true);
                        lastSelectedIndex = index;
                    }
                }
                else
                {
                    // Add or remove.
                    if ((modifierKeys & Keys.Control) == Keys.Control)
                    {
                        // Ctrl toggles only this index and moves the anchor to it.
                        if (IsSelectedIndex(index))
                        {
                            this.SetSelected(index, false);
                        }
                        else
                        {
                            this.SetSelected(index, true);
                        }
                        lastSelectedIndex = index;
                    }
                    else
                    {
                        // clear all and select this one only.
                        this.ClearSelected();
                        this.SetSelected(index, true);
                        lastSelectedIndex = index;
                        this.RefreshItem(index);
                    }
                }
                // A full refresh is needed because selection lives in arySelectedIndices and only
                // shows up through OnDrawItem.
                this.Refresh();
            }
            catch (Exception e)
            {
                this.logger.Error("ProcessSelectClickOnItem", e);
                return;
            }
        }

        /// <summary>
        /// Add an new item at the end.
        /// </summary>
        /// <param name="text"></param>
        private void AddItem(string text)
        {
            try
            {
                // The empty-area label is hidden here; the next OnDrawItem for the input line
                // shows it again at its new place.
                labelEmpty.Hide();
                // Inserting at Count puts the item just before the input line: with A, B and the
                // input line, the new item takes index 2 and the input line moves to 3.
                base.Items.Insert(Count, text);
                // Repaints every row only when the bullet column changed width, for example going
                // from 9 to 10 items.
                if (UpdateBulletWidth())
                {
                    this.Refresh();
                }
            }
            catch (Exception e)
            {
                this.logger.Error("AddItem", e);
                return;
            }
        }

        /// <summary>
        /// Insert a new item at a specified index.
        /// </summary>
        /// <param name="text"></param>
        /// <param name="index"></param>
        private void InsertItem(string text, int index)
        {
            try
            {
                // Index Count is allowed and means just before the input line; anything outside 0
                // to Count is ignored.
                if (index < 0 || index > Count)
                {
                    return;
                }
                base.Items.Insert(index, text);
                if (UpdateBulletWidth())
                {
                    this.Refresh();
                }
            }
            catch (Exception e)
            {
                this.logger.Error("InsertItem", e);
                return;
            }
        }

        /// <summary>
        /// Delete an item at a specified index.
        /// </summary>
        /// <param name="index"></param>
        private void DeleteItem(int index)
        {
            try
            {
                // Only real items are deleted; the input line at index Count is refused.
                if (index < 0 || index >= Count)
                {
                    return;
                }
                base.Items.RemoveAt(index);
                if (UpdateBulletWidth())
                {
                    this.Refresh();
                }
            }
            catch (Exception e)
            {
                this.logger.Error("DeleteItem", e);
                return;
            }
        }


        private void textbox_Leave(object sender, EventArgs e)
        {
            try
            {
                // Losing focus keeps whatever was typed: commit first, then hide the box.
                CommitEdit(textbox.Text);
                EndEdit();
                // use the delegete function on edit evetn.
                // to ensure that the button is on.
                if (this.UpdateEditButtons != null)
                {
                    this.UpdateEditButtons(System.EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("textbox_Leave", ex);
                return;
            }
        }

        private void textbox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                // use the delegete function on edit evetn.
                // to ensure that the button is on.
                if (this.UpdateEditButtons != null)
                {
                    this.UpdateEditButtons(System.EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("textbox_KeyUp", ex);
                return;
            }
        }

        private void textbox_KeyPress(object sender, KeyPressEventArgs e)
        {
            try
            {
                // Enter on the input line adds the text as an item and reopens the input line for
                // the next entry.
                if (e.KeyChar == '\r')
                {
                    e.Handled = true;
                    if (editingItemIndex == Count)
                    {
                        CommitEdit(textbox.Text);
                        StartEdit(Count);
                    }
                    else
                    {
                        CommitEdit(textbox.Text);
                        // The edit is done: the Leave that Focus raises must not commit it again.
                        editingItemIndex = -1;
                        Focus();
                        EndEdit();
                        // Then the base selection moves one row down unless it is already on the
                        // last real item.
                        if (this.SelectedIndex < Count - 1)
                        {
                            this.SelectedIndex++;
                        }
                    }
                }
                else if (e.KeyChar == (char)(Keys.Escape))
                {
                    e.Handled = true;
                    if (editingItemIndex == Count)
                    {
                        // Escape on the input line empties the box first, so the commit run by the
                        // Leave that Focus raises adds nothing.
                        textbox.Text = "";
                        Focus();
                        EndEdit();
                    }
                    else
                    {
                        // Cancelled: the Leave that Focus raises must not commit the edited text.
                        editingItemIndex = -1;
                        Focus();
                        EndEdit();
                    }
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("textbox_KeyPress", ex);
                return;
            }
        }

        private void textbox_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // use the delegete function on edit evetn.
                // to ensure that the button is on.
                if (this.UpdateEditButtons != null)
                {
                    this.UpdateEditButtons(System.EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("textbox_MouseMove", ex);
                return;
            }
        }

        private void textbox_GotFocus(object sender, EventArgs e)
        {
            try
            {
                // use the delegete function on edit evetn.
                // to ensure that the button is on.
                if (this.UpdateEditButtons != null)
                {
                    this.UpdateEditButtons(System.EventArgs.Empty);
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("textbox_GotFocus", ex);
                return;
            }
        }

        private void mnuItemAdd_Click(object sender, EventArgs e)
        {
            try
            {
                if (ReadOnly)
                {
                    return;
                }
                // With a real item selected, a blank entry is inserted at the selected position
                // and editing opens at SelectedIndex - 1 as read after that insert; otherwise the
                // input line is opened for typing.
                labelEmpty.Hide();
                if (this.SelectedIndex >= 0 && this.SelectedIndex < Count)
                {
                    InsertItem("", this.SelectedIndex);
                    StartEdit(this.SelectedIndex - 1);
                }
                else
                {
                    StartEdit(Count);
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("mnuItemAdd_Click", ex);
                return;
            }
        }

        private void mnuItemEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Read-only lists are refused inside StartEdit.
                if (this.SelectedIndex >= 0)
                {
                    StartEdit(this.SelectedIndex);
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("mnuItemEdit_Click", ex);
                return;
            }
        }

        private void mnuItemRemove_Click(object sender, EventArgs e)
        {
            try
            {
                if (ReadOnly)
                {
                    return;
                }
                // Removes only the base SelectedIndex, read before clearing; the Delete key
                // instead removes every index in arySelectedIndices.
                if (this.SelectedIndex >= 0)
                {
                    int temp = this.SelectedIndex;
                    ClearSelected();
                    DeleteItem(temp);
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("mnuItemRemove_Click", ex);
                return;
            }
        }

        private void mnuItemMoveUp_Click(object sender, EventArgs e)
        {
            try
            {
                if (ReadOnly)
                {
                    return;
                }
                if (this.SelectedIndex > 0)
                {
                    // BeginUpdate and EndUpdate hold off redrawing between the delete and the
                    // reinsert. Example: the item at 2 is removed, reinserted at 1, and its
                    // selection mark moves to 1.
                    BeginUpdate();
                    int index = this.SelectedIndex;
                    string text = base.Items[this.SelectedIndex].ToString();
                    // The class's own SetSelected, so only arySelectedIndices changes here.
                    SetSelected(index, false);
                    DeleteItem(index);
                    InsertItem(text, index - 1);
                    SetSelected(index - 1, true);
                    EndUpdate();
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("mnuItemMoveUp_Click", ex);
                return;
            }
        }

        private void mnuItemMoveDown_Click(object sender, EventArgs e)
        {
            try
            {
                if (ReadOnly)
                {
                    return;
                }
                // The index must stay below Count - 1 so the item never passes the input line.
                // Example: Count 3 and index 1; after the delete Count is 2 and the text is
                // reinserted at 2, just before the input line.
                if (this.SelectedIndex >= 0 && this.SelectedIndex < Count - 1)
                {
                    BeginUpdate();
                    int index = this.SelectedIndex;
                    string text = base.Items[this.SelectedIndex].ToString();
                    SetSelected(index, false);
                    DeleteItem(index);
                    InsertItem(text, index + 1);
                    SetSelected(index + 1, true);
                    EndUpdate();
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("mnuItemMoveDown_Click", ex);
                return;
            }
        }

        private void mnuItemTextBoxUndo_Click(object sender, EventArgs e)
        {
            try
            {
                if (textbox.CanUndo)
                {
                    // Undo then ClearUndo makes the command a single step, since a TextBox's next
                    // Undo would otherwise undo the undo.
                    textbox.Undo();
                    textbox.ClearUndo();
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("mnuItemTextBoxUndo_Click", ex);
                return;
            }
        }

        private void mnuItemTextBoxCut_Click(object sender, EventArgs e)
        {
            try
            {
                if (textbox.SelectedText != "")
                {
                    textbox.Cut();
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("mnuItemTextBoxCut_Click", ex);
                return;
            }
        }

        private void mnuItemTextBoxCopy_Click(object sender, EventArgs e)
        {
            try
            {
                if (textbox.SelectionLength > 0)
                {
                    textbox.Copy();
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("mnuItemTextBoxCopy_Click", ex);
                return;
            }
        }

        private void mnuItemTextBoxPaste_Click(object sender, EventArgs e)
        {
            // Same path as Ctrl+V, so menu pastes also split multi-line text into items.
            PerformPasteOperation();
        }

        private void mnuItemTextBoxDelete_Click(object sender, EventArgs e)
        {
            try
            {
                if (textbox.SelectionLength > 0)
                {
                    // Removes the selection by rebuilding the text and puts the caret where the
                    // selection began: 'abcdef' with start 2 and length 2 becomes 'abef' with the
                    // caret at 2.
                    int oldPos = textbox.SelectionStart;
                    string txt = textbox.Text.Substring(0, textbox.SelectionStart)
                                + textbox.Text.Substring(textbox.SelectionStart + textbox.SelectionLength);
                    textbox.Text = txt;
                    textbox.SelectionStart = oldPos;
                    textbox.SelectionLength = 0;
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("mnuItemTextBoxDelete_Click", ex);
                return;
            }
        }

        private void mnuItemTextBoxSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                textbox.SelectAll();
            }
            catch (Exception ex)
            {
                this.logger.Error("mnuItemTextBoxSelectAll_Click", ex);
                return;
            }
        }

        private void labelEmpty_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            try
            {
                // Get trimmed paint rectangle on empty area.
                Rectangle r = Rectangle.Intersect(GetItemRectangle(Count), this.ClientRectangle);
                // Nothing is painted when the input line is scrolled out of the client area.
                if (r.Width == 0 || r.Height == 0)
                {
                    return;
                }
                // Row-sized rectangle in the label's own coordinates, one pixel narrower so its
                // right edge is drawn inside.
                r = new Rectangle(0, 0, r.Width - 1, ItemHeight);
                Graphics g = e.Graphics;

                // Paint back
                g.FillRectangle(
                    new System.Drawing.SolidBrush(this.BackColor),
                    labelEmpty.ClientRectangle);

                // Paint lines.
                while (r.Top < labelEmpty.Bottom)
                {
                    // Outline rows are drawn ItemHeight apart down the label so the empty area
                    // looks like blank rows.
                    e.Graphics.DrawRectangle(penFrame, r);
                    r.Offset(0, ItemHeight);
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("labelEmpty_Paint", ex);
                return;
            }
        }

        private void labelEmpty_MouseDown(object sender, MouseEventArgs e)
        {
            try
            {
                // Takes focus as a click on the list would, then converts the point from label to
                // list coordinates through screen coordinates and replays it as the list's own
                // press. Example: label at left 0, top 60, click at (5, 3) arrives as (5, 63).
                this.Focus();
                Point pt = PointToClient(labelEmpty.PointToScreen(new Point(e.X, e.Y)));
                OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, pt.X, pt.Y, e.Delta));
            }
            catch (Exception ex)
            {
                this.logger.Error("labelEmpty_MouseDown", ex);
                return;
            }
        }

        private void labelEmpty_MouseMove(object sender, MouseEventArgs e)
        {
            try
            {
                // Same conversion as labelEmpty_MouseDown, so pending drags and tooltips react to
                // moves over the empty area.
                Point pt = PointToClient(labelEmpty.PointToScreen(new Point(e.X, e.Y)));
                OnMouseMove(new MouseEventArgs(e.Button, e.Clicks, pt.X, pt.Y, e.Delta));
            }
            catch (Exception ex)
            {
                this.logger.Error("labelEmpty_MouseMove", ex);
                return;
            }
        }

        private void labelEmpty_MouseUp(object sender, MouseEventArgs e)
        {
            try
            {
                // Same conversion, so a press released over the empty area still cancels a pending
                // drag in OnMouseUp.
                Point pt = PointToClient(labelEmpty.PointToScreen(new Point(e.X, e.Y)));
                OnMouseUp(new MouseEventArgs(e.Button, e.Clicks, pt.X, pt.Y, e.Delta));
            }
            catch (Exception ex)
            {
                this.logger.Error("labelEmpty_MouseUp", ex);
                return;
            }
        }

        private void labelEmpty_DragOver(object sender, DragEventArgs e)
        {
            try
            {
                // Accepts only string data, preferring Move when the source allows it and
                // otherwise Copy; other data leaves the effect unchanged.
                if (e.Data.GetDataPresent(DataFormats.StringFormat))
                {
                    if ((e.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move)
                    {
                        e.Effect = DragDropEffects.Move;
                    }
                    else if ((e.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)
                    {
                        e.Effect = DragDropEffects.Copy;
                    }
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("labelEmpty_DragOver", ex);
                return;
            }
        }

        private void labelEmpty_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                // Hands the drop to the list's own OnDragDrop, then blocks further OnDragDrop
                // calls for 500 ms through dragDropHandled and timerDragDrop.
                Point pt = PointToClient(labelEmpty.PointToScreen(new Point(e.X, e.Y)));
                OnDragDrop(new DragEventArgs(e.Data, e.KeyState, pt.X, pt.Y, e.AllowedEffect, e.Effect));
                this.dragDropHandled = true;
                this.timerDragDrop.Start();
            }
            catch (Exception ex)
            {
                this.logger.Error("labelEmpty_DragDrop", ex);
                return;
            }
        }

        private void mainform_Deactivate(object sender, EventArgs e)
        {
        }

        private void contextMenu_Popup(object sender, EventArgs e)
        {
            try
            {
                // Move down				
                menuItemMoveDown.Enabled = true;
                menuItemMoveUp.Enabled = true;
                // Moving is offered only with exactly one selected item; up is off on the first
                // item and down on the last real item, so nothing passes the input line. The
                // position check reads the base SelectedIndex.
                if (arySelectedIndices.Count != 1)
                {
                    menuItemMoveDown.Enabled = false;
                    menuItemMoveUp.Enabled = false;
                }
                else if (this.SelectedIndex == 0)
                {
                    menuItemMoveUp.Enabled = false;
                }
                else if (this.SelectedIndex == Count - 1)
                {
                    menuItemMoveDown.Enabled = false;
                }

                // Edit
                menuItemEdit.Enabled = true;
                // Remove
                menuItemRemove.Enabled = true;
                // Edit and Delete need at least one selected item.
                if (arySelectedIndices.Count == 0)
                {
                    menuItemEdit.Enabled = false;
                    menuItemRemove.Enabled = false;
                }


            }
            catch (Exception ex)
            {
                this.logger.Error("contextMenu_Popup", ex);
                return;
            }
        }

        private void contextMenuTextbox_Popup(object sender, EventArgs e)
        {
            try
            {
                // Each command is enabled from the box's state when the menu opens; Paste checks
                // the clipboard for text.
                menuItemTextBoxUndo.Enabled = textbox.CanUndo;
                menuItemTextBoxCut.Enabled = textbox.SelectionLength > 0;
                menuItemTextBoxCopy.Enabled = textbox.SelectionLength > 0;
                menuItemTextBoxPaste.Enabled = Clipboard.GetDataObject().GetDataPresent(DataFormats.Text);
                menuItemTextBoxDelete.Enabled = textbox.SelectionLength > 0;
                menuItemTextBoxSelectAll.Enabled = textbox.Text.Length > 0;
            }
            catch (Exception ex)
            {
                this.logger.Error("contextMenuTextbox_Popup", ex);
                return;
            }
        }

        protected override void OnCreateControl()
        {
            try
            {
                // The edit box is parented here, after the list itself is created, and stays
                // hidden until StartEdit shows it.
                base.OnCreateControl();
                textbox.Parent = this;
                textbox.Visible = false;
            }
            catch (Exception e)
            {
                this.logger.Error("OnCreateControl", e);
            }
        }

        /// <summary>
        /// For clean past from clipboard.
        /// </summary>
        /// <param name="msg"></param>
        /// <param name="keyData"></param>
        /// <returns></returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Ctrl+V goes to PerformPasteOperation and is reported handled, so multi-line
            // clipboard text is split into items instead of pasted whole.
            if (keyData == (Keys.Control | Keys.V))
            {
                PerformPasteOperation();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                // Any press hides a pending or visible tooltip.
                base.OnMouseDown(e);
                HideTooltip();

                this.Focus();

                // IndexFromPoint gives -1 over space without a row; index Count is the input line.
                int idx = IndexFromPoint(e.X, e.Y);
                if (e.Button == MouseButtons.Left)
                {
                    // A left press on empty space clears the selection; on the input line it opens
                    // the editor there.
                    if (idx == -1)
                    {
                        // No selection.
                        ClearSelected();
                        this.Refresh();
                    }
                    else if (idx == Count)
                    {
                        // Input line
                        ClearSelected();
                        this.Refresh();
                        StartEdit(idx);
                    }
                    else if (idx >= 0 && idx < Count)
                    {
                        ProcessSelectClickOnItem(idx, Control.ModifierKeys);
                        // Only a plain press may start a drag; Shift or Ctrl presses just change
                        // the selection.
                        if ((Control.ModifierKeys & Keys.Shift) == 0 &&
                            (Control.ModifierKeys & Keys.Control) == 0)
                        {
                            PrepareDrag(idx, e.X, e.Y);
                        }
                    }

                    // use the delegete function on edit evetn.
                    // to ensure that the button is on.
                    if (this.UpdateEditButtons != null)
                    {
                        this.UpdateEditButtons(System.EventArgs.Empty);
                    }
                }
                else
                {
                    // Other buttons, such as the right button before the context menu opens, reset
                    // both the custom and the base selection, then select only the item under the
                    // pointer in both.
                    ClearSelected();
                    base.ClearSelected();

                    if (idx >= 0 && idx < Count)
                    {
                        this.SetSelected(idx, true);
                        base.SetSelected(idx, true);
                    }

                    this.Refresh();
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("OnMouseDown", ex);
                return;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            try
            {
                base.OnMouseMove(e);
                // A pending drag starts once the pointer is more than 2 pixels, measured
                // Manhattan-style, from the press point.
                if (readyToDrag)
                {
                    if (PointDistance(new Point(e.X, e.Y), draggingStartPoint) > 2)
                    {
                        StartDrag();
                    }
                }
                else
                {
                    // Show tool tip.
                    int idx = IndexFromPoint(e.X, e.Y);
                    // Tooltips are offered only for real items.
                    if (idx != -1 && idx < Count)
                    {
                        Rectangle r = RectangleToScreen(GetItemRectangle(idx));
                        Graphics g = CreateGraphics();
                        Size size = Size.Round(g.MeasureString(base.Items[idx].ToString(), Font));
                        g.Dispose();
                        // The tooltip is scheduled when the text plus PADDING, SPACING and
                        // bulletWidth is wider or taller than the row: a 200-pixel row with
                        // bulletWidth 14 fits at most 179 pixels of text.
                        if (PADDING + size.Width + SPACING + bulletWidth > r.Width ||
                            size.Height > r.Height)
                        {
                            itemIndexForTooltip = idx;
                            pointToShowTooltip = Cursor.Position;
                            timerForTooltip.Start();
                        }
                        else
                        {
                            HideTooltip();
                        }
                    }
                    else
                    {
                        HideTooltip();
                    }
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("OnMouseMove", ex);
                return;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            try
            {
                base.OnMouseUp(e);
                // Releasing before moving enough cancels the pending drag, so no later drop
                // removes the item.
                if (readyToDrag)
                {
                    readyToDrag = false;
                    draggingItemIndex = -1;
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("OnMouseUp", ex);
                return;
            }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            try
            {
                // Leaving hides the tooltip; base.OnMouseLeave is not called, so the MouseLeave
                // event is not raised.
                HideTooltip();
            }
            catch (Exception ex)
            {
                this.logger.Error("OnMouseLeave", ex);
                return;
            }
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            try
            {
                // Opens the editor on the base selected item, then injects a left press and
                // release at the current cursor position through mouse_event.
                if (this.SelectedIndex >= 0)
                {
                    StartEdit(this.SelectedIndex);
                    Point MousePosition = Cursor.Position;

                    // Cancel the double left click.
                    mouse_event(MOUSEEVENTF_LEFTDOWN, MousePosition.X, MousePosition.Y, 0, 0);
                    mouse_event(MOUSEEVENTF_LEFTUP, MousePosition.X, MousePosition.Y, 0, 0);
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("OnDoubleClick", ex);
                return;
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            try
            {
                base.OnDrawItem(e);
                // Index Count is the input line and is drawn as well.
                if (e.Index >= 0 && e.Index <= Count)
                {
                    // Draws only when the row top is a multiple of ItemHeight: with 20-pixel rows,
                    // tops 0, 20 and 40 are painted and any other offset is skipped.
                    if (e.Bounds.Top % ItemHeight == 0)
                    {
                        // Background color.
                        Brush bcolor;
                        // Selected rows are highlighted only while the list has focus, which is
                        // why OnLeave repaints; a real item under edit is always highlighted.
                        if ((this.Focused && IsSelectedIndex(e.Index))
                            || (e.Index == editingItemIndex && editingItemIndex < Count))
                        {
                            bcolor = this.brushSelectedColor;
                        }
                        else
                        {
                            bcolor = this.brushBackColor;
                        }

                        // Get trimmed paint rectangle.
                        Rectangle r = Rectangle.Intersect(GetItemRectangle(e.Index), this.ClientRectangle);

                        // Rows clipped away entirely are skipped.
                        if (r.Width == 0 || r.Height == 0)
                        {
                            return;
                        }
                        // One pixel narrower so the frame's right edge falls inside the row.
                        r.Width -= 1;


                        // Paint its backgroud.
                        e.Graphics.FillRectangle(bcolor, r);

                        // Paint its frame.
                        e.Graphics.DrawRectangle(penFrame, r);

                        // Controlling the location of label and textbox for empty area.
                        if (e.Index == Count)
                        {
                            // After the input line is painted, labelEmpty is sized and placed to
                            // cover from its bottom to the client bottom, or hidden when there is
                            // no room left.
                            if (r.Bottom < this.ClientRectangle.Bottom)
                            {
                                labelEmpty.Parent = this;
                                labelEmpty.Width = r.Width + 1;
                                labelEmpty.Height = this.ClientRectangle.Bottom - r.Bottom;
                                labelEmpty.Left = r.Left;
                                labelEmpty.Top = r.Bottom;
                                labelEmpty.Show();
                                labelEmpty.BringToFront();
                            }
                            else
                            {
                                // When the [List] is vertically full (to its bottom)
                                labelEmpty.Hide();
                            }
                        }
                        else if (GetItemRectangle(Count).Top >= this.ClientRectangle.Bottom)
                        {
                            // If the input line is becond the bottom of [the list]
                            labelEmpty.Hide();
                        }


                        // Show text
                        if (e.Index != editingItemIndex || editingItemIndex < Count)
                        {
                            // Text is skipped only for the input line while it is edited, since
                            // the box covers it; a real item under edit is still drawn beneath the
                            // box. Clipping keeps long text inside the row.
                            e.Graphics.SetClip(r);

                            // color of text.
                            Brush brushText;
                            if (e.Index != Count)
                            {
                                brushText = brushForeColor;
                            }
                            else
                            {
                                // No foreground color for the virtual item to INPUT
                                brushText = Brushes.Gray;
                            }

                            // Text
                            string s = base.Items[e.Index].ToString().Replace("\r", "").Replace("\n", " ");
                            int h;
                            // Line breaks are flattened first, CR removed and LF turned into a
                            // space, and an empty row is measured with 'M' so h is still a usable
                            // height.
                            if (s.Length > 0)
                            {
                                h = GetTextHeight(e.Graphics, s, e.Font);
                            }
                            else
                            {
                                h = GetTextHeight(e.Graphics, "M", e.Font);
                            }

                            // Show bullet
                            if (e.Index != Count)
                            {
                                switch (Bullet)
                                {
                                    case BulletStyle.None:
                                        break;
                                    case BulletStyle.Image:
                                        if (BulletImage != null)
                                        {
                                            BulletImage.MakeTransparent();
                                            // MakeTransparent alters the bitmap held in
                                            // BulletImage itself on every draw; the image is
                                            // centered vertically in the row.
                                            e.Graphics.DrawImage(BulletImage, r.Left + PADDING, r.Top + (ItemHeight - BulletImage.Height) / 2);
                                        }
                                        break;
                                    case BulletStyle.Number:
                                        // Number bullets are index + 1 and a dot, so item 0 shows
                                        // '1.'. The offset (ItemHeight - h) / 2 + 1 centers it:
                                        // ItemHeight 20 and h 14 give r.Top + 4.
                                        Rectangle rn = new Rectangle(r.Left + PADDING, r.Top + (ItemHeight - h) / 2 + 1, bulletWidth, h);
                                        e.Graphics.DrawString((e.Index + 1).ToString() + ".", this.Font, brushText, rn);
                                        break;
                                }
                            }
                            // Show text.
                            Rectangle rt;
                            if (e.Index != Count)
                            {
                                // Text starts after the bullet column, while the input line has
                                // none; ellipsis trimming and NoWrap below keep it to one line.
                                rt = new Rectangle(r.Left + PADDING + bulletWidth, r.Top + (ItemHeight - h) / 2 + 1, r.Width - PADDING - bulletWidth - 2, h);
                            }
                            else
                            {
                                rt = new Rectangle(r.Left + PADDING, r.Top + (ItemHeight - h) / 2 + 1, r.Width - PADDING - 2, h);
                            }
                            StringFormat strFormat = new StringFormat(StringFormat.GenericDefault);
                            strFormat.Trimming = StringTrimming.EllipsisCharacter;
                            strFormat.FormatFlags |= StringFormatFlags.NoWrap;
                            e.Graphics.DrawString(s, e.Font, brushText, rt, strFormat);
                            e.Graphics.ResetClip();
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("OnDrawItem", ex);
                return;
            }
        }

        protected override void OnDragOver(DragEventArgs drgevent)
        {
            try
            {
                // Same effect choice as labelEmpty_DragOver: string data only, Move preferred over
                // Copy.
                if (drgevent.Data.GetDataPresent(DataFormats.StringFormat))
                {
                    if ((drgevent.AllowedEffect & DragDropEffects.Move) == DragDropEffects.Move)
                    {
                        drgevent.Effect = DragDropEffects.Move;
                    }
                    else if ((drgevent.AllowedEffect & DragDropEffects.Copy) == DragDropEffects.Copy)
                    {
                        drgevent.Effect = DragDropEffects.Copy;
                    }
                }
            }
            catch (Exception e)
            {
                this.logger.Error("OnDragOver", e);
            }
        }

        protected override void OnDragDrop(DragEventArgs drgevent)
        {
            try
            {
                // Returns at once during the 500 ms after labelEmpty forwarded a drop.
                if (this.dragDropHandled)
                {
                    return;
                }
                if (drgevent.Data.GetDataPresent(DataFormats.StringFormat))
                {
                    // A drag that started in this list removes its source item first, so a move
                    // within the list does not duplicate it; the drop index below is then found in
                    // the list without it.
                    if (draggingItemIndex >= 0)
                    {
                        this.DeleteItem(draggingItemIndex);
                        draggingItemIndex = -1;
                    }

                    string data = (string)drgevent.Data.GetData(DataFormats.StringFormat);
                    // An empty payload inserts nothing.
                    if (data.Length == 0)
                    {
                        return;
                    }

                    Point pt = this.PointToClient(new Point(drgevent.X, drgevent.Y));
                    int idx = IndexFromPoint(pt);
                    // A drop below the rows, or at any index past Count, appends before the input
                    // line.
                    if (idx == -1 || idx > Count)
                    {
                        idx = Count;
                    }
                    // Splitting on '\r' too and dropping empty pieces handles CRLF text: 'X\r\nY'
                    // gives 'X' and 'Y', inserted in order at idx and idx + 1.
                    string[] items = data.Split(new char[] { Delimiter, '\r' }, StringSplitOptions.RemoveEmptyEntries);
                    int cnt = 0;
                    BeginUpdate();
                    for (int i = 0; i < items.Length; i++)
                    {
                        if (items[i].Length > 0)
                        {
                            base.Items.Insert(idx + cnt++, items[i]);
                        }
                    }
                    EndUpdate();
                    // The bullet width is recomputed once after the batch; then the inserted range
                    // is selected and editing opens on its last item.
                    UpdateBulletWidth();
                    ClearSelected();
                    SetSelected(idx, idx + cnt - 1, true);
                    labelEmpty.Hide();
                    StartEdit(idx + cnt - 1);
                }
            }
            catch (Exception e)
            {
                this.logger.Error("OnDragDrop", e);
            }
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                // base.OnKeyDown is not called, so the KeyDown event is not raised for any key.
                // Read-only lists ignore Delete.
                if (e.KeyCode == Keys.Delete)
                {
                    if (ReadOnly)
                    {
                        return;
                    }
                    BeginUpdate();
                    int idx = this.SelectedIndex;
                    // Deletes from the highest index down, relying on the sorted list, so lower
                    // indices stay valid: with {1, 3}, item 3 goes first and then 1, whereas
                    // deleting 1 first would shift 3 to 2.
                    for (int i = arySelectedIndices.Count - 1; i >= 0; i--)
                    {
                        this.DeleteItem((int)arySelectedIndices[i]);
                    }
                    ClearSelected();
                    // The previous base selected index is kept if still in range; otherwise
                    // selection moves to item 0.
                    if (idx >= Count)
                    {
                        idx = 0;
                    }
                    if (Count > 0)
                    {
                        this.SelectedIndex = idx;
                        SetSelected(idx, true);
                    }
                    EndUpdate();
                }
                else if (e.KeyCode == Keys.Down)
                {
                    // Down moves one row and stops at the last real item; with nothing selected
                    // (-1) it selects item 0.
                    int idx = this.SelectedIndex + 1;
                    if (idx >= Count)
                    {
                        idx = Count - 1;
                    }
                    if (Count > 0 && idx != this.SelectedIndex)
                    {
                        SetSelected(this.SelectedIndex, false);
                        SetSelected(idx, true);
                    }
                    this.Refresh();
                }
                else if (e.KeyCode == Keys.Return)
                {
                    // Return moves to the next real item; at the last item or with nothing
                    // selected it opens the editor on the input line. Example: SelectedIndex Count
                    // - 1 gives idx Count and starts input.
                    int idx = this.SelectedIndex + 1;
                    if (idx > 0 && idx < Count)
                    {
                        SetSelected(this.SelectedIndex, false);
                        this.SelectedIndex = idx;
                        SetSelected(idx, true);
                    }
                    else
                    {
                        StartEdit(Count);
                    }
                    this.Refresh();
                }
                else if (e.KeyCode == Keys.Up)
                {
                    // Up with nothing selected jumps to the last real item; otherwise it moves one
                    // up and stops at 0.
                    int idx = this.SelectedIndex;
                    if (idx < 0)
                    {
                        idx = Count - 1;
                    }
                    else
                    {
                        idx = Math.Max(0, idx - 1);
                    }
                    if (Count > 0)
                    {
                        SetSelected(this.SelectedIndex, false);
                        SetSelected(idx, true);
                    }
                    this.Refresh();
                }
                else if (e.KeyCode == Keys.F2)
                {
                    // F2 edits only when exactly one item is selected.
                    if (this.SelectedIndex >= 0 && arySelectedIndices.Count == 1)
                    {
                        StartEdit(this.SelectedIndex);
                        textbox.SelectionStart = textbox.Text.Length;
                        textbox.SelectionLength = 0;
                        this.Refresh();
                    }
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("OnKeyDown", ex);
                return;
            }
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            try
            {
                // A character from VALID_CHARS, typed while the box is visible and an item is
                // selected, restarts editing on that item with the typed character as its whole
                // text.
                if (this.SelectedIndex >= 0 && textbox.Visible && VALID_CHARS.IndexOf(e.KeyChar) >= 0)
                {
                    StartEdit(this.SelectedIndex);
                    textbox.Text = e.KeyChar.ToString();
                    textbox.SelectionStart = 1;
                    textbox.SelectionLength = 0;
                }
            }
            catch (Exception ex)
            {
                this.logger.Error("OnKeyPress", ex);
                return;
            }
        }

        protected override void OnQueryContinueDrag(QueryContinueDragEventArgs qcdevent)
        {
            try
            {
                base.OnQueryContinueDrag(qcdevent);
                // At the drop, walks the controls under the cursor from the form downward until it
                // reaches this list.
                if (qcdevent.Action == DragAction.Drop)
                {
                    Form form = this.FindForm();
                    Point pt = Control.MousePosition;
                    Point clientPoint = form.PointToClient(pt);
                    Control hoverWindow = form.GetChildAtPoint(clientPoint);

                    while (hoverWindow != null)
                    {
                        if (hoverWindow == this)
                        {
                            break;
                        }
                        // When the list sits directly in a Bar, the Bar counts as this list if the
                        // cursor lies within the list's bounds in the Bar's coordinates.
                        if (hoverWindow is DevComponents.DotNetBar.Bar)
                        {
                            // This shouldn't be checked on simple HostingToolStrip (System class )
                            if (hoverWindow == this.Parent)
                            {
                                clientPoint = hoverWindow.PointToClient(pt);
                                if (this.Bounds.Contains(clientPoint))
                                {
                                    break;
                                }
                            }
                        }
                        clientPoint = hoverWindow.PointToClient(pt);
                        hoverWindow = hoverWindow.GetChildAtPoint(clientPoint);
                    }
                    // The walk ends in null when it never reached this list; draggingItemIndex is
                    // then cleared so the source item stays.
                    if (hoverWindow == null)
                    {
                        //Data is outside of the form.
                        draggingItemIndex = -1;
                    }
                }
            }
            catch (Exception e)
            {
                this.logger.Error("OnQueryContinueDrag", e);
            }
        }

        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            // Repaints so selected rows lose their highlight, which OnDrawItem shows only while
            // the list has focus.
            this.Refresh();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // Keeps the edit box matching the row width after a resize; it returns at once when
            // nothing is being edited.
            UpdateTextBoxPosition();
        }

        private void HideTooltip()
        {
            try
            {
                // Detaching the tooltip info and resetting the index as well means a timer tick
                // still pending shows nothing.
                toolTipListCtrl.HideTooltip();
                toolTipListCtrl.SetSuperTooltip(this, null);
                itemIndexForTooltip = -1;
            }
            catch (Exception e)
            {
                this.logger.Error("HideTooltip", e);
            }
        }

        private void timerForTooltip_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopping first makes the delay one-shot.
                timerForTooltip.Stop();
                ShowToolTip();
            }
            catch (Exception ex)
            {
                this.logger.Error("timerForTooltip_Tick", ex);
                return;
            }
        }

        private void ShowToolTip()
        {
            try
            {
                // Uses the text of the row OnMouseMove recorded; an empty string shows nothing.
                if (itemIndexForTooltip != -1)
                {
                    string strToolTip = base.Items[itemIndexForTooltip].ToString();
                    if (strToolTip != null && strToolTip != string.Empty)
                    {
                        SuperTooltipInfo info = toolTipListCtrl.GetSuperTooltip(this);
                        // Leaves things as they are when the same text is already visible, so
                        // repeated ticks over one row change nothing.
                        if (info != null && info.BodyText != null && info.BodyText.Equals(strToolTip) && toolTipListCtrl.IsTooltipVisible)
                            return;

                        info = new SuperTooltipInfo(string.Empty, string.Empty, strToolTip, null, null, (eTooltipColor)17);
                        // Text longer than 24 characters gets a wider minimum box: 200 by 25
                        // instead of 150 by 25.
                        if (strToolTip.Length > 24)
                            toolTipListCtrl.MinimumTooltipSize = new Size(200, 25);
                        else
                            toolTipListCtrl.MinimumTooltipSize = new Size(150, 25);
                        toolTipListCtrl.SetSuperTooltip(this, info);

                        // Shown 1 pixel right of and 10 pixels below the recorded cursor position;
                        // the offset changes the stored field itself.
                        pointToShowTooltip.Offset(1, 10);

                        //Show tool tip.
                        toolTipListCtrl.ShowTooltip(this, pointToShowTooltip);
                    }
                }
            }
            catch (Exception e)
            {
                this.logger.Error("ShowToolTip", e);
            }
        }

        //----------Public methods-------------
        public void SetData(string data)
        {
            try
            {
                // Any open edit is dropped without a commit, then the list is rebuilt: pieces are
                // split on Delimiter only, empty pieces skipped and the input line appended last.
                // Example: 'A\n\nB' gives A, B and the input line.
                EndEdit();
                // Unlike drops and pastes, '\r' is not a separator here, so CRLF data leaves a
                // trailing CR on each item but the last; drawing strips it.
                string[] items = data.Split(new char[] { Delimiter });
                BeginUpdate();
                base.Items.Clear();
                foreach (string item in items)
                {
                    if (item.Length > 0)
                    {
                        base.Items.Add(item);
                    }
                }
                base.Items.Add(this.inputLabelText);
                EndUpdate();

                // Recomputed so the number column fits the new count.
                UpdateBulletWidth();
            }
            catch (Exception e)
            {
                this.logger.Error("SetData", e);
            }
        }

        public string GetData()
        {
            try
            {
                // With only the input line present, the result is an empty string unless the input
                // line is being edited, in which case it is the box's raw text.
                if (base.Items.Count <= 1 && editingItemIndex != 0)
                {
                    return "";
                }
                else if (base.Items.Count == 1 && editingItemIndex == 0)
                {
                    return textbox.Text;
                }

                // Otherwise items are joined with Delimiter and the input line left out. The first
                // item is taken as stored; among later rows, the one under edit contributes the
                // box's current text, or nothing when the box is empty. Example: A, B with item 1
                // edited to 'X' gives 'A\nX'.
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                sb.Append(base.Items[0].ToString());
                for (int i = 1; i < base.Items.Count - 1; i++)
                {
                    if (editingItemIndex == i)
                    {
                        if (textbox.Text.Length > 0)
                        {
                            sb.Append(Delimiter + textbox.Text);
                        }
                    }
                    else
                    {
                        sb.Append(Delimiter + base.Items[i].ToString());
                    }
                }
                // Text being typed on the input line is appended as a last item: A, B plus 'C'
                // typed gives 'A\nB\nC'. Text is not trimmed here, unlike in CommitEdit.
                if (editingItemIndex == Count && textbox.Text.Length > 0)
                {
                    sb.Append(Delimiter + textbox.Text);
                }
                return sb.ToString();
            }
            catch (Exception e)
            {
                this.logger.Error("GetData", e);
                return null;
            }
        }

        public void SetSelected(int index, bool select)
        {
            try
            {
                // Only real item indices count; the input line and out-of-range values are
                // ignored. Adding an index already present or removing an absent one changes
                // nothing, and sorting keeps the ascending order the Delete key relies on. The
                // base selection is never touched.
                if (index >= 0 && index < Count)
                {
                    if (arySelectedIndices.Contains(index) && !select)
                    {
                        arySelectedIndices.Remove(index);
                    }
                    else if (!arySelectedIndices.Contains(index))
                    {
                        if (select)
                        {
                            arySelectedIndices.Add(index);
                        }
                    }
                    arySelectedIndices.Sort();
                }
            }
            catch (Exception e)
            {
                this.logger.Error("SetSelected", e);
            }
        }

        public void SetSelected(int from, int to, bool select)
        {
            // Inclusive range; when from is greater than to, nothing changes.
            for (int i = from; i <= to; i++)
            {
                SetSelected(i, select);
            }
        }

        public void ClearSelected()
        {
            // Clears only the custom selection; the base list's selection stays, which is why
            // OnMouseDown also calls base.ClearSelected for non-left buttons.
            arySelectedIndices.Clear();
        }

        public bool IsSelectedIndex(int index)
        {
            return arySelectedIndices.Contains(index);
        }

        public void PerformPasteOperation()
        {
            try
            {
                // Acts only while the edit box is visible and the clipboard holds text. The text
                // is split on Delimiter and '\r' with empty pieces dropped; a single piece is
                // pasted into the box normally.
                if (textbox.Visible && Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
                {
                    string data = Clipboard.GetText(TextDataFormat.Text);
                    string[] items = data.Split(new char[] { Delimiter, '\r' }, StringSplitOptions.RemoveEmptyEntries);
                    if (items.Length > 1)
                    {
                        // With several pieces, the first is pasted into the box at the caret and
                        // the box hidden; the rest become new items after editingItemIndex.
                        // Example: editing item 0 of A, B and pasting 'X\r\nY\r\nZ' puts X into
                        // the box and inserts Y and Z at 1 and 2.
                        int idx = editingItemIndex;
                        if (idx == -1 || idx > Count)
                        {
                            idx = Count;
                        }

                        BeginUpdate();
                        int cnt = 0;
                        for (int i = 0; i < items.Length; i++)
                        {
                            if (items[i].Length > 0)
                            {
                                if (cnt == 0)
                                {
                                    textbox.Paste(items[i]);
                                    cnt++;
                                    textbox.Hide();
                                }
                                else
                                {
                                    base.Items.Insert(idx + cnt++, items[i]);
                                }
                            }
                        }
                        EndUpdate();
                        UpdateBulletWidth();
                        labelEmpty.Hide();
                    }
                    else
                    {
                        textbox.Paste();
                    }
                }
            }
            catch (Exception e)
            {
                this.logger.Error("PerformPasteOperation", e);
            }
        }

        /// <summary>
        /// Set focus to input lines
        /// </summary>
        public void SetCursorToInputLable()
        {
            try
            {
                // Focuses the list, opens the editor on the input line, then selects the edit box
                // so typing lands there.
                this.Focus();
                if (Count >= 0)
                {
                    StartEdit(Count);
                }
                if (textbox != null)
                {
                    textbox.Select();
                }
            }
            catch (Exception e)
            {
                this.logger.Error("SetCursorToInputLable", e);
            }
        }
    }
}
