// Stand-in for DevExpress WinForms editors' settings objects (DevExpress.Utils appearance, XtraEditors.Controls/Mask/Repository): plain property holders that notify the control they belong to.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { True, False, Default }
    public enum HorzAlignment { Default, Near, Center, Far }

    // A column's display format, e.g. "{0:yyyy-MM-dd}".
    public class FormatInfo { public string FormatString { get; set; } }

    public class AppearanceOptions
    {
        bool useFont, useForeColor, useBackColor, useTextOptions;
        internal Action Changed;
        public bool UseFont { get { return useFont; } set { useFont = value; Changed?.Invoke(); } }
        public bool UseForeColor { get { return useForeColor; } set { useForeColor = value; Changed?.Invoke(); } }
        public bool UseBackColor { get { return useBackColor; } set { useBackColor = value; Changed?.Invoke(); } }
        public bool UseTextOptions { get { return useTextOptions; } set { useTextOptions = value; Changed?.Invoke(); } }
    }

    /// <summary>
    /// DevExpress TextOptions also carries vertical alignment, word wrapping and trimming. This
    /// stub keeps only the horizontal alignment.
    /// </summary>
    public class TextOptions
    {
        HorzAlignment hAlignment;
        internal Action Changed;
        public HorzAlignment HAlignment { get { return hAlignment; } set { hAlignment = value; Changed?.Invoke(); } }
    }

    /// <summary>
    /// The DevExpress appearance object also holds settings such as a second back color, gradient
    /// mode, border color and image. This stub holds only the font, fore and back colors and the
    /// horizontal alignment.
    /// </summary>
    public class AppearanceObject
    {
        Font font;
        Color foreColor = Color.Empty, backColor = Color.Empty;
        public AppearanceObject()
        {
            Options = new AppearanceOptions { Changed = OnChanged };
            TextOptions = new TextOptions { Changed = OnChanged };
        }
        internal event EventHandler Changed;
        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
        public AppearanceOptions Options { get; }
        public TextOptions TextOptions { get; }
        public Font Font { get { return font ?? Control.DefaultFont; } set { font = value; Options.UseFont = value != null; } }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; Options.UseForeColor = !value.IsEmpty; } }
        public Color BackColor { get { return backColor; } set { backColor = value; Options.UseBackColor = !value.IsEmpty; } }
        public void Assign(AppearanceObject source)
        {
            font = source.font; foreColor = source.foreColor; backColor = source.backColor;
            Options.UseFont = source.Options.UseFont; Options.UseForeColor = source.Options.UseForeColor;
            Options.UseBackColor = source.Options.UseBackColor; Options.UseTextOptions = source.Options.UseTextOptions;
            TextOptions.HAlignment = source.TextOptions.HAlignment;
        }
        internal void ApplyTo(Control c)
        {
            if (Options.UseFont && font != null) c.Font = font;
            if (Options.UseForeColor && !foreColor.IsEmpty) c.ForeColor = foreColor;
            if (Options.UseBackColor && !backColor.IsEmpty) c.BackColor = backColor;
        }
        internal void ApplyTo(ToolStripItem item)
        {
            if (Options.UseFont && font != null) item.Font = font;
            if (Options.UseForeColor && !foreColor.IsEmpty) item.ForeColor = foreColor;
            if (Options.UseBackColor && !backColor.IsEmpty) item.BackColor = backColor;
        }
        internal ContentAlignment Align(ContentAlignment current)
        {
            if (!Options.UseTextOptions) return current;
            switch (TextOptions.HAlignment)
            {
                case HorzAlignment.Center: return ContentAlignment.MiddleCenter;
                case HorzAlignment.Far: return ContentAlignment.MiddleRight;
                case HorzAlignment.Near: return ContentAlignment.MiddleLeft;
                default: return current;
            }
        }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    /// <summary>
    /// The DevExpress MaskType enum has further kinds, such as DateTimeAdvancingCaret, that this
    /// stub leaves out.
    /// </summary>
    public enum MaskType { None, DateTime, Numeric, RegEx, Regular, Simple }

    public class MaskProperties
    {
        string editMask = "";
        MaskType maskType;
        internal Action Changed;
        public MaskType MaskType { get { return maskType; } set { maskType = value; Changed?.Invoke(); } }
        public string EditMask { get { return editMask; } set { editMask = value ?? ""; Changed?.Invoke(); } }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>
    /// The DevExpress enum has more button kinds, such as Up, Down, Left and Right, that this stub
    /// leaves out.
    /// </summary>
    public enum ButtonPredefines { Ellipsis, Combo, DropDown, Glyph, Delete, OK, Close, Plus, Minus }
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }
    public enum ProgressViewStyle { Broken, Solid }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ShowDropDown { SingleClick, DoubleClick, Never }

    public class EditorButton
    {
        ButtonPredefines kind;
        string caption = "";
        bool visible = true, enabled = true;
        internal EditorButtonCollection Collection;
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { this.kind = kind; }
        public EditorButton(ButtonPredefines kind, string caption) { this.kind = kind; this.caption = caption; }
        void Changed() { Collection?.Changed(); }
        public ButtonPredefines Kind { get { return kind; } set { kind = value; Changed(); } }
        public string Caption { get { return caption; } set { caption = value; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }
        public object Tag { get; set; }
        internal string DisplayText
        {
            get
            {
                switch (kind)
                {
                    case ButtonPredefines.Glyph: return caption;
                    case ButtonPredefines.Combo: case ButtonPredefines.DropDown: return "▼";
                    case ButtonPredefines.Delete: case ButtonPredefines.Close: return "×";
                    case ButtonPredefines.OK: return "OK";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "-";
                    default: return "...";
                }
            }
        }
    }

    public class EditorButtonCollection : CollectionBase
    {
        internal Action Owner;
        internal void Changed() { Owner?.Invoke(); }
        public EditorButton this[int index] { get { return (EditorButton)List[index]; } }
        public int Add(EditorButton button) { return List.Add(button); }
        public void AddRange(EditorButton[] buttons) { foreach (EditorButton b in buttons) List.Add(b); }
        protected override void OnInsertComplete(int index, object value) { ((EditorButton)value).Collection = this; Changed(); }
        protected override void OnRemoveComplete(int index, object value) { Changed(); }
        protected override void OnClearComplete() { Changed(); }
    }

    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    public class ComboBoxItemCollection : CollectionBase
    {
        internal Action Owner;
        public object this[int index] { get { return List[index]; } set { List[index] = value; } }
        public int Add(object item) { return List.Add(item); }
        public void AddRange(object[] items) { foreach (object o in items) List.Add(o); }
        public void Remove(object item) { List.Remove(item); }
        public bool Contains(object item) { return List.Contains(item); }
        public int IndexOf(object item) { return List.IndexOf(item); }
        protected override void OnInsertComplete(int index, object value) { Owner?.Invoke(); }
        protected override void OnRemoveComplete(int index, object value) { Owner?.Invoke(); }
        protected override void OnSetComplete(int index, object oldValue, object newValue) { Owner?.Invoke(); }
        protected override void OnClearComplete() { Owner?.Invoke(); }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() { }
        public LookUpColumnInfo(string fieldName) { FieldName = fieldName; }
        public LookUpColumnInfo(string fieldName, string caption) { FieldName = fieldName; Caption = caption; }
        public string FieldName { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; } = true;
        public int Width { get; set; } = 20;
    }

    public class LookUpColumnInfoCollection : CollectionBase
    {
        internal Action Owner;
        public LookUpColumnInfo this[int index] { get { return (LookUpColumnInfo)List[index]; } }
        public int Add(LookUpColumnInfo column) { return List.Add(column); }
        public void AddRange(LookUpColumnInfo[] columns) { foreach (LookUpColumnInfo c in columns) List.Add(c); }
        protected override void OnInsertComplete(int index, object value) { Owner?.Invoke(); }
        protected override void OnRemoveComplete(int index, object value) { Owner?.Invoke(); }
        protected override void OnClearComplete() { Owner?.Invoke(); }
    }

    public class DatesCollection : CollectionBase
    {
        internal Action Owner;
        public DateTime this[int index] { get { return (DateTime)List[index]; } }
        public int Add(DateTime date)
        {
            int i = List.IndexOf(date.Date);
            return i >= 0 ? i : List.Add(date.Date);
        }
        public void AddRange(DatesCollection dates) { foreach (DateTime d in dates) Add(d); }
        public void Remove(DateTime date) { int i = List.IndexOf(date.Date); if (i >= 0) RemoveAt(i); }
        public void RemoveRange(DatesCollection dates) { foreach (DateTime d in dates) Remove(d); }
        public bool Contains(DateTime date) { return List.Contains(date.Date); }
        protected override void OnInsertComplete(int index, object value) { Owner?.Invoke(); }
        protected override void OnRemoveComplete(int index, object value) { Owner?.Invoke(); }
        protected override void OnClearComplete() { Owner?.Invoke(); }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    public class RepositoryItem : Component, ISupportInitialize
    {
        int initCount;
        BorderStyles borderStyle;
        bool readOnly, autoHeight = true;
        public RepositoryItem() { Appearance.Changed += delegate { OnPropertiesChanged(); }; }
        internal event EventHandler PropertiesChanged;
        protected internal void OnPropertiesChanged() { if (initCount == 0) PropertiesChanged?.Invoke(this, EventArgs.Empty); }
        public string Name { get; set; }
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public bool AutoHeight { get { return autoHeight; } set { autoHeight = value; OnPropertiesChanged(); } }
        public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; OnPropertiesChanged(); } }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnPropertiesChanged(); } }
        public void BeginInit() { initCount++; }
        public void EndInit() { if (initCount > 0 && --initCount == 0) OnPropertiesChanged(); }
        public virtual void Assign(RepositoryItem item)
        {
            BeginInit();
            foreach (PropertyInfo p in item.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                PropertyInfo target = GetType().GetProperty(p.Name, BindingFlags.Public | BindingFlags.Instance);
                if (target == null || p.GetIndexParameters().Length > 0 || !typeof(RepositoryItem).IsAssignableFrom(p.DeclaringType)) continue;
                object value = p.GetValue(item, null);
                object mine = target.GetValue(this, null);
                if (target.CanWrite && target.PropertyType.IsAssignableFrom(p.PropertyType)) target.SetValue(this, value, null);
                else if (mine is AppearanceObject) ((AppearanceObject)mine).Assign((AppearanceObject)value);
                else if (mine is MaskProperties) { ((MaskProperties)mine).MaskType = ((MaskProperties)value).MaskType; ((MaskProperties)mine).EditMask = ((MaskProperties)value).EditMask; }
                else if (mine is RepositoryItem) ((RepositoryItem)mine).Assign((RepositoryItem)value);
                else if (mine is IList && value is IList && mine != value)
                {
                    ((IList)mine).Clear();
                    foreach (object o in (IList)value) ((IList)mine).Add(o);
                }
            }
            EndInit();
        }
    }

    public class RepositoryItemCollection : CollectionBase
    {
        public RepositoryItem this[int index] { get { return (RepositoryItem)List[index]; } }
        public int Add(RepositoryItem item) { return List.Add(item); }
        public void AddRange(RepositoryItem[] items) { foreach (RepositoryItem i in items) List.Add(i); }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        int maxLength;
        string nullText = "";
        public RepositoryItemTextEdit() { Mask.Changed = OnPropertiesChanged; }
        public MaskProperties Mask { get; } = new MaskProperties();
        public int MaxLength { get { return maxLength; } set { maxLength = value; OnPropertiesChanged(); } }
        public string NullText { get { return nullText; } set { nullText = value ?? ""; OnPropertiesChanged(); } }
    }

    /// <summary>
    /// This stub adds nothing to the text item. The DevExpress memo item adds multi-line settings
    /// such as WordWrap and ScrollBars.
    /// </summary>
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit { }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        TextEditStyles textEditStyle;
        public RepositoryItemButtonEdit() { Buttons.Owner = OnPropertiesChanged; }
        public EditorButtonCollection Buttons { get; } = new EditorButtonCollection();
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnPropertiesChanged(); } }
        public event ButtonPressedEventHandler ButtonClick;
        internal void RaiseButtonClick(object sender, ButtonPressedEventArgs e) { ButtonClick?.Invoke(sender, e); }
    }

    /// <summary>
    /// This stub adds nothing to the button item. The DevExpress hyperlink item has link settings
    /// such as SingleClick and an OpenLink event.
    /// </summary>
    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        public RepositoryItemComboBox() { Items.Owner = OnPropertiesChanged; }
        public ComboBoxItemCollection Items { get; } = new ComboBoxItemCollection();
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        object dataSource;
        string displayMember = "", valueMember = "";
        public RepositoryItemLookUpEdit() { Columns.Owner = OnPropertiesChanged; }
        public object DataSource { get { return dataSource; } set { dataSource = value; OnPropertiesChanged(); } }
        public string DisplayMember { get { return displayMember; } set { displayMember = value ?? ""; OnPropertiesChanged(); } }
        public string ValueMember { get { return valueMember; } set { valueMember = value ?? ""; OnPropertiesChanged(); } }
        public LookUpColumnInfoCollection Columns { get; } = new LookUpColumnInfoCollection();
        public bool ShowHeader { get; set; } = true;
        public bool ShowFooter { get; set; } = true;
        internal string DisplayField
        {
            get { return displayMember != "" ? displayMember : Columns.Count > 0 ? Columns[0].FieldName : valueMember; }
        }
        public int GetDataSourceRowIndex(string fieldName, object value)
        {
            IList list = DevExpress.XtraGrid.DataAccess.GetList(dataSource, null);
            for (int i = 0; list != null && i < list.Count; i++)
                if (Equals(DevExpress.XtraGrid.DataAccess.GetValue(list[i], fieldName), value)) return i;
            return -1;
        }
        public object GetDataSourceValue(string fieldName, int rowIndex)
        {
            IList list = DevExpress.XtraGrid.DataAccess.GetList(dataSource, null);
            return list == null || rowIndex < 0 || rowIndex >= list.Count ? null : DevExpress.XtraGrid.DataAccess.GetValue(list[rowIndex], fieldName);
        }
    }

    /// <summary>
    /// This stub adds nothing to the button item. The DevExpress time item has its own time
    /// formatting and editing settings.
    /// </summary>
    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit { }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        ShowDropDown showDropDown;
        DefaultBoolean vistaEditTime = DefaultBoolean.Default;
        public RepositoryItemDateEdit() { Buttons.Add(new EditorButton(ButtonPredefines.Combo)); }
        public RepositoryItemTimeEdit VistaTimeProperties { get; } = new RepositoryItemTimeEdit();
        public DefaultBoolean VistaEditTime { get { return vistaEditTime; } set { vistaEditTime = value; OnPropertiesChanged(); } }
        public ShowDropDown ShowDropDown { get { return showDropDown; } set { showDropDown = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal increment = 1, minValue, maxValue;
        bool isFloatValue = true;
        public DefaultBoolean AllowNullInput { get; set; } = DefaultBoolean.Default;
        public decimal Increment { get { return increment; } set { increment = value; OnPropertiesChanged(); } }
        public decimal MinValue { get { return minValue; } set { minValue = value; OnPropertiesChanged(); } }
        public decimal MaxValue { get { return maxValue; } set { maxValue = value; OnPropertiesChanged(); } }
        public bool IsFloatValue { get { return isFloatValue; } set { isFloatValue = value; OnPropertiesChanged(); } }
        public bool ValidateOnEnterKey { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";
        bool allowGrayed;
        public string Caption { get { return caption; } set { caption = value ?? ""; OnPropertiesChanged(); } }
        public bool AllowGrayed { get { return allowGrayed; } set { allowGrayed = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        int minimum, maximum = 100;
        ProgressViewStyle viewStyle;
        public int Minimum { get { return minimum; } set { minimum = value; OnPropertiesChanged(); } }
        public int Maximum { get { return maximum; } set { maximum = value; OnPropertiesChanged(); } }
        public ProgressViewStyle ProgressViewStyle { get { return viewStyle; } set { viewStyle = value; OnPropertiesChanged(); } }
        public bool ShowTitle { get; set; }
    }
}
