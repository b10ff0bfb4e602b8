/*
 * A header panel for one deal that turns raw status, input-type and deal-type codes into short
 * canonical codes and shows them as one composed deal string, next to the folder, user, date,
 * event and status labels. The code setters store normalized values in private fields, and each
 * one calls SetValueDeal, so the composed label always reflects the latest values. The SetDeal
 * overloads set all four codes in one call and also fill the location label. A block-number
 * hyperlink appears only for meaningful numbers, and its clicks are re-raised as
 * BlockNumberClicked. The background color follows whether the active skin is dark or light.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace Brivalin.Quariro.Utils.UI.UserControls
{    
    public partial class DealCaptureHeadUI : XtraUserControl
    {
        private string _BlockNumber = null;
        /// <summary>
        /// Null or empty input is stored as a single space, so the composed string keeps its slot,
        /// for example "VAL_ _SPOT_42". A field that has never been set is null and adds nothing
        /// between the underscores.
        /// </summary>
        private string _Status = null;
        private string _InputType = null;
        private string _DealType = null;
        private string _DealID = null;

        /// <summary>
        /// The style handler is called once by hand because StyleChanged only fires on later skin
        /// changes; without that call the first background would not match the current skin.
        /// </summary>
        public DealCaptureHeadUI()
        {
            InitializeComponent();

            m_lblcBlockNumber.Visible = false;
            m_BlockNumber.Text = "";

            ValueDate.Text = "";
            ValueDeal.Text = "";
            ValueFolder.Text = "";
            ValueName.Text = "";
            ValueEvent.Text = "EXERCISE";
            m_BlockNumber.OpenLink += m_BlockNumber_OpenLink;
            this.LookAndFeel.StyleChanged += LookAndFeel_StyleChanged;
            LookAndFeel_StyleChanged(null, null);
        }

        /// <summary>
        /// Any skin whose name ends in "Dark" gets the dark background. The handler ignores both
        /// arguments, so it can be called with nulls.
        /// </summary>
        private void LookAndFeel_StyleChanged(object sender, EventArgs e)
        {
            if (LookAndFeel.ActiveSkinName.EndsWith("Dark"))
            {
                BackColor = System.Drawing.ColorTranslator.FromHtml("#191919");
            }
            else
            {
                BackColor = System.Drawing.ColorTranslator.FromHtml("#eeeeee");
            }
        }

        /// <summary>
        /// Re-raises the editor's event with this control as sender and the same args object.
        /// Nothing happens when there are no subscribers.
        /// </summary>
        private void m_BlockNumber_OpenLink(object sender, OpenLinkEventArgs e)
        {
            BlockNumberClicked?.Invoke(this, e);
        }

        public event OpenLinkEventHandler BlockNumberClicked;

        public string BlockNumber
        {
            get
            {
                return m_BlockNumber.Text;
            }
            set
            {
                // Null, empty, "0" and "-1" all count as no block, which hides the caption and
                // clears the link. Setting "-1" therefore makes the getter return "", not "-1".
                if ((!string.IsNullOrEmpty(value) && value != "0") && value != "-1")
                {
                    m_lblcBlockNumber.Visible = true;
                    m_BlockNumber.Text = value;
                }
                else
                {
                    m_lblcBlockNumber.Visible = false;
                    m_BlockNumber.Text = "";
                }
            }
        }

        public string Event
        {
            get
            {
                return ValueEvent.Text;
            }
            set
            {
                ValueEvent.Text = value;
            }
        }

        /// <summary>
        /// The setter maps null to "", and the getter trims the text. Setting "  F1 " reads back as
        /// "F1". DealDate and UserName follow the same pattern.
        /// </summary>
        public string Folder
        {
            get
            {
                return ValueFolder.Text.Trim();
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                    ValueFolder.Text = "";
                else
                    ValueFolder.Text = value;
            }
        }

        public string DealDate
        {
            get
            {
                return ValueDate.Text.Trim();
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                    ValueDate.Text = "";
                else
                    ValueDate.Text = value;
            }
        }

        public string UserName
        {
            get
            {
                return ValueName.Text.Trim();
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                    ValueName.Text = "";
                else
                    ValueName.Text = value;
            }
        }

        /// <summary>
        /// An empty ID becomes " " rather than "", so it fills the last slot of the composed deal
        /// string.
        /// </summary>
        public string DealID
        {
            get
            {
                return _DealID;
            }
            set
            {
                if (string.IsNullOrEmpty(value))
                    _DealID = " ";
                else
                    _DealID = value;
                SetValueDeal();
            }
        }

        public string DealType
        {
            get
            {
                return _DealType;
            }
            set
            {
                // Matching is exact and case-sensitive. "NDF" and "Outright Forward" both become
                // "FWD", while "spot" falls to the default and is kept as given.
                switch (value)
                {
                    case null:
                    case "":
                        _DealType = " ";
                        break;
                    case "SPOT":
                    case "SPT":
                    case "FxSpot":
                        _DealType = "SPOT";
                        break;
                    case "FWD":
                    case "NDF":
                    case "Forward":
                    case "Outright Forward":
                        _DealType = "FWD";
                        break;
                    case "FXS":
                    case "SWP":
                    case "FxSwap":
                    case "FXSWAP":
                        _DealType = "FXS";
                        break;
                    case "L&D":
                    case "Loan & Deposit":
                        _DealType = "L&D";
                        break;
                    default:
                        _DealType = value;
                        break;
                }
                SetValueDeal();
            }
        }

        public string InputType
        {
            get
            {
                return _InputType;
            }
            set
            {
                // The one-letter, three-letter and full-word forms each collapse to the
                // three-letter code, for example "G" or "Generated" to "GEN". Any unlisted value
                // passes through unchanged.
                switch (value)
                {
                    case null:
                    case "":
                        _InputType = " ";
                        break;
                    case "C":
                    case "CAP":
                    case "Captured":
                        _InputType = "CAP";
                        break;
                    case "G":
                    case "GEN":
                    case "Generated":
                        _InputType = "GEN";
                        break;
                    case "I":
                    case "IMP":
                    case "Imported":
                        _InputType = "IMP";
                        break;
                    default:
                        _InputType = value;
                        break;
                }
                SetValueDeal();
            }
        }

        public string Status
        {
            get
            {
                return _Status;
            }
            set
            {
                // Each case sets two values: the short code used in the composed string, and the
                // word shown in ValueStatus. Letter case matters here: "S" means simulated and "s"
                // means settled. For null or empty input the code is " " but the label is "", so
                // DealStatus returns "".
                switch (value)
                {
                    case null:
                    case "":
                        _Status = " ";
                        ValueStatus.Text = "";
                        break;
                    case "V":
                    case "VAL":
                    case "Valid":
                        _Status = "VAL";
                        ValueStatus.Text = "Valid";
                        break;
                    case "S":
                    case "SIM":
                    case "Simulated":
                        _Status = "SIM";
                        ValueStatus.Text = "Simulate";
                        break;
                    case "P":
                    case "PEN":
                    case "Pending":
                        _Status = "PEN";
                        ValueStatus.Text = "Pending";
                        break;
                    case "T":
                    case "TRI":
                    case "Trial":
                        _Status = "TRI";
                        ValueStatus.Text = "Trial";
                        break;
                    case "W":
                        _Status = "WIT";
                        ValueStatus.Text = "Withdrawn";
                        break;
                    case "C":
                    case "Cancelled":
                        _Status = "CAN";
                        ValueStatus.Text = "Cancelled";
                        break;
                    case "s":
                    case "Settled":
                        _Status = "SET";
                        ValueStatus.Text = "Settled";
                        break;
                    case "Y":
                        _Status = "EXP";
                        ValueStatus.Text = "Expiry";
                        break;
                    case "E":
                        _Status = "EXE";
                        ValueStatus.Text = "Exercised";
                        break;
                    default:
                        _Status = value;
                        ValueStatus.Text = value;
                        break;
                }
                SetValueDeal();
            }
        }

        /// <summary>
        /// Returns the displayed word, not the code. After Status = "V", Status gives "VAL" and
        /// DealStatus gives "Valid".
        /// </summary>
        public string DealStatus
        {
            get
            {
                return ValueStatus.Text.Trim();
            }
        }

        /// <summary>
        /// Every property setter has already rebuilt ValueDeal, so this last call gives the same
        /// string again. The location text comes from LocalParams.LOCATION_PARAM, and if reading it
        /// throws, the label is cleared instead.
        /// </summary>
        public void SetDeal(string status, string inputT, string dealT, string dealID)
        {
            Status = status;
            InputType = inputT;
            DealType = dealT;
            DealID = dealID;
            SetValueDeal();

            try
            {
                labelControl4.Text = Brivalin.Quariro.Utils.Constants.LocalParams.LOCATION_PARAM;
            }catch
            {
                labelControl4.Text = "";
            }
        }

        /// <summary>
        /// The location label is "location/group". A null part adds nothing, so ("L1", null) gives
        /// "L1/".
        /// </summary>
        public void SetDeal(string status, string inputT, string dealT, string dealID,string location,string galvefenGroupShortName)
        {
            Status = status;
            InputType = inputT;
            DealType = dealT;
            DealID = dealID;
            SetValueDeal();
            string _strLoactionGroup =  location + "/" + galvefenGroupShortName;
            // When both parts are null or empty, the joined text is just "/", which is shown as
            // empty instead.
            if ("/".Equals(_strLoactionGroup))
            {
                _strLoactionGroup = "";
            }
            try
            {
                labelControl4.Text = _strLoactionGroup;
            }catch
            {
                labelControl4.Text = "";
            }
            
        }

        /// <summary>
        /// Builds the label from the four normalized properties in a fixed order. For example,
        /// SetDeal("V", "C", "NDF", "42") gives "VAL_CAP_FWD_42", and before any setter runs the
        /// label is "___".
        /// </summary>
        private void SetValueDeal()
        {
            ValueDeal.Text = Status + "_" + InputType + "_" + DealType + "_" + DealID;
        }
    }
}
