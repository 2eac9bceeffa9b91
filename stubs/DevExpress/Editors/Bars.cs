// Stand-in for DevExpress XtraBars (namespaces DevExpress.XtraBars, .Alerter): bars are ToolStrips docked on the manager's form, the alert control shows a small self-closing topmost popup.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    public enum BarItemLinkAlignment { Default, Left, Right }
    public enum BarDockStyle { None, Left, Top, Right, Bottom, Standalone }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        public BarItem Item { get; }
        public BarItemLink Link { get; }
    }
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class BarItem : Component
    {
        string caption = "", hint;
        bool enabled = true;
        BarItemLinkAlignment alignment;
        Image glyph;
        internal readonly List<BarItemLink> Links = new List<BarItemLink>();
        public BarItem() { Appearance.Changed += delegate { Update(); }; }
        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public string Caption { get { return caption; } set { caption = value ?? ""; Update(); } }
        public string Hint { get { return hint; } set { hint = value; Update(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Update(); } }
        public Image Glyph { get { return glyph; } set { glyph = value; Update(); } }
        public BarItemLinkAlignment Alignment { get { return alignment; } set { alignment = value; Update(); } }
        public event ItemClickEventHandler ItemClick;
        public void PerformClick() { Click(Links.Count > 0 ? Links[0] : null); }
        internal void Click(BarItemLink link)
        {
            ItemClickEventArgs e = new ItemClickEventArgs(this, link);
            ItemClick?.Invoke(this, e);
            Manager?.RaiseItemClick(e);
        }
        internal virtual ToolStripItem CreateToolStripItem() { return new ToolStripButton(); }
        void Update() { foreach (BarItemLink l in Links) l.Update(); }
    }

    public class BarStaticItem : BarItem
    {
        internal override ToolStripItem CreateToolStripItem() { return new ToolStripLabel(); }
    }

    public class BarButtonItem : BarItem { }

    public class BarItemLink
    {
        internal ToolStripItem ToolItem;
        internal BarItemLink(BarItem item, Bar bar) { Item = item; Bar = bar; }
        public BarItem Item { get; }
        public Bar Bar { get; }
        internal void Realize(ToolStrip strip)
        {
            ToolItem = Item.CreateToolStripItem();
            ToolItem.Click += delegate { Item.Click(this); };
            Update();
            strip.Items.Add(ToolItem);
        }
        internal void Update()
        {
            if (ToolItem == null) return;
            ToolItem.Text = Item.Caption;
            ToolItem.Name = Item.Name;
            ToolItem.ToolTipText = Item.Hint;
            ToolItem.Enabled = Item.Enabled;
            ToolItem.Image = Item.Glyph;
            ToolItem.Alignment = Item.Alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            Item.Appearance.ApplyTo(ToolItem);
        }
    }

    public class BarItemLinkCollection : CollectionBase
    {
        readonly Bar bar;
        internal BarItemLinkCollection(Bar bar) { this.bar = bar; }
        public BarItemLink this[int index] { get { return (BarItemLink)List[index]; } }
        public BarItemLink Add(BarItem item)
        {
            BarItemLink link = new BarItemLink(item, bar);
            item.Links.Add(link);
            if (item.Manager == null) item.Manager = bar.Manager;
            List.Add(link);
            if (bar.Strip != null) link.Realize(bar.Strip);
            return link;
        }
        public void Remove(BarItemLink link) { List.Remove(link); }
        protected override void OnRemoveComplete(int index, object value)
        {
            BarItemLink link = (BarItemLink)value;
            link.Item.Links.Remove(link);
            link.ToolItem?.Dispose();
        }
        protected override void OnClear()
        {
            foreach (BarItemLink link in List) { link.Item.Links.Remove(link); link.ToolItem?.Dispose(); }
        }
    }

    public class Bar
    {
        BarDockStyle dockStyle = BarDockStyle.Top;
        string text = "";
        bool visible = true;
        internal ToolStrip Strip;
        public Bar() { ItemLinks = new BarItemLinkCollection(this); }
        public Bar(BarManager manager, string name) : this()
        {
            BarName = name;
            Text = name;
            manager?.Bars.Add(this);
        }
        public BarManager Manager { get; internal set; }
        public string BarName { get; set; }
        public string Text { get { return text; } set { text = value ?? ""; if (Strip != null) Strip.Text = text; } }
        public BarItemLinkCollection ItemLinks { get; }
        public BarDockStyle DockStyle { get { return dockStyle; } set { dockStyle = value; Realize(); } }
        public bool Visible { get { return visible; } set { visible = value; if (Strip != null) Strip.Visible = value; } }
        internal void Realize()
        {
            Control form = Manager?.Form;
            if (form == null) return;
            if (Strip == null)
            {
                Strip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Text = text, Visible = visible };
                foreach (BarItemLink link in ItemLinks) link.Realize(Strip);
                form.Controls.Add(Strip);
            }
            switch (dockStyle)
            {
                case BarDockStyle.Bottom: Strip.Dock = System.Windows.Forms.DockStyle.Bottom; break;
                case BarDockStyle.Left: Strip.Dock = System.Windows.Forms.DockStyle.Left; break;
                case BarDockStyle.Right: Strip.Dock = System.Windows.Forms.DockStyle.Right; break;
                case BarDockStyle.Top: Strip.Dock = System.Windows.Forms.DockStyle.Top; break;
                // BarDockStyle.Standalone falls to the default here and leaves the strip undocked
                // on the form, while DevExpress shows a standalone bar inside a
                // StandaloneBarDockControl placed by the program.
                default: Strip.Dock = System.Windows.Forms.DockStyle.None; break;
            }
        }
    }

    public class BarsCollection : CollectionBase
    {
        readonly BarManager manager;
        internal BarsCollection(BarManager manager) { this.manager = manager; }
        public Bar this[int index] { get { return (Bar)List[index]; } }
        public Bar this[string barName]
        {
            get { foreach (Bar b in List) if (b.BarName == barName) return b; return null; }
        }
        public int Add(Bar bar) { return List.Contains(bar) ? List.IndexOf(bar) : List.Add(bar); }
        protected override void OnInsertComplete(int index, object value)
        {
            Bar bar = (Bar)value;
            bar.Manager = manager;
            bar.Realize();
        }
    }

    public class BarItems : CollectionBase
    {
        readonly BarManager manager;
        internal BarItems(BarManager manager) { this.manager = manager; }
        public BarItem this[int index] { get { return (BarItem)List[index]; } }
        public int Add(BarItem item) { return List.Add(item); }
        public void AddRange(BarItem[] items) { foreach (BarItem i in items) List.Add(i); }
        protected override void OnInsertComplete(int index, object value) { ((BarItem)value).Manager = manager; }
    }

    public class BarManager : Component
    {
        Control form;
        Bar statusBar;
        public BarManager() { Bars = new BarsCollection(this); Items = new BarItems(this); }
        public BarManager(IContainer container) : this() { container?.Add(this); }
        public BarsCollection Bars { get; }
        public BarItems Items { get; }
        public event ItemClickEventHandler ItemClick;
        internal void RaiseItemClick(ItemClickEventArgs e) { ItemClick?.Invoke(this, e); }
        public Control Form
        {
            get { return form; }
            set { form = value; foreach (Bar b in Bars) b.Realize(); }
        }
        public Bar StatusBar
        {
            get { return statusBar; }
            set
            {
                statusBar = value;
                if (value == null) return;
                Bars.Add(value);
                value.DockStyle = BarDockStyle.Bottom;
            }
        }
    }
}

