// Stand-in for the DevExpress WinForms controls, which no registry here serves: the editors,
// forms and message box, each on the WinForms control that does its work, with only the members
// that GarneVik calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public class XtraUserControl : UserControl
    {
    }

    public class XtraForm : Form
    {
    }

    public class PanelControl : Panel, ISupportInitialize
    {
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class BaseButton : Button
    {
    }

    public class SimpleButton : BaseButton
    {
    }

    public static class XtraMessageBox
    {
        public static DialogResult Show(string text)
        {
            return Show(text, "", MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None);
        }

        /// <summary>
        /// The icon is ignored and no icon is shown, unlike DevExpress, which shows the standard
        /// icon for it.
        /// </summary>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            using (var form = new XtraMessageBoxForm(text, caption, buttons))
            {
                return form.ShowDialog();
            }
        }
    }

    /// <summary>
    /// The message in a label above one button per answer; the first button is the default one.
    /// </summary>
    public class XtraMessageBoxForm : XtraForm
    {
        public XtraMessageBoxForm(string text, string caption, MessageBoxButtons buttons)
        {
            Text = caption;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = false;
            MaximizeBox = false;
            ShowInTaskbar = false;
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            var layout = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, AutoSize = true, Padding = new Padding(12) };
            layout.Controls.Add(new Label { Text = text, AutoSize = true, MaximumSize = new Size(480, 0), Margin = new Padding(3, 3, 3, 12) });
            var row = new FlowLayoutPanel { AutoSize = true };
            foreach (var answer in Answers(buttons))
            {
                row.Controls.Add(new Button { Text = answer.Value, DialogResult = answer.Key });
            }
            layout.Controls.Add(row);
            Controls.Add(layout);
            AcceptButton = (IButtonControl)row.Controls[0];
        }

        private static Dictionary<DialogResult, string> Answers(MessageBoxButtons buttons)
        {
            switch (buttons)
            {
                case MessageBoxButtons.OKCancel:
                    return new Dictionary<DialogResult, string> { { DialogResult.OK, "确定" }, { DialogResult.Cancel, "取消" } };
                case MessageBoxButtons.YesNo:
                    return new Dictionary<DialogResult, string> { { DialogResult.Yes, "是" }, { DialogResult.No, "否" } };
                case MessageBoxButtons.YesNoCancel:
                    return new Dictionary<DialogResult, string> { { DialogResult.Yes, "是" }, { DialogResult.No, "否" }, { DialogResult.Cancel, "取消" } };
                // AbortRetryIgnore and RetryCancel land here and get a single OK button, while
                // DevExpress shows their own buttons.
                default:
                    return new Dictionary<DialogResult, string> { { DialogResult.OK, "确定" } };
            }
        }
    }

    /// <summary>
    /// An editor: its value, and the WinForms control that shows it, whose key and mouse events are
    /// raised as the editor's own.
    /// </summary>
    public class BaseEdit : Control
    {
        private object _editValue;

        protected BaseEdit(RepositoryItem properties)
        {
            Properties = properties;
            properties.Changed += (s, e) => ApplyProperties();
        }

        public event EventHandler EditValueChanged;

        public RepositoryItem Properties { get; }

        /// <summary>
        /// Only held: no border is drawn from this, whereas DevExpress draws the editor's border in
        /// this style.
        /// </summary>
        public BorderStyles BorderStyle { get; set; } = BorderStyles.Default;

        /// <summary>
        /// Only TextEdit overrides this, so for the other editors here it changes nothing, unlike
        /// DevExpress, where a read-only editor refuses edits.
        /// </summary>
        public virtual bool ReadOnly { get; set; }

        /// <summary>
        /// Setting another value shows it and raises EditValueChanged; the same value does neither.
        /// </summary>
        public object EditValue
        {
            get { return _editValue; }
            set
            {
                if (Equals(_editValue, value))
                    return;
                _editValue = value;
                ShowEditValue();
                OnEditValueChanged();
            }
        }

        protected virtual void ShowEditValue()
        {
        }

        protected virtual void ApplyProperties()
        {
        }

        protected virtual void OnEditValueChanged()
        {
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Only the inner control's KeyUp and DoubleClick are raised as the editor's own; its other
        /// events, such as Click or KeyDown, do not reach the editor's handlers as they do in
        /// DevExpress.
        /// </summary>
        protected T Host<T>(T inner) where T : Control
        {
            inner.Dock = DockStyle.Fill;
            inner.KeyUp += (s, e) => OnKeyUp(e);
            inner.DoubleClick += (s, e) => OnDoubleClick(e);
            Controls.Add(inner);
            return inner;
        }
    }

    /// <summary>
    /// Text typed into the box is the EditValue.
    /// </summary>
    public class TextEdit : BaseEdit
    {
        private readonly TextBox _box;

        public TextEdit() : this(new RepositoryItem())
        {
        }

        protected TextEdit(RepositoryItem properties) : base(properties)
        {
            _box = Host(new TextBox());
            _box.TextChanged += (s, e) => EditValue = ParseText(_box.Text);
        }

        public override string Text
        {
            get { return _box.Text; }
            set { _box.Text = value; }
        }

        public override bool ReadOnly
        {
            get { return _box.ReadOnly; }
            set { _box.ReadOnly = value; }
        }

        protected virtual object ParseText(string text)
        {
            return text;
        }

        protected override void ShowEditValue()
        {
            string text = Convert.ToString(EditValue, CultureInfo.InvariantCulture);
            if (!Equals(ParseText(_box.Text), EditValue))
                _box.Text = text;
        }
    }

    /// <summary>
    /// A numeric editor: its EditValue is the decimal typed, 0 while the text is not a number.
    /// </summary>
    public class SpinEdit : TextEdit
    {
        /// <summary>
        /// A plain text box with no spin buttons, so any text may be typed, whereas the DevExpress
        /// SpinEdit has up and down buttons and keeps its input numeric.
        /// </summary>
        public SpinEdit() : base(new RepositoryItemButtonEdit())
        {
            Text = "0";
        }

        public new RepositoryItemButtonEdit Properties => (RepositoryItemButtonEdit)base.Properties;

        protected override object ParseText(string text)
        {
            decimal value;
            return decimal.TryParse(text, NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : 0m;
        }
    }

    /// <summary>
    /// Lists the DataSource's items by DisplayMember; the EditValue is the chosen item's
    /// ValueMember, and setting it chooses that item.
    /// </summary>
    public class LookUpEdit : BaseEdit
    {
        private readonly ComboBox _list;
        private bool _filling;

        public LookUpEdit() : base(new RepositoryItemLookUpEdit())
        {
            _list = Host(new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList });
            _list.SelectedIndexChanged += (s, e) =>
            {
                if (!_filling && _list.SelectedItem != null)
                    EditValue = ((ListItem)_list.SelectedItem).Value;
            };
        }

        public new RepositoryItemLookUpEdit Properties => (RepositoryItemLookUpEdit)base.Properties;

        protected override void ApplyProperties()
        {
            _filling = true;
            _list.Items.Clear();
            _list.Items.AddRange(ListItem.From(Properties.DataSource, Properties.DisplayMember, Properties.ValueMember).ToArray());
            _filling = false;
            ShowEditValue();
        }

        protected override void ShowEditValue()
        {
            _filling = true;
            _list.SelectedIndex = _list.Items.Cast<ListItem>().ToList().FindIndex(i => Equals(i.Value, EditValue));
            _filling = false;
        }
    }

    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox _box;

        public CheckEdit() : base(new RepositoryItemCheckEdit())
        {
            _box = Host(new CheckBox());
            EditValue = false;
            _box.CheckedChanged += (s, e) => EditValue = _box.Checked;
        }

        public event EventHandler CheckedChanged;

        public new RepositoryItemCheckEdit Properties => (RepositoryItemCheckEdit)base.Properties;

        protected override void ShowEditValue()
        {
            _box.Checked = Equals(EditValue, true);
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            CheckedChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void ApplyProperties()
        {
            _box.Text = Properties.Caption;
            _box.CheckAlign = Properties.GlyphAlignment == HorzAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
        }
    }

    public class PictureEdit : BaseEdit
    {
        private readonly PictureBox _box;

        public PictureEdit() : base(new RepositoryItemPictureEdit())
        {
            _box = Host(new PictureBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle });
        }

        public new RepositoryItemPictureEdit Properties => (RepositoryItemPictureEdit)base.Properties;

        public Image Image
        {
            get { return _box.Image; }
            set { _box.Image = value; }
        }

        protected override void ApplyProperties()
        {
            _box.SizeMode = Properties.SizeMode == PictureSizeMode.Zoom ? PictureBoxSizeMode.Zoom
                : Properties.SizeMode == PictureSizeMode.Stretch ? PictureBoxSizeMode.StretchImage : PictureBoxSizeMode.Normal;
        }
    }

    public class RadioGroup : BaseEdit
    {
        /// <summary>
        /// Shows nothing and has no items, unlike DevExpress, whose RadioGroup draws one radio
        /// button per entry in Properties.Items.
        /// </summary>
        public RadioGroup() : base(new RepositoryItem())
        {
        }
    }

    /// <summary>
    /// Lists the DataSource's items by DisplayMember, each with a check box; GetItemValue gives an
    /// item's ValueMember.
    /// </summary>
    public class CheckedListBoxControl : CheckedListBox, ISupportInitialize
    {
        private object _dataSource;
        private string _displayMember;
        private string _valueMember;

        public new object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; Fill(); }
        }

        public new string DisplayMember
        {
            get { return _displayMember; }
            set { _displayMember = value; Fill(); }
        }

        public new string ValueMember
        {
            get { return _valueMember; }
            set { _valueMember = value; Fill(); }
        }

        public int ItemCount => Items.Count;

        public object GetItemValue(int index)
        {
            return ((ListItem)Items[index]).Value;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        private void Fill()
        {
            Items.Clear();
            Items.AddRange(ListItem.From(_dataSource, _displayMember, _valueMember).ToArray());
        }
    }

    /// <summary>
    /// One item of a bound list: its value and shown text, read by member name from the source
    /// item (a KeyValuePair's Key or Value, an object's property, a DataRowView's column).
    /// </summary>
    internal class ListItem
    {
        public object Value { get; private set; }

        public string Text { get; private set; }

        public override string ToString()
        {
            return Text;
        }

        public static IEnumerable<object> Rows(object source)
        {
            if (source is DataTable table)
                return table.DefaultView.Cast<object>();
            return (source as IEnumerable)?.Cast<object>() ?? Enumerable.Empty<object>();
        }

        public static object Member(object item, string member)
        {
            if (string.IsNullOrEmpty(member))
                return item;
            var property = TypeDescriptor.GetProperties(item)[member];
            return property == null ? null : property.GetValue(item);
        }

        public static IEnumerable<ListItem> From(object source, string displayMember, string valueMember)
        {
            return Rows(source).Select(item => new ListItem
            {
                Value = Member(item, valueMember),
                Text = Convert.ToString(Member(item, displayMember), CultureInfo.CurrentCulture)
            });
        }
    }
}
