/*
 * System message contract in which Load and Clear bracket the held messages. GetSysMessage returns
 * one SysMsgEntity by id, GetAll returns the whole list, and GetSize returns the count. updateRead
 * takes a SysMsgEntity and returns a bool. SizeChanged (SimpleInt) and MsgData (SimpleObj) notify
 * listeners.
 */
using Galvefen.Foundation.Utils;
using System.Collections.Generic;
using Galvefen.Model.DataManager.StaticData;
using Galvefen.Foundation.Message;
using Galvefen.DAL.Interface.DataManager.StaticData;

namespace Brivalin.Common.MsgCenter
{
    public interface ISysMessageHandler
    {
        SysMsgEntity GetSysMessage(string sysMsgId);

        IList<SysMsgEntity> GetAll();

        /// <summary>
        /// 当前消息数
        /// </summary>
        /// <returns></returns>
        int GetSize();

        bool updateRead(SysMsgEntity po);

        event SimpleInt SizeChanged;

        event SimpleObj MsgData;

        void Load();

        void Clear();
    }

}
