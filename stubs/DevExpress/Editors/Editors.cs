// Stand-in for DevExpress XtraEditors controls (namespace DevExpress.XtraEditors): each editor is the matching Windows Forms control with EditValue and a Properties object that takes effect on it.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }

    public interface IBaseEdit
    {
        object EditValue { get; set; }
        event EventHandler EditValueChanged;
        RepositoryItem Properties { get; }
    }

    internal static class EditHelper
    {
        /// <summary>
        /// This stub imitates ReadOnly by disabling the control, so it greys out and takes no focus
        /// or selection; DevExpress keeps a read-only editor enabled and focusable and only blocks
        /// changes to its value.
        /// </summary>
        internal static void ApplyReadOnly(Control c, bool value, ref bool last)
        {
            if (value == last) return;
            last = value;
            c.Enabled = !value;
        }
    }

    public class XtraForm : Form { }

    public class XtraUserControl : UserControl { }

    public class XtraScrollableControl : Panel, ISupportInitialize
    {
        public XtraScrollableControl() { AutoScroll = true; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        BorderStyles borderStyle;
        public PanelControl() { base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle; }
        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle; }
        }
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        public void BeginInit() { }
        public void EndInit() { }
    }

    public class LabelControl : Label
    {
        Color lineColor = Color.Gray;
        bool lineVisible;
        public LabelControl()
        {
            AutoSize = true;
            Appearance.Changed += delegate { Appearance.ApplyTo(this); TextAlign = Appearance.Align(TextAlign); };
        }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public Color LineColor { get { return lineColor; } set { lineColor = value; Invalidate(); } }
        public bool LineVisible { get { return lineVisible; } set { lineVisible = value; Invalidate(); } }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!lineVisible) return;
            int x = TextRenderer.MeasureText(Text, Font).Width + 2, y = Height / 2;
            using (Pen pen = new Pen(lineColor)) e.Graphics.DrawLine(pen, x, y, Width, y);
        }
    }

    public class SimpleButton : Button
    {
        ImageLocation imageLocation;
        public SimpleButton() { Appearance.Changed += delegate { Appearance.ApplyTo(this); }; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public ImageLocation ImageLocation
        {
            get { return imageLocation; }
            set
            {
                imageLocation = value;
                // Only TopCenter and MiddleLeft change the layout in this stub; every other
                // ImageLocation keeps the button's current alignment, while DevExpress positions
                // the image for each value.
                if (value == ImageLocation.TopCenter) { ImageAlign = ContentAlignment.TopCenter; TextAlign = ContentAlignment.BottomCenter; TextImageRelation = TextImageRelation.ImageAboveText; }
                else if (value == ImageLocation.MiddleLeft) { ImageAlign = ContentAlignment.MiddleLeft; TextImageRelation = TextImageRelation.ImageBeforeText; }
            }
        }
    }

    public static class XtraMessageBox
    {
        /// <summary>
        /// Every overload shows the standard Windows Forms message box, not DevExpress's skinned
        /// dialog.
        /// </summary>
        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
    }

    public class TextEdit : TextBox, IBaseEdit
    {
        readonly RepositoryItemTextEdit properties;
        object editValue;
        bool updating;
        public TextEdit()
        {
            properties = CreateProperties();
            properties.PropertiesChanged += delegate { ApplyProperties(); };
        }
        protected virtual RepositoryItemTextEdit CreateProperties() { return new RepositoryItemTextEdit(); }
        public RepositoryItemTextEdit Properties { get { return properties; } }
        RepositoryItem IBaseEdit.Properties { get { return properties; } }
        public event EventHandler EditValueChanged;
        public virtual object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                updating = true;
                Text = Convert.ToString(value, CultureInfo.CurrentCulture);
                updating = false;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (updating) return;
            editValue = Text;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
        protected override void OnValidating(CancelEventArgs e)
        {
            base.OnValidating(e);
            Mask.MaskProperties mask = properties.Mask;
            // A RegEx mask is checked only when the editor validates, cancelling the focus change
            // on a mismatch, and other mask types are ignored; DevExpress's masks act while
            // typing, rejecting characters that cannot match and formatting numeric or date input.
            if (mask.MaskType == Mask.MaskType.RegEx && mask.EditMask != "" && Text != "" && !System.Text.RegularExpressions.Regex.IsMatch(Text, "^(?:" + mask.EditMask + ")$"))
                e.Cancel = true;
        }
        protected virtual void ApplyProperties()
        {
            ReadOnly = properties.ReadOnly;
            MaxLength = properties.MaxLength > 0 ? properties.MaxLength : 32767;
            BorderStyle = properties.BorderStyle == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.Fixed3D;
            properties.Appearance.ApplyTo(this);
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() { Multiline = true; ScrollBars = ScrollBars.Vertical; AcceptsReturn = true; }
        protected override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemMemoEdit(); }
        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }
    }

    public class ButtonEdit : TextEdit
    {
        readonly System.Collections.Generic.List<Button> buttons = new System.Collections.Generic.List<Button>();
        public ButtonEdit() { ApplyProperties(); }
        protected override RepositoryItemTextEdit CreateProperties() { return new RepositoryItemButtonEdit(); }
        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }
        public event ButtonPressedEventHandler ButtonClick;
        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            RepositoryItemButtonEdit p = Properties;
            if (p.TextEditStyle != TextEditStyles.Standard) ReadOnly = true;
            if (buttons == null) return;
            foreach (Button old in buttons) old.Dispose();
            buttons.Clear();
            foreach (EditorButton b in p.Buttons)
            {
                if (!b.Visible) continue;
                Button btn = new Button { Enabled = b.Enabled, TabStop = false, Cursor = Cursors.Default };
                EditorButton editorButton = b;
                btn.Paint += (s, e) => TextRenderer.DrawText(e.Graphics, editorButton.DisplayText, Font, btn.ClientRectangle, btn.Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                btn.Click += delegate { PerformButtonClick(editorButton); };
                buttons.Add(btn);
            }
            LayoutButtons();
        }
        void LayoutButtons()
        {
            int right = Right - 2;
            for (int i = buttons.Count - 1; i >= 0; i--)
            {
                Button b = buttons[i];
                b.Parent = Parent;
                if (Parent == null) continue;
                b.SetBounds(right - 20, Top + 2, 20, Height - 4);
                b.Visible = Visible;
                b.BringToFront();
                right -= 20;
            }
        }
        protected override void OnParentChanged(EventArgs e) { base.OnParentChanged(e); LayoutButtons(); }
        protected override void OnLocationChanged(EventArgs e) { base.OnLocationChanged(e); LayoutButtons(); }
        protected override void OnSizeChanged(EventArgs e) { base.OnSizeChanged(e); LayoutButtons(); }
        protected override void OnVisibleChanged(EventArgs e) { base.OnVisibleChanged(e); LayoutButtons(); }
        protected override void Dispose(bool disposing)
        {
            if (disposing) foreach (Button b in buttons) b.Dispose();
            base.Dispose(disposing);
        }
        public void PerformButtonClick(EditorButton button)
        {
            ButtonPressedEventArgs e = new ButtonPressedEventArgs(button);
            Properties.RaiseButtonClick(this, e);
            ButtonClick?.Invoke(this, e);
            OnClick(EventArgs.Empty);
        }
    }

    /// <summary>
    /// This stub is a LinkLabel: its text cannot be typed into and a click opens nothing, while
    /// DevExpress's hyperlink editor is an editable text box that starts the link when clicked.
    /// </summary>
    public class HyperLinkEdit : LinkLabel, IBaseEdit
    {
        readonly RepositoryItemHyperLinkEdit properties = new RepositoryItemHyperLinkEdit();
        public HyperLinkEdit()
        {
            properties.PropertiesChanged += delegate { properties.Appearance.ApplyTo(this); };
            TextChanged += delegate { EditValueChanged?.Invoke(this, EventArgs.Empty); };
        }
        public RepositoryItemHyperLinkEdit Properties { get { return properties; } }
        RepositoryItem IBaseEdit.Properties { get { return properties; } }
        public event EventHandler EditValueChanged;
        public object EditValue { get { return Text == "" ? null : Text; } set { Text = Convert.ToString(value, CultureInfo.CurrentCulture); } }
    }

    public class ComboBoxEdit : ComboBox, IBaseEdit
    {
        readonly RepositoryItemComboBox properties = new RepositoryItemComboBox();
        object editValue;
        bool updating, readOnly;
        public ComboBoxEdit()
        {
            properties.PropertiesChanged += delegate { ApplyProperties(); };
        }
        public RepositoryItemComboBox Properties { get { return properties; } }
        RepositoryItem IBaseEdit.Properties { get { return properties; } }
        public event EventHandler EditValueChanged;
        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                ShowValue();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        void ShowValue()
        {
            updating = true;
            int i = editValue == null ? -1 : Items.IndexOf(editValue);
            SelectedIndex = i;
            if (i < 0 && DropDownStyle == ComboBoxStyle.DropDown) Text = Convert.ToString(editValue, CultureInfo.CurrentCulture);
            updating = false;
        }
        void ApplyProperties()
        {
            BeginUpdate();
            Items.Clear();
            foreach (object o in properties.Items) Items.Add(o);
            EndUpdate();
            DropDownStyle = properties.TextEditStyle == TextEditStyles.Standard ? ComboBoxStyle.DropDown : ComboBoxStyle.DropDownList;
            EditHelper.ApplyReadOnly(this, properties.ReadOnly, ref readOnly);
            properties.Appearance.ApplyTo(this);
            ShowValue();
        }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!updating && SelectedIndex >= 0) { editValue = SelectedItem; EditValueChanged?.Invoke(this, EventArgs.Empty); }
            base.OnSelectedIndexChanged(e);
        }
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            if (updating || SelectedIndex >= 0 || DropDownStyle != ComboBoxStyle.DropDown) return;
            editValue = Text == "" ? null : Text;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    /// <summary>
    /// The drop-down lists only each row's display text in a plain combo list, while DevExpress's
    /// lookup popup shows column headers and several columns per row.
    /// </summary>
    public class LookUpEdit : ComboBox, IBaseEdit
    {
        class Entry
        {
            public object Value; public string Text;
            public override string ToString() { return Text; }
        }
        readonly RepositoryItemLookUpEdit properties = new RepositoryItemLookUpEdit();
        object editValue;
        bool updating, readOnly;
        IBindingList boundList;
        public LookUpEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            DrawMode = DrawMode.OwnerDrawFixed;
            properties.PropertiesChanged += delegate { Fill(); };
        }
        public RepositoryItemLookUpEdit Properties { get { return properties; } }
        RepositoryItem IBaseEdit.Properties { get { return properties; } }
        public event EventHandler EditValueChanged;
        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                ShowValue();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public object GetSelectedDataRow()
        {
            IList list = DevExpress.XtraGrid.DataAccess.GetList(properties.DataSource, null);
            int i = SelectedIndex;
            return list != null && i >= 0 && i < list.Count ? list[i] : null;
        }
        void Fill()
        {
            IList list = DevExpress.XtraGrid.DataAccess.GetList(properties.DataSource, null);
            if (boundList != null) boundList.ListChanged -= OnListChanged;
            boundList = list as IBindingList;
            if (boundList != null) boundList.ListChanged += OnListChanged;
            updating = true;
            BeginUpdate();
            Items.Clear();
            string display = properties.DisplayField;
            for (int i = 0; list != null && i < list.Count; i++)
            {
                object row = list[i];
                object value = properties.ValueMember == "" ? row : DevExpress.XtraGrid.DataAccess.GetValue(row, properties.ValueMember);
                object text = display == "" ? row : DevExpress.XtraGrid.DataAccess.GetValue(row, display);
                Items.Add(new Entry { Value = value, Text = Convert.ToString(text, CultureInfo.CurrentCulture) });
            }
            EndUpdate();
            updating = false;
            EditHelper.ApplyReadOnly(this, properties.ReadOnly, ref readOnly);
            properties.Appearance.ApplyTo(this);
            ShowValue();
        }
        void OnListChanged(object sender, ListChangedEventArgs e) { Fill(); }
        // Raised before the list opens (a click, F4 or Alt+Down), so its owner can query the records afresh.
        public event CancelEventHandler QueryPopUp;
        void OnQueryPopUp() { if (!DroppedDown && QueryPopUp != null) QueryPopUp(this, new CancelEventArgs()); }
        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left) OnQueryPopUp();
            base.OnMouseDown(e);
        }
        // As DevExpress's editor, Delete or Ctrl+Delete clears the value.
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F4 || keyData == (Keys.Down | Keys.Alt)) OnQueryPopUp();
            if ((keyData == Keys.Delete || keyData == (Keys.Delete | Keys.Control)) && !properties.ReadOnly)
            {
                EditValue = null;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        void ShowValue()
        {
            updating = true;
            int index = -1;
            for (int i = 0; editValue != null && i < Items.Count; i++)
                if (Equals(((Entry)Items[i]).Value, editValue)) { index = i; break; }
            SelectedIndex = index;
            updating = false;
            Invalidate();
        }
        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (!updating && SelectedIndex >= 0)
            {
                editValue = ((Entry)SelectedItem).Value;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
            base.OnSelectedIndexChanged(e);
        }
        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            string text = e.Index >= 0 && e.Index < Items.Count ? Items[e.Index].ToString() : properties.NullText;
            Color color = e.Index < 0 ? SystemColors.GrayText : (e.State & DrawItemState.Selected) != 0 ? SystemColors.HighlightText : ForeColor;
            TextRenderer.DrawText(e.Graphics, text, Font, e.Bounds, color, TextFormatFlags.Left | TextFormatFlags.VerticalCenter);
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    public class DateEdit : DateTimePicker, IBaseEdit
    {
        readonly RepositoryItemDateEdit properties;
        object editValue;
        bool updating, readOnly;
        public DateEdit()
        {
            properties = CreateProperties();
            properties.PropertiesChanged += delegate { ShowValue(); };
            updating = true; Value = System.DateTime.Today; // a date picked into an empty editor has no time of day (Mono starts at Now)
            ShowValue();
            CalendarFont = new Font(Font.FontFamily, 14F, GraphicsUnit.Pixel); // Mono draws no day numbers in a calendar with a smaller font
            DropDown += delegate { if (editValue == null) EditValue = Value; }; // opening an empty editor's calendar takes the shown date (Mono raises no CloseUp)
        }
        protected virtual RepositoryItemDateEdit CreateProperties() { return new RepositoryItemDateEdit(); }
        public RepositoryItemDateEdit Properties { get { return properties; } }
        RepositoryItem IBaseEdit.Properties { get { return properties; } }
        public event EventHandler EditValueChanged;
        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (value is DateTime && ((DateTime)value == System.DateTime.MinValue)) value = null;
                if (Equals(editValue, value)) return;
                editValue = value;
                ShowValue();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public DateTime DateTime
        {
            get { return editValue is DateTime ? (DateTime)editValue : System.DateTime.MinValue; }
            set { EditValue = value; }
        }
        void ShowValue()
        {
            updating = true;
            Format = DateTimePickerFormat.Custom;
            ShowUpDown = properties.ShowDropDown == ShowDropDown.Never;
            EditHelper.ApplyReadOnly(this, properties.ReadOnly, ref readOnly);
            if (editValue is DateTime)
            {
                DateTime d = (DateTime)editValue;
                Value = d < MinDate ? MinDate : d > MaxDate ? MaxDate : d;
                CustomFormat = properties.Mask.EditMask != "" ? properties.Mask.EditMask : CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            }
            else CustomFormat = properties.NullText == "" ? " " : "'" + properties.NullText.Replace("'", "") + "'";
            updating = false;
        }
        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (!updating) EditValue = Value;
        }
    }

    public class SpinEdit : NumericUpDown, IBaseEdit
    {
        readonly RepositoryItemSpinEdit properties = new RepositoryItemSpinEdit();
        public SpinEdit()
        {
            properties.PropertiesChanged += delegate { ApplyProperties(); };
            ApplyProperties();
            ValueChanged += delegate { EditValueChanged?.Invoke(this, EventArgs.Empty); };
        }
        public RepositoryItemSpinEdit Properties { get { return properties; } }
        RepositoryItem IBaseEdit.Properties { get { return properties; } }
        public event EventHandler EditValueChanged;
        public object EditValue
        {
            get { return Value; }
            set
            {
                UserEdit = false; // the value set replaces a typed one
                Value = Math.Max(Minimum, Math.Min(Maximum, value == null || value is DBNull ? 0m : Convert.ToDecimal(value, CultureInfo.CurrentCulture)));
                UpdateEditText();
            }
        }
        void ApplyProperties()
        {
            // DevExpress treats MinValue and MaxValue both zero as no limit at all; this stub
            // turns that into bounds of plus or minus 999999999999, so larger values are clamped.
            bool unlimited = properties.MinValue == 0 && properties.MaxValue == 0;
            decimal v = Value;
            Minimum = unlimited ? -999999999999m : properties.MinValue;
            Maximum = unlimited ? 999999999999m : properties.MaxValue;
            Value = Math.Max(Minimum, Math.Min(Maximum, v));
            Increment = properties.Increment;
            ReadOnly = properties.ReadOnly;
            properties.Appearance.ApplyTo(this);
            UpdateEditText();
        }
        // The shown text is rewritten only when it differs: setting the same text raises no TextChanged, which would leave ChangingText set
        // and make the next typed character count as the program's text (so 9 then Up gave 1).
        protected override void UpdateEditText()
        {
            if (UserEdit) ParseEditText();
            if (typing) return;
            string text = Value.ToString(properties.IsFloatValue ? "0.##########" : "0", CultureInfo.CurrentCulture);
            if (Text == text) return;
            ChangingText = true;
            Text = text;
        }
        // As DevExpress's editor, a number being typed is the editor's value at once (the text stays as typed until the editor is left).
        bool typing;
        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            decimal d;
            if (!UserEdit || typing || !decimal.TryParse(Text, NumberStyles.Number, CultureInfo.CurrentCulture, out d) || d < Minimum || d > Maximum) return;
            typing = true;
            try { Value = d; } finally { typing = false; UserEdit = true; }
        }
    }

    public class CheckEdit : CheckBox, IBaseEdit
    {
        readonly RepositoryItemCheckEdit properties = new RepositoryItemCheckEdit();
        public CheckEdit()
        {
            properties.PropertiesChanged += delegate
            {
                Text = properties.Caption;
                ThreeState = properties.AllowGrayed;
                AutoCheck = !properties.ReadOnly;
                properties.Appearance.ApplyTo(this);
            };
            CheckStateChanged += delegate { OnValueChanged(); };
            CheckedChanged += delegate { OnValueChanged(); }; // Mono's Checked setter raises only CheckedChanged
        }
        object lastValue = false;
        void OnValueChanged()
        {
            if (Equals(EditValue, lastValue)) return;
            lastValue = EditValue;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
        public RepositoryItemCheckEdit Properties { get { return properties; } }
        RepositoryItem IBaseEdit.Properties { get { return properties; } }
        public event EventHandler EditValueChanged;
        public object EditValue
        {
            get { return CheckState == CheckState.Indeterminate ? null : (object)Checked; }
            set
            {
                if (value == null || value is DBNull) CheckState = ThreeState ? CheckState.Indeterminate : CheckState.Unchecked;
                else Checked = Convert.ToBoolean(value, CultureInfo.InvariantCulture);
            }
        }
    }

    public class ProgressBarControl : ProgressBar, IBaseEdit
    {
        readonly RepositoryItemProgressBar properties = new RepositoryItemProgressBar();
        public ProgressBarControl()
        {
            properties.PropertiesChanged += delegate
            {
                int p = Value;
                Minimum = properties.Minimum;
                Maximum = Math.Max(properties.Minimum, properties.Maximum);
                Value = Math.Max(Minimum, Math.Min(Maximum, p));
                Style = properties.ProgressViewStyle == ProgressViewStyle.Solid ? ProgressBarStyle.Continuous : ProgressBarStyle.Blocks;
            };
        }
        public RepositoryItemProgressBar Properties { get { return properties; } }
        RepositoryItem IBaseEdit.Properties { get { return properties; } }
        public event EventHandler EditValueChanged;
        public int Position
        {
            get { return Value; }
            set
            {
                int v = Math.Max(Minimum, Math.Min(Maximum, value));
                if (v == Value) return;
                Value = v;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public object EditValue { get { return Position; } set { Position = value == null ? Minimum : Convert.ToInt32(value, CultureInfo.InvariantCulture); } }
    }
}

namespace DevExpress.XtraEditors.DXErrorProvider
{
    public enum ErrorType { None, Default, Information, Warning, Critical }

    public class DXErrorProvider : ErrorProvider
    {
        public DXErrorProvider() { }
        public DXErrorProvider(IContainer container) : base(container) { }
        /// <summary>
        /// The errorType is ignored, so every error shows the standard ErrorProvider icon, while
        /// DevExpress chooses the icon by error type.
        /// </summary>
        public void SetError(Control control, string errorText, ErrorType errorType) { SetError(control, errorText); }
        public void ClearErrors() { Clear(); }
    }
}
