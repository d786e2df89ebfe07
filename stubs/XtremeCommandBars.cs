// Stand-in for the Codejock CommandBars ActiveX library (XtremeCommandBars / AxXtremeCommandBars),
// which is Windows-only COM. A plain WinForms control: the bar docks at the top of its parent,
// shows its commands as ToolStrip buttons and raises Execute with the command's id; the rest of
// the parent's client area is reported through GetClientRect and ResizeClient.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace XtremeCommandBars
{
    public enum XTPVisualTheme { xtpThemeOffice2000, xtpThemeOffice2003, xtpThemeOffice2013 }
    public enum XTPButtonStyle { xtpButtonAutomatic, xtpButtonFlat }
    public enum XTPBarPosition { xtpBarTop, xtpBarBottom }

    /// <summary>The image manager's icon set; the stand-in holds no images.</summary>
    public class ImageManagerIcons { }

    /// <summary>A command of the bar, shown as a ToolStrip button.</summary>
    public class CommandBarControl
    {
        internal readonly ToolStripButton Button;
        internal ToolStripSeparator Separator;

        internal CommandBarControl(int id, string caption)
        {
            Id = id;
            Button = new ToolStripButton(caption) { Tag = this };
        }

        public int Id { get; private set; }
        public string Caption { get { return Button.Text; } }
        public string ToolTipText { get { return Button.ToolTipText; } set { Button.ToolTipText = value; } }
        public bool BeginGroup
        {
            get { return Separator != null; }
            set { if (value && Separator == null) Separator = new ToolStripSeparator(); }
        }
        public bool Visible
        {
            get { return Button.Available; }
            set
            {
                Button.Available = value;
                if (Separator != null) Separator.Available = value;
                // Mono lays the bar out again only for items it already shows: the bar does it here.
                if (Button.Owner != null) Button.Owner.PerformLayout();
            }
        }
        public bool Enabled { get { return Button.Enabled; } set { Button.Enabled = value; } }
        public bool Checked { get { return Button.Checked; } set { Button.Checked = value; } }
    }
}

namespace AxXtremeCommandBars
{
    using XtremeCommandBars;

    public class _DCommandBarsEvents_ResizeClientEvent
    {
        public int left, top, right, bottom;
        public _DCommandBarsEvents_ResizeClientEvent(int left, int top, int right, int bottom)
        {
            this.left = left; this.top = top; this.right = right; this.bottom = bottom;
        }
    }
    public delegate void _DCommandBarsEvents_ResizeClientEventHandler(object sender, _DCommandBarsEvents_ResizeClientEvent e);

    public class _DCommandBarsEvents_ExecuteEvent
    {
        public CommandBarControl control;
        public _DCommandBarsEvents_ExecuteEvent(CommandBarControl control) { this.control = control; }
    }
    public delegate void _DCommandBarsEvents_ExecuteEventHandler(object sender, _DCommandBarsEvents_ExecuteEvent e);

    public class AxCommandBars : Control, ISupportInitialize
    {
        private readonly ToolStrip fBar = new ToolStrip { Dock = DockStyle.Fill, GripStyle = ToolStripGripStyle.Hidden };
        private Control fHost;

        public AxCommandBars()
        {
            Controls.Add(fBar);
            fBar.ItemClicked += (s, e) =>
            {
                var control = e.ClickedItem.Tag as CommandBarControl;
                if (control != null && Execute != null)
                    Execute(this, new _DCommandBarsEvents_ExecuteEvent(control));
            };
        }

        public AxHost.State OcxState { get; set; }
        public XTPVisualTheme VisualTheme { get; set; }

        public event _DCommandBarsEvents_ResizeClientEventHandler ResizeClient;
        public event _DCommandBarsEvents_ExecuteEventHandler Execute;

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Adds a command button with the given id and caption.</summary>
        public CommandBarControl Add(int id, string caption)
        {
            var control = new CommandBarControl(id, caption);
            fBar.Items.Add(control.Button);
            // The first command shows the bar, which changes the client area.
            if (fBar.Items.Count == 1) OnHostResize(this, EventArgs.Empty);
            return control;
        }

        public CommandBarControl FindControl(int id)
        {
            foreach (ToolStripItem item in fBar.Items)
            {
                var control = item.Tag as CommandBarControl;
                if (control != null && control.Id == id) return control;
            }
            return null;
        }

        /// <summary>Places a group separator before the command when it begins a group.</summary>
        public void RecalcLayout()
        {
            foreach (ToolStripItem item in fBar.Items.Cast<ToolStripItem>().ToArray())
            {
                var control = item.Tag as CommandBarControl;
                if (control != null && control.Separator != null && control.Separator.Owner == null && fBar.Items.IndexOf(item) > 0)
                    fBar.Items.Insert(fBar.Items.IndexOf(item), control.Separator);
            }
            OnHostResize(this, EventArgs.Empty);
        }

        /// <summary>The part of the parent's client area left below the bar: left, top, right, bottom.</summary>
        public void GetClientRect(out int left, out int top, out int right, out int bottom)
        {
            Size size = Parent != null ? Parent.ClientSize : Size;
            left = 0;
            top = Dock == DockStyle.Bottom ? 0 : Height;
            right = size.Width;
            bottom = Dock == DockStyle.Bottom ? size.Height - Height : size.Height;
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            if (fHost != null) fHost.Resize -= OnHostResize;
            fHost = Parent;
            if (Dock == DockStyle.None) Dock = DockStyle.Top;
            Height = 25;
            if (fHost != null) fHost.Resize += OnHostResize;
        }

        private void OnHostResize(object sender, EventArgs e)
        {
            // Like the ActiveX control, the client area is reported once the bar holds commands.
            if (ResizeClient == null || fBar.Items.Count == 0) return;
            int left, top, right, bottom;
            GetClientRect(out left, out top, out right, out bottom);
            ResizeClient(this, new _DCommandBarsEvents_ResizeClientEvent(left, top, right, bottom));
        }
    }

    /// <summary>The image manager control: holds the icon set and shows nothing.</summary>
    public class AxImageManager : Control, ISupportInitialize
    {
        private readonly ImageManagerIcons fIcons = new ImageManagerIcons();
        public AxHost.State OcxState { get; set; }
        public ImageManagerIcons Icons { get { return fIcons; } }
        public void BeginInit() { }
        public void EndInit() { }
    }
}
