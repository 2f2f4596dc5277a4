// Stand-in for the DevExpress WinForms controls, which no registry here serves: the editors'
// Properties objects and the types that they hold, with only the members that GarneVik calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Controls
{
    public enum ButtonPredefines
    {
        Glyph,
        Combo,
        DropDown,
        Ellipsis
    }

    public enum CameraMenuItemVisibility
    {
        Auto,
        Always,
        Never
    }

    public enum PictureSizeMode
    {
        Clip,
        Stretch,
        Zoom
    }

    public enum BorderStyles
    {
        NoBorder,
        Simple,
        Default
    }

    public class EditorButton
    {
        public EditorButton(ButtonPredefines kind)
        {
            Kind = kind;
        }

        public ButtonPredefines Kind { get; }
    }

    public class LookUpColumnInfo
    {
        public LookUpColumnInfo(string fieldName, int width, string caption)
        {
            FieldName = fieldName;
            Width = width;
            Caption = caption;
        }

        public string FieldName { get; }

        public int Width { get; }

        public string Caption { get; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// An editor's settings. The owning editor applies them at EndInit and whenever one that it
    /// shows changes.
    /// </summary>
    public class RepositoryItem : ISupportInitialize
    {
        internal event EventHandler Changed;

        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();

        public void BeginInit()
        {
        }

        public void EndInit()
        {
            OnChanged();
        }

        protected void OnChanged()
        {
            Changed?.Invoke(this, EventArgs.Empty);
        }
    }

    public class RepositoryItemButtonEdit : RepositoryItem
    {
        /// <summary>
        /// Only held: no editor here reads Buttons, while DevExpress draws each EditorButton on the
        /// editor.
        /// </summary>
        public List<EditorButton> Buttons { get; } = new List<EditorButton>();
    }

    public class RepositoryItemLookUpEdit : RepositoryItemButtonEdit
    {
        private object _dataSource;
        private string _displayMember;
        private string _valueMember;

        public object DataSource
        {
            get { return _dataSource; }
            set { _dataSource = value; OnChanged(); }
        }

        public string DisplayMember
        {
            get { return _displayMember; }
            set { _displayMember = value; OnChanged(); }
        }

        public string ValueMember
        {
            get { return _valueMember; }
            set { _valueMember = value; OnChanged(); }
        }

        /// <summary>
        /// ShowHeader through PopupWidth, and Columns, are only held: the drop-down lists the
        /// DisplayMember text alone, whereas DevExpress builds its popup from Columns and shows
        /// NullText when nothing is chosen.
        /// </summary>
        public bool ShowHeader { get; set; } = true;

        public bool ShowFooter { get; set; } = true;

        public List<LookUpColumnInfo> Columns { get; } = new List<LookUpColumnInfo>();

        public string NullText { get; set; }

        public Size PopupFormMinSize { get; set; }

        public bool PopupSizeable { get; set; } = true;

        public int PopupWidth { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string _caption;

        public string Caption
        {
            get { return _caption; }
            set { _caption = value; OnChanged(); }
        }

        public HorzAlignment GlyphAlignment { get; set; }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        public CameraMenuItemVisibility ShowCameraMenuItem { get; set; }

        public PictureSizeMode SizeMode { get; set; }
    }
}
