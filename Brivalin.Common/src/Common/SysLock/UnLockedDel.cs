namespace Brivalin.Common.SysLock
{
    /// <summary>
    /// 回调函数如果其他模块锁定业务可以自己触发
    /// </summary>
    public delegate void UnLockedDel();
}
