/*
 * Items held in a store container. Every property except Id is set through
 * BindableBase.SetProperty. Assigning an equal value therefore raises nothing, while a different
 * value raises PropertyChanged with the property's name. CopyFrom writes the nine other values
 * onto this instance, so the object and its Id stay the same and subscribers see one event for
 * each value that actually differed.
 */
using System;
using BS_GameCommon.DataBind;

namespace MELVANIA.StoreSystem.Example {
    /// <summary>
    /// 游戏自己的物品；CopyFrom 改变的每个值都会发出 PropertyChanged
    /// </summary>
    public class GameItem : BindableBase , IStoreItem {
        private int mCount;
        private DateTime mCreateTime;
        private DateTime mExpireTime;
        private float mOutTime;
        private IItemType mItemType;
        private ulong mItemTypeId;
        private int mStoreIndex;
        private string mStoreType;
        private ItemStatus mStatus;

        /// <summary>
        /// Id is a plain auto-property, so it never notifies, and CopyFrom leaves it alone, which
        /// keeps an item's identity fixed while its values are refreshed.
        /// </summary>
        public ulong Id { get; set; }
        public int Count { get { return mCount; } set { SetProperty(ref mCount , value); } }
        public DateTime CreateTime { get { return mCreateTime; } set { SetProperty(ref mCreateTime , value); } }
        public DateTime ExpireTime { get { return mExpireTime; } set { SetProperty(ref mExpireTime , value); } }
        public float OutTime { get { return mOutTime; } set { SetProperty(ref mOutTime , value); } }
        public IItemType ItemType { get { return mItemType; } set { SetProperty(ref mItemType , value); } }
        public ulong ItemTypeId { get { return mItemTypeId; } set { SetProperty(ref mItemTypeId , value); } }
        public int StoreIndex { get { return mStoreIndex; } set { SetProperty(ref mStoreIndex , value); } }
        public string StoreType { get { return mStoreType; } set { SetProperty(ref mStoreType , value); } }
        public ItemStatus Status { get { return mStatus; } set { SetProperty(ref mStatus , value); } }

        /// <summary>
        /// Only values that differ raise events. For example, copying an item that differs only by
        /// a Count of 4 instead of 5 raises a single "Count" event.
        /// </summary>
        public void CopyFrom(IStoreItem other) {
            Count = other.Count;
            CreateTime = other.CreateTime;
            ExpireTime = other.ExpireTime;
            OutTime = other.OutTime;
            ItemType = other.ItemType;
            ItemTypeId = other.ItemTypeId;
            StoreIndex = other.StoreIndex;
            StoreType = other.StoreType;
            Status = other.Status;
        }
    }
}
