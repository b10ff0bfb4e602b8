namespace Brivalin.Quariro.Utils.UI.Inputbox.Imp
{
    /// <summary>
    /// 事件处理委托
    /// </summary>
    /// <param name="sender">事件发起者</param>
    /// <param name="e">事件数据</param>
    public delegate void EventHandlerEx(object sender, EventArgsEx e);
}
