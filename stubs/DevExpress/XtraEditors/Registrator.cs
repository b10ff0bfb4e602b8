// Stand-in for DevExpress.XtraEditors.Registrator (with ViewInfo.TextEditViewInfo and
// Drawing.TextEditPainter): the table of editor names to their Properties classes, from which every
// editor builds its Properties by its EditorTypeName.
using System;
using System.Collections.Generic;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;

namespace DevExpress.XtraEditors.Registrator
{
    public enum EditImageIndexes { TextEdit, ButtonEdit, ComboBoxEdit, SpinEdit, DateEdit, MemoEdit, CheckEdit }

    public partial class EditorClassInfo
    {
        public EditorClassInfo(string name, Type editorType, Type propertiesType, Type viewInfoType, TextEditPainter painter, bool designTimeVisible, EditImageIndexes imageIndex, Type accessibleType)
        {
            Name = name;
            EditorType = editorType;
            PropertiesType = propertiesType;
            ViewInfoType = viewInfoType;
            Painter = painter;
            DesignTimeVisible = designTimeVisible;
            ImageIndex = imageIndex;
            AccessibleType = accessibleType;
        }

        public string Name { get; private set; }
        public Type EditorType { get; private set; }
        public Type PropertiesType { get; private set; }
        public Type ViewInfoType { get; private set; }
        public TextEditPainter Painter { get; private set; }
        public bool DesignTimeVisible { get; private set; }
        public EditImageIndexes ImageIndex { get; private set; }
        public Type AccessibleType { get; private set; }
    }

    public partial class EditorClassInfoCollection : List<EditorClassInfo>
    {
        public EditorClassInfo this[string name]
        {
            get { return FindLast(i => i.Name == name); }
        }
    }

    public partial class EditorRegistrationInfo
    {
        private static readonly EditorRegistrationInfo instance = new EditorRegistrationInfo();

        private EditorRegistrationInfo()
        {
            Register("TextEdit", typeof(TextEdit), typeof(RepositoryItemTextEdit));
            Register("ButtonEdit", typeof(ButtonEdit), typeof(RepositoryItemButtonEdit));
            Register("ComboBoxEdit", typeof(ComboBoxEdit), typeof(RepositoryItemComboBox));
            Register("CheckedComboBoxEdit", typeof(CheckedComboBoxEdit), typeof(RepositoryItemCheckedComboBoxEdit));
            Register("SpinEdit", typeof(SpinEdit), typeof(RepositoryItemSpinEdit));
            Register("DateEdit", typeof(DateEdit), typeof(RepositoryItemDateEdit));
            Register("TimeEdit", typeof(TimeEdit), typeof(RepositoryItemTimeEdit));
            Register("MemoEdit", typeof(MemoEdit), typeof(RepositoryItemMemoEdit));
            Register("HyperLinkEdit", typeof(HyperLinkEdit), typeof(RepositoryItemHyperLinkEdit));
        }

        public static EditorRegistrationInfo Default
        {
            get { return instance; }
        }

        public EditorClassInfoCollection Editors { get; } = new EditorClassInfoCollection();

        private void Register(string name, Type editor, Type properties)
        {
            // Every editor gets TextEditViewInfo, no painter and the TextEdit image index in this
            // stub, whereas DevExpress registers each editor with its own view info and painter.
            Editors.Add(new EditorClassInfo(name, editor, properties, typeof(TextEditViewInfo), null, true, EditImageIndexes.TextEdit, null));
        }

        // The Properties object of an editor named editorTypeName, as its registration says.
        public RepositoryItem CreateRepositoryItem(string editorTypeName)
        {
            EditorClassInfo info = Editors[editorTypeName];
            if (info == null)
            {
                throw new ArgumentException("Editor not registered: " + editorTypeName);
            }
            return (RepositoryItem)Activator.CreateInstance(info.PropertiesType);
        }
    }
}

namespace DevExpress.XtraEditors.ViewInfo
{
    public partial class TextEditViewInfo
    {
    }
}

namespace DevExpress.XtraEditors.Drawing
{
    public partial class TextEditPainter
    {
    }
}
