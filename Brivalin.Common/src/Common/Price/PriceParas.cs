/*
 * Carries the parameters of a price request: the identifying fields (instrument, symbol, tenor and
 * type) plus a date, user details and a volume, all as strings. IsCache defaults to true through
 * its backing field and stays true unless a caller sets it to false. The class only stores these
 * values and does not check them.
 */
using Brivalin.Common.Core;
using System;

namespace Brivalin.Common.Price
{
    public class PriceParas
    {
        public string Instrument
        {
            get;
            set;
        }
        public string Symbol
        {
            get;
            set;
        }
        public string Tenor
        {
            get;
            set;
        }
        public string Type
        {
            get;
            set;
        }

        #region 拓展字段
        public string Date
        {
            get;
            set;
        }
        public string UserName
        {
            get;
            set;
        }
        public string UserGroup
        {
            get;
            set;
        }
        public string UserRole
        {
            get;
            set;
        }
        public string UserLocation
        {
            get;
            set;
        }
        /// <summary>
        /// 0 min交易额
        /// </summary>
        public string Volume
        {
            get;
            set;
        }
        /// <summary>
        /// 是否存缓存
        /// </summary>
        private bool isCache = true;
        public bool IsCache
        {
            get
            {
                return isCache;
            }
            set
            {
                isCache = value;
            }
        }
        #endregion
    }
}
