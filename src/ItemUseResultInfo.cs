/*
 * Plain data holder describing the outcome of using an item, delivered through the controller's
 * UseItem callback.
 */
using System.Collections.Generic;

namespace MELVANIA.StoreSystem
{
    public class ItemUseResultInfo
    {
        public ulong itemId;                            //物品id
        public ulong itemType;                          //物品类型
        public ulong targetId;                          //目标id
        public int code;
        /// <summary>
        /// Starts as an empty list, so it is never null unless reassigned.
        /// </summary>
        public List<string> msgParam = new List<string>();      //滚动信息的关键词
        public ulong id;                //道具Itemid
        public ulong typeid;            //实体type
        public int num;                 //道具num
    }

}
