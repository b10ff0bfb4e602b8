namespace Brivalin.Quariro.Utils.UI.Ticket.Model
{
    /// <summary>
    /// The deal data a ticket report prints (FwdPo, SwapPo).
    /// </summary>
    public interface IDealPo
    {
    }
}
