// The deal data a ticket report prints (FwdPo, SwapPo).
namespace Brivalin.Quariro.Utils.UI.Ticket.Model
{
    public interface IDealPo
    {
    }
}
