/*
 * Filters the list from LinkmanManager.GetAllLinkman down to the linkmen whose Points are above
 * zero. A null list yields a new empty list, not null.
 */
using System.Collections.Generic;
using NSuite.LinkmanManage;

namespace NSuite.PointExchange
{
    /// <summary>
    /// 积分兑换
    /// </summary>
    public static class PointExchangeManager
    {
        /// <summary>
        /// 有积分(大于 0)的全部联系人
        /// </summary>
        public static List<Linkman> GetAllLinkmanHasPoints()
        {
            List<Linkman> all = LinkmanManager.GetAllLinkman();
            if (all == null)
                return new List<Linkman>();
            return all.FindAll(delegate(Linkman linkman) { return linkman.Points > 0; });
        }
    }
}
