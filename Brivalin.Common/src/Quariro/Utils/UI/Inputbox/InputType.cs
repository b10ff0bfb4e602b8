namespace Brivalin.Quariro.Utils.UI.Inputbox
{
    /// <summary>
    /// 输入类型
    /// </summary>
    public enum InputType
    {
        /// <summary>
        /// The Sign variants accept negative values.
        /// </summary>
        Default,
        FloatInput,
        AmountInput,
        FloatInputSign,
        AmountInputSign,
        Decimal = FloatInput, INTEGER = AmountInput, Integer = AmountInput, Money = AmountInput
    }
}
