// Stand-in for DevExpress.XtraEditors.CheckEdit: a CheckBox whose Properties give its caption,
// read-only state and radio style; radio-style boxes with the same RadioGroupIndex in one parent are
// mutually exclusive and a click never clears a checked radio box.
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    public partial class CheckEdit : CheckBox
    {
        public CheckEdit()
        {
            AutoCheck = false;
            Properties = new RepositoryItemCheckEdit();
            base.Text = Properties.Caption;
            Properties.PropertiesChanged += (s, e) => { base.Text = Properties.Caption; UncheckGroup(); };
        }

        public RepositoryItemCheckEdit Properties { get; private set; }

        // The caption is Properties.Caption.
        public override string Text
        {
            get { return Properties == null ? base.Text : Properties.Caption; }
            set { if (Properties == null) base.Text = value; else Properties.Caption = value; }
        }
        private bool IsRadio
        {
            get { return Properties.CheckStyle == CheckStyles.Radio && Properties.RadioGroupIndex >= 0; }
        }

        protected override void OnClick(EventArgs e)
        {
            if (!Properties.ReadOnly)
            {
                Checked = IsRadio || !Checked;
            }
            base.OnClick(e);
        }

        protected override void OnCheckedChanged(EventArgs e)
        {
            UncheckGroup();
            base.OnCheckedChanged(e);
        }

        private void UncheckGroup()
        {
            if (!Checked || !IsRadio || Parent == null)
            {
                return;
            }
            foreach (Control c in Parent.Controls)
            {
                CheckEdit other = c as CheckEdit;
                if (other != null && other != this && other.IsRadio && other.Properties.RadioGroupIndex == Properties.RadioGroupIndex)
                {
                    other.Checked = false;
                }
            }
        }
    }
}
