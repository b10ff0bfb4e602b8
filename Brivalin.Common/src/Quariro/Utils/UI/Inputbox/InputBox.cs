/*
 * Extends the DevExpress TextEdit into a numeric entry box whose behaviour is chosen by ValueType.
 * The ValueType setter installs a regular-expression mask, the KeyPress handler turns the letters
 * W, M, K and B into typed runs of zeros, and the CustomDisplayText handler shows the value with
 * group separators and Precision decimals while the box is not being edited. The mask embeds
 * Precision, so setting Precision re-runs the ValueType setter. Enter is turned into a Tab so
 * focus moves on, and the static constructor registers the editor under the name that
 * EditorTypeName returns.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Registrator;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Galvefen.Foundation.Utils.Logger;

namespace Brivalin.Quariro.Utils.UI.Inputbox
{
    public class InputBox : TextEdit
    {
        private bool _ISTextEQDisplay = true;
        private bool _IsFul = false;
        private bool _IsFocus = false; //Enter键会让该控件获取焦点
        private bool _IsTableKey = false; //TextBox是否可以用Tab来移动焦点
        private bool _IsViewSign = false;
        /// <summary>
        /// Number of decimal places, used both in the mask and in the N format of the display text;
        /// 0 forbids a fractional part in every numeric mask.
        /// </summary>
        private uint _Precision = 0;
        /// <summary>
        /// Default leaves the inherited TextEdit behaviour in place: no mask is installed, letters
        /// are not translated and no number formatting is applied.
        /// </summary>
        private InputType _ValueType = InputType.Default;
        private Control _BeginDate = new Control();
        public Control BeginDate
        {
            get { return _BeginDate; }
            set { _BeginDate = value; }
        }

        public override string EditorTypeName
        {
            // Must match the name registered in the static constructor, so the DevExpress editor
            // registry can map this editor name to InputBox.
            get { return "InputBox"; }
        }

        static InputBox()
        {
            try
            {
                // Runs once per type, before the first instance is created. The registration pairs
                // this class with the stock TextEdit repository item, view info, painter and
                // accessibility types, so it draws like a plain TextEdit apart from the overrides
                // here.
                EditorRegistrationInfo.Default.Editors.Add(new EditorClassInfo("InputBox", typeof(InputBox), typeof(RepositoryItemTextEdit), typeof(TextEditViewInfo), new DevExpress.XtraEditors.Drawing.TextEditPainter(), true, default(EditImageIndexes), typeof(DevExpress.Accessibility.TextEditAccessible)));
            }
            catch (Exception ex)
            {
                // Any registration failure is written to the console and the log and then
                // swallowed, so it does not surface as a type-initialization exception.
                Console.WriteLine(ex.Message);
                Console.WriteLine(ex.StackTrace);
                Brivalin.Common.LogHelper.Error(ex);
            }
        }

        public InputBox()
        {
            // Hooking CustomDisplayText here makes every instance format its non-edit display
            // through OnProperties_CustomDisplayText.
            this.Properties.CustomDisplayText += new CustomDisplayTextEventHandler(OnProperties_CustomDisplayText);

            // Unfocused text is right-aligned in the bold default font, and the focused appearance
            // below switches to left alignment. Shown numbers line up on the right, while numbers
            // being typed start from the left.
            Properties.Appearance.Font = Constant.UISeting.DefBoldFont;
            Properties.Appearance.Options.UseFont = true;
            Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            Properties.Appearance.Options.UseTextOptions = true;

            Properties.AppearanceFocused.Font = Constant.UISeting.DefBoldFont;
            Properties.AppearanceFocused.Options.UseFont = true;
            Properties.AppearanceFocused.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            Properties.AppearanceFocused.Options.UseTextOptions = true;

            this.EnterMoveNextControl = true;
            this.PreviewKeyDown += new PreviewKeyDownEventHandler(InputBox_PreviewKeyDown);
            this.KeyPress += new KeyPressEventHandler(InputBox_KeyPress);
        }

        private void InputBox_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            // Enter is caught before the editor handles the key and is replayed as a Tab dialog
            // key, so focus moves to the next control in tab order.
            if (e.KeyValue == (int)Keys.Enter)
            {
                _IsTableKey = true;
                ProcessDialogKey(Keys.Tab);
            }
            else
            {
                // Default boxes track nothing further; the numeric types record whether the
                // previewed key was Tab.
                if (ValueType == InputType.Default)
                {
                    return;
                }
                else
                {
                    if (e.KeyValue == (int)Keys.Tab)
                    {
                        _IsTableKey = true;
                    }
                    else
                    {
                        _IsTableKey = false;
                    }
                }
            }
        }

        private void InputBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // A handler that ran earlier and already consumed the key takes precedence.
            if (e.Handled)
            {
                return;
            }
            switch (ValueType)
            {
                case InputType.Default:
                    {
                        e.Handled = false;
                        break;
                    }
                case InputType.FloatInput:
                case InputType.AmountInput:
                case InputType.FloatInputSign:
                case InputType.AmountInputSign:
                    {
                        // Each of these letters, in either case, is swallowed and replaced by
                        // zeros typed through SendKeys, where {0 n} sends the 0 key n times: W
                        // gives 4, M 6, K 3 and B 9. For example, typing 25 and then k yields
                        // 25000, as long as the mask still accepts the digits. With SelectionStart
                        // at 0 the letter is dropped and nothing is typed, so a value never starts
                        // with these zeros. All other characters fall through to the mask.
                        switch (e.KeyChar)
                        {
                            case 'W':
                            case 'w':
                                {
                                    e.Handled = true;
                                    if (SelectionStart != 0)
                                    {
                                        SendKeys.SendWait("{0 4}");
                                    }
                                }
                                break;
                            case 'M':
                            case 'm':
                                {
                                    e.Handled = true;
                                    if (SelectionStart != 0)
                                    {
                                        SendKeys.SendWait("{0 6}");
                                    }
                                }
                                break;
                            case 'K':
                            case 'k':
                                {
                                    e.Handled = true;
                                    if (SelectionStart != 0)
                                    {
                                        SendKeys.SendWait("{0 3}");
                                    }
                                }
                                break;
                            case 'B':
                            case 'b':
                                {
                                    e.Handled = true;
                                    if (SelectionStart != 0)
                                    {
                                        SendKeys.SendWait("{0 9}");
                                    }
                                }
                                break;
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// 显示的值和编辑框的值是否保持一致
        /// </summary>
        [Category("Meridian")]
        [System.ComponentModel.Description("显示的值和编辑框的值是否保持一致")]
        [System.ComponentModel.DefaultValue(true)]

        public bool ISTextEQDisplay
        {
            get { return _ISTextEQDisplay; }
            set { _ISTextEQDisplay = value; }
        }
        /// <summary>
        /// 是否显示 +/- 符号
        /// </summary>
        [Category("Meridian")]
        [System.ComponentModel.Description("数据前是否显示+/-号")]
        [System.ComponentModel.DefaultValue(false)]
        public bool IsViewSign
        {
            get { return _IsViewSign; }
            set { _IsViewSign = value; }
        }
        /// <summary>
        /// 小数点后的有效位是否自动补全
        /// </summary>
        [Category("Meridian")]
        [System.ComponentModel.Description("小数点后的有效位是否自动补全")]
        [System.ComponentModel.DefaultValue(false)]
        public bool IsFul
        {
            get { return _IsFul; }
            set { _IsFul = value; }
        }
        /// <summary>
        /// 逗号后面的有效位
        /// </summary>
        [Category("Meridian")]
        [System.ComponentModel.Description("有效的小数位数")]
        [System.ComponentModel.DefaultValue(2)]
        public uint Precision
        {
            get { return _Precision; }
            // Re-assigning ValueType rebuilds the mask with the new precision, so Precision and
            // ValueType can be set in either order.
            set { _Precision = value; this.ValueType = _ValueType; }
        }
        /// <summary>
        /// 该控件的类型，用于辨别扩展属性对该控件是否适用
        /// </summary>
        [Category("Meridian")]
        [System.ComponentModel.Description("控件适用类型：Default-Dev的TextBox控件；FloatInput-Float输入样式；AmountInput-Amount输入样式，支持快捷键")]
        [System.ComponentModel.DefaultValue(InputType.Default)]
        public InputType ValueType
        {
            get { return _ValueType; }
            set
            {
                // Example with Precision 2 and FloatInput: the mask becomes
                // (\d){0,10}(\.\d{0,2}){0,1}, that is up to 10 integer digits and an optional
                // point with up to 2 decimals. With Precision 0 the fraction group gets {0,0}, so
                // no point can be typed. The Amount types allow 20 integer digits, and the Sign
                // types also allow a leading minus. Default has no case here, so any mask
                // installed earlier stays.
                _ValueType = value;
                switch (value)
                {
                    case InputType.FloatInput:
                        this.Properties.Mask.EditMask = @"(\d){0,10}(\.\d{0," + Precision.ToString().Trim() + "}){0," + (Precision == 0 ? "0" : "1") + "}";
                        this.Properties.Mask.MaskType = MaskType.RegEx;

                        break;
                    case InputType.AmountInput:
                        this.Properties.Mask.EditMask = @"(\d){0,20}(\.\d{0," + Precision.ToString().Trim() + "}){0," + (Precision == 0 ? "0" : "1") + "}";
                        this.Properties.Mask.MaskType = MaskType.RegEx;
                        break;
                    case InputType.FloatInputSign:
                        this.Properties.Mask.EditMask = @"[-]?(\d){0,10}(\.\d{0," + Precision.ToString().Trim() + "}){0," + (Precision == 0 ? "0" : "1") + "}";
                        this.Properties.Mask.MaskType = MaskType.RegEx;
                        break;
                    case InputType.AmountInputSign:
                        this.Properties.Mask.EditMask = @"[-]?(\d){0,20}(\.\d{0," + Precision.ToString().Trim() + "}){0," + (Precision == 0 ? "0" : "1") + "}";
                        this.Properties.Mask.MaskType = MaskType.RegEx;
                        break;
                }
            }
        }

        /// <summary>
        /// 是否Focus
        /// </summary>
        [Category("Meridian")]
        [System.ComponentModel.Description("是否获取焦点")]
        [System.ComponentModel.DefaultValue(false)]
        public bool IsFocus
        {
            get { return _IsFocus; }
            set { _IsFocus = value; }
        }

        protected override void OnEnter(EventArgs e)
        {
            // Kept in step with focus so that IsFocus reports whether the box currently holds
            // focus; the public setter can still overwrite it.
            _IsFocus = true;
            base.OnEnter(e);
        }

        protected override void OnLeave(EventArgs e)
        {
            _IsFocus = false;
            base.OnLeave(e);
        }

        /// <summary>
        /// Declared without override, so it hides the base property. Only code holding an InputBox
        /// reference gets the extra Text assignment; calls through a TextEdit reference use the
        /// base setter alone.
        /// </summary>
        public object EditValue
        {
            get { return base.EditValue; }
            set
            {
                base.EditValue = value;
                if (value != null)
                {
                    // Text comes from the value's ToString, so for a decimal it follows the
                    // current culture's formatting; a null value only reaches the base setter.
                    this.Text = value.ToString();
                }
            }
        }

        private void OnProperties_CustomDisplayText(object sender, CustomDisplayTextEventArgs e)
        {
            // Only string values are formatted; null, empty or non-string values keep the default
            // display text.
            if (string.IsNullOrEmpty(e.Value as string))
            {
                return;
            }
            try
            {
                // All four numeric types format alike with the N specifier: group separators and
                // exactly Precision decimals in the current culture. Example with Precision 2
                // under an en-US culture: 1234.5 becomes 1,234.50.
                switch (ValueType)
                {
                    case InputType.FloatInput:
                        e.DisplayText = string.Format("{0:N" + this._Precision.ToString() + "}", decimal.Parse(e.Value as string));
                        break;
                    case InputType.AmountInput:
                        e.DisplayText = string.Format("{0:N" + this._Precision.ToString() + "}", decimal.Parse(e.Value as string));
                        break;
                    case InputType.FloatInputSign:
                        e.DisplayText = string.Format("{0:N" + this._Precision.ToString() + "}", decimal.Parse(e.Value as string));
                        break;
                    case InputType.AmountInputSign:
                        e.DisplayText = string.Format("{0:N" + this._Precision.ToString() + "}", decimal.Parse(e.Value as string));
                        break;
                }
                // The sign check runs for every ValueType, Default included, so any positive
                // numeric text gains a + when IsViewSign is set. Zero gets no prefix, and
                // negatives keep their own minus.
                if (IsViewSign && double.Parse(e.Value as string) > 0) //正数显示+号
                {
                    e.DisplayText = "+" + e.DisplayText;
                }
            }
            catch (Exception ex)
            {
               // Text that fails to parse, such as a lone minus typed under a Sign mask, is logged
               // and keeps the display text set before the failure.
               Galvefen.Foundation.Utils.Logger.LoggerManager.Instance().GetRootLogger().Error(ex.Message, ex);
            }
        }
    }
}
