using System;
using System.ComponentModel;
using BS_GameCommon;

namespace MELVANIA.StoreSystem {
    /// <summary>
    /// Items are keyed by a ulong id and raise property change notifications, so a stored item can
    /// change while staying in the container list.
    /// </summary>
    public interface IStoreItem : IEntity<ulong , IStoreItem> , ICopable<IStoreItem> , INotifyPropertyChanged {
        /// <summary>
        /// 物品个数
        /// </summary>
        int Count { get; }

        /// <summary>
        /// 物品创建时间
        /// </summary>
        DateTime CreateTime { get; }

        /// <summary>
        /// 物品过期时间
        /// </summary>
        DateTime ExpireTime { get; }

        /// <summary>
        /// 物品过时
        /// </summary>
        float OutTime { get; set; }

        /// <summary>
        /// 物品类型
        /// </summary>
        IItemType ItemType { get; }

        /// <summary>
        /// 物品类型Id
        /// </summary>
        ulong ItemTypeId { get; }

        /// <summary>
        /// 仓库位置索引
        /// </summary>
        int StoreIndex { get; }

        /// <summary>
        /// 仓库种类
        /// </summary>
        string StoreType { get; }

        /// <summary>
        /// 物品状态
        /// </summary>
        ItemStatus Status { get; }
    }
}
