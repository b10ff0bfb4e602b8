using System;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Mask;

namespace Brivalin.Quariro.Utils.UI.Inputbox
{
    /// <summary>
    /// The value-date box of the order tickets: a date editor whose text reads yyyy/MM/dd.
    /// </summary>
    public class MdtInputDateEx : DateEdit
    {
        public MdtInputDateEx()
        {
            Properties.Mask.MaskType = MaskType.DateTime;
            Properties.Mask.EditMask = "yyyy/MM/dd";
        }

        public DateTime CurrentDate { get; set; }
    }
}