namespace DevExpress.XtraBars.Alerter
{
    public class AlertButton
    {
        public AlertButton() { }
        public AlertButton(Image image) { Image = image; }
        public string Name { get; set; }
        public string Hint { get; set; }
        public Image Image { get; set; }
        public bool Visible { get; set; } = true;
        public bool Enabled { get; set; } = true;
    }

    public class AlertButtonCollection : CollectionBase
    {
        public AlertButton this[int index] { get { return (AlertButton)List[index]; } }
        public int Add(AlertButton button) { return List.Add(button); }
        public void AddRange(AlertButton[] buttons) { foreach (AlertButton b in buttons) List.Add(b); }
    }

    public class AlertButtonClickEventArgs : EventArgs
    {
        public AlertButtonClickEventArgs(AlertButton button, Form alertForm) { Button = button; AlertForm = alertForm; }
        public AlertButton Button { get; }
        public string ButtonName { get { return Button?.Name; } }
        public Form AlertForm { get; }
    }
    public delegate void AlertButtonClickEventHandler(object sender, AlertButtonClickEventArgs e);

    public class AlertControl : Component
    {
        class AlertForm : Form
        {
            protected override bool ShowWithoutActivation { get { return true; } }
        }

        public AlertControl() { }
        public AlertControl(IContainer container) { container?.Add(this); }
        public bool AllowHtmlText { get; set; }
        public int AutoFormDelay { get; set; } = 7000;
        public AlertButtonCollection Buttons { get; } = new AlertButtonCollection();
        public event AlertButtonClickEventHandler ButtonClick;

        public void Show(Form owner, string caption, string text) { Show(owner, caption, text, null); }

        public void Show(Form owner, string caption, string text, Image image)
        {
            // With AllowHtmlText set, this stub strips every tag and shows plain text, while
            // DevExpress's alert window renders supported tags such as bold or colour as
            // formatting.
            if (AllowHtmlText && text != null) text = System.Text.RegularExpressions.Regex.Replace(text, "<[^>]+>", "");
            AlertForm form = new AlertForm
            {
                Text = caption, FormBorderStyle = FormBorderStyle.FixedToolWindow, TopMost = true, ShowInTaskbar = false,
                StartPosition = FormStartPosition.Manual, ClientSize = new Size(260, 90), BackColor = SystemColors.Info
            };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 28, FlowDirection = FlowDirection.RightToLeft };
            foreach (AlertButton b in Buttons)
            {
                if (!b.Visible) continue;
                Button button = new Button { Image = b.Image, Text = b.Image == null ? b.Hint : "", Size = new Size(b.Image == null ? 70 : 26, 24), Enabled = b.Enabled };
                new ToolTip().SetToolTip(button, b.Hint);
                AlertButton alertButton = b;
                button.Click += delegate { ButtonClick?.Invoke(this, new AlertButtonClickEventArgs(alertButton, form)); };
                buttons.Controls.Add(button);
            }
            if (buttons.Controls.Count > 0) form.Controls.Add(buttons);
            PictureBox picture = new PictureBox { Image = image, Dock = DockStyle.Left, Width = image == null ? 0 : image.Width + 8, SizeMode = PictureBoxSizeMode.CenterImage };
            form.Controls.Add(new Label { Text = (text ?? "").Trim(), Dock = DockStyle.Fill, Padding = new Padding(6), TextAlign = ContentAlignment.MiddleLeft });
            form.Controls.Add(picture);
            Rectangle area = Screen.FromPoint(owner != null ? owner.Location : Point.Empty).WorkingArea;
            form.Location = new Point(area.Right - form.Width - 8, area.Bottom - form.Height - 8);
            Timer timer = new Timer { Interval = Math.Max(500, AutoFormDelay) };
            timer.Tick += delegate { timer.Dispose(); form.Close(); };
            form.FormClosed += delegate { timer.Dispose(); form.Dispose(); };
            form.Show();
            timer.Start();
        }
    }
}
