// Stand-in for Office's command bars (CommandBars, CommandBar, CommandBarControls, CommandBarButton, CommandBarPopup):
// bars keep their controls; Execute on a button raises its Click, ShowPopup raises the bars' OnUpdate. Own code, written from the callers.
using System.Collections;
using System.Collections.Generic;

namespace Microsoft.Office.Core
{
    public enum MsoBarPosition { msoBarLeft = 0, msoBarTop = 1, msoBarRight = 2, msoBarBottom = 3, msoBarFloating = 4, msoBarPopup = 5, msoBarMenuBar = 6 }
    public enum MsoBarProtection { msoBarNoProtection = 0, msoBarNoCustomize = 1, msoBarNoResize = 2, msoBarNoMove = 4 }
    public enum MsoButtonStyle { msoButtonAutomatic = 0, msoButtonIcon = 1, msoButtonCaption = 2, msoButtonIconAndCaption = 3 }
    public enum MsoControlType { msoControlCustom = 0, msoControlButton = 1, msoControlPopup = 10 }

    public delegate void _CommandBarButtonEvents_ClickEventHandler(CommandBarButton Ctrl, ref bool CancelDefault);
    public delegate void _CommandBarsEvents_OnUpdateEventHandler();

    public class CommandBars : IEnumerable
    {
        private readonly List<CommandBar> bars = new List<CommandBar>();
        public event _CommandBarsEvents_OnUpdateEventHandler OnUpdate;

        /// <summary>application: the host's Application object, handed on to the controls.</summary>
        public CommandBars(object application) { Application = application; }

        public object Application { get; private set; }
        public int Count { get { return bars.Count; } }

        public CommandBar this[object index]
        {
            get
            {
                if (index is int) return bars[(int)index - 1];
                // A name that matches no bar gives null in this stub, while Office raises an error
                // for an unknown index.
                return bars.Find(b => string.Equals(b.Name, index as string, System.StringComparison.OrdinalIgnoreCase));
            }
        }

        /// <summary>
        /// MenuBar and Temporary are ignored here, while in Office a true MenuBar replaces the
        /// active menu bar and a temporary bar is deleted when the application closes.
        /// </summary>
        public CommandBar Add(object Name, object Position, object MenuBar, object Temporary)
        {
            CommandBar bar = new CommandBar(this, Name as string ?? "Custom " + (bars.Count + 1));
            if (Position is MsoBarPosition) bar.Position = (MsoBarPosition)Position;
            bars.Add(bar);
            return bar;
        }

        /// <summary>The first control on any bar (or popup) matching the given type, id and tag; missing arguments match all.</summary>
        public CommandBarControl FindControl(object Type, object Id, object Tag, object Visible)
        {
            // Visible is ignored, so hidden controls are found too, while in Office a true Visible
            // limits the search to visible controls.
            foreach (CommandBar bar in bars)
            {
                CommandBarControl found = bar.Controls.Find(Type, Id, Tag);
                if (found != null) return found;
            }
            return null;
        }

        internal void Remove(CommandBar bar) { bars.Remove(bar); }
        internal void RaiseOnUpdate() { if (OnUpdate != null) OnUpdate(); }

        public IEnumerator GetEnumerator() { return new List<CommandBar>(bars).GetEnumerator(); }
    }

    public class CommandBar
    {
        internal CommandBar(CommandBars parent, string name)
        {
            Parent = parent;
            Name = name;
            Controls = new CommandBarControls(parent);
            Width = 100;
            Height = 26;
        }

        public CommandBars Parent { get; private set; }
        public string Name { get; set; }
        public bool Visible { get; set; }
        public MsoBarPosition Position { get; set; }
        public MsoBarProtection Protection { get; set; }
        public int RowIndex { get; set; }
        public int Left { get; set; }
        public int Top { get; set; }
        public int Width { get; set; }
        public int Height { get; set; }
        public CommandBarControls Controls { get; private set; }

        public void Delete() { Parent.Remove(this); }

        /// <summary>Shows the bar as a shortcut menu: the bars' OnUpdate runs first, as before any context menu.</summary>
        public void ShowPopup(object x, object y) { Parent.RaiseOnUpdate(); }
    }

    public class CommandBarControls : IEnumerable
    {
        private readonly CommandBars owner;
        private readonly List<CommandBarControl> controls = new List<CommandBarControl>();

        internal CommandBarControls(CommandBars owner) { this.owner = owner; }

        public int Count { get { return controls.Count; } }
        public CommandBarControl this[object index] { get { return controls[(int)index - 1]; } }

        /// <summary>Adds a button or popup; Id gives a built-in control's id (custom controls have id 1); Before is 1-based.</summary>
        public CommandBarControl Add(object Type, object Id, object Parameter, object Before, object Temporary)
        {
            MsoControlType type = Type is MsoControlType ? (MsoControlType)Type : MsoControlType.msoControlButton;
            CommandBarControl control = type == MsoControlType.msoControlPopup
                ? (CommandBarControl)new CommandBarPopup(owner) : new CommandBarButton(owner);
            control.Type = type;
            control.Id = Id is int ? (int)Id : Id is byte ? (byte)Id : 1;
            control.Parameter = Parameter as string;
            control.Visible = true;
            if (Before is int && (int)Before >= 1 && (int)Before <= controls.Count) controls.Insert((int)Before - 1, control);
            else controls.Add(control);
            return control;
        }

        internal CommandBarControl Find(object type, object id, object tag)
        {
            foreach (CommandBarControl control in controls)
            {
                if ((!(type is MsoControlType) || control.Type == (MsoControlType)type) && (!(id is int) || control.Id == (int)id)
                    && (!(tag is string) || control.Tag == (string)tag)) return control;
                CommandBarPopup popup = control as CommandBarPopup;
                CommandBarControl found = popup == null ? null : popup.Controls.Find(type, id, tag);
                if (found != null) return found;
            }
            return null;
        }

        public IEnumerator GetEnumerator() { return new List<CommandBarControl>(controls).GetEnumerator(); }
    }

    public class CommandBarControl
    {
        private readonly CommandBars owner;
        internal CommandBarControl(CommandBars owner) { this.owner = owner; }

        public object Application { get { return owner.Application; } }
        public MsoControlType Type { get; internal set; }
        public int Id { get; internal set; }
        public string Caption { get; set; }
        public string Tag { get; set; }
        public string Parameter { get; set; }
        public bool Visible { get; set; }

        /// <summary>Runs the control's command, as a click does.</summary>
        public virtual void Execute() { }
    }

    public class CommandBarButton : CommandBarControl
    {
        internal CommandBarButton(CommandBars owner) : base(owner) { }

        public event _CommandBarButtonEvents_ClickEventHandler Click;
        public MsoButtonStyle Style { get; set; }
        public stdole.IPictureDisp Picture { get; set; }
        public stdole.IPictureDisp Mask { get; set; }

        public override void Execute()
        {
            bool cancelDefault = false;
            // Nothing reads cancelDefault afterwards, so setting it stops nothing here, while in
            // Office it suppresses the control's built-in action.
            if (Click != null) Click(this, ref cancelDefault);
        }
    }

    public class CommandBarPopup : CommandBarControl
    {
        internal CommandBarPopup(CommandBars owner) : base(owner) { Controls = new CommandBarControls(owner); }
        public CommandBarControls Controls { get; private set; }
    }
}
