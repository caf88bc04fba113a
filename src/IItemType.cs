using BS_GameCommon;

namespace MELVANIA.StoreSystem {
    /// <summary>
    /// Item types are keyed by a ulong id, which is the key StoreItemContainer uses to find them.
    /// </summary>
    public interface IItemType : IEntity<ulong , IItemType> , ICopable<IItemType> {
        /// <summary>
        /// 类型Id
        /// </summary>
        ulong TypeId { get; }

        /// <summary>
        /// 物品名称
        /// </summary>
        string Name { get; }

        /// <summary>
        /// 物品描述
        /// </summary>
        string Desc { get; }

        /// <summary>
        /// 物品限时计时
        /// </summary>
        ulong Duration { get; }

        /// <summary>
        /// 图像Guid
        /// </summary>
        string IconGuid { get; }

        string IconLocal { get; }
        /// <summary>
        /// 同一种物品可重叠的最大数量
        /// </summary>
        int TogetherSum { get; }
    }
}
