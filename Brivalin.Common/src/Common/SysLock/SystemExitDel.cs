namespace Brivalin.Common.SysLock
{
    /// <summary>
    /// 退出系统监听
    /// </summary>
    /// <param name="i">值为1是退出系统，值为0时取消退出</param>
    public delegate void SystemExitDel(int i);
}
