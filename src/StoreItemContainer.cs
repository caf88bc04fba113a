/*
 * Holds one store's item list and item-type list, and raises events when they are loaded or
 * changed. Callers either let the container own fresh lists or hand in their own lists through the
 * Set…ListSource methods; after that, all loads, clears and updates act on those shared lists.
 * Load methods replace the whole content, while update methods apply insert, update and delete
 * batches and pass the helper's three results on to subscribers. The controller is only stored so
 * UI code can reach it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BS_GameCommon;
using BS_GameCommon.DataBind;

namespace MELVANIA.StoreSystem {
    /// <summary>
    /// 物品数据的储存器
    /// </summary>
    public class StoreItemContainer : BindableBase {
        private int capacity;//容量
        private string label;//标签

        /// <summary>
        /// 容器和物品存储交互API 的服务对象
        /// </summary>
        private IStoreSystemController mStoreSystemController;

        private IList<IStoreItem> mStoreItems = new List<IStoreItem>();

        private IList<IItemType> mTypeStore = new List<IItemType>();

        /// <summary>
        /// Receives the enumerable passed to LoadStoreItems, not the container's list.
        /// </summary>
        public event Action<IEnumerable<IStoreItem>> StoreItemLoaded;

        public event Action<IEnumerable<IItemType>> ItemTypeLoaded;

        /// <summary>
        /// The arguments follow the three results of UpdateDataList, in its tuple order.
        /// </summary>
        public event Action<IEnumerable<IStoreItem>,IEnumerable<IStoreItem>,IEnumerable<IStoreItem>> StoreItemUpdated;

        public event Action<IEnumerable<IItemType>,IEnumerable<IItemType>,IEnumerable<IItemType>> ItemTypeUpdated;

        public int Capacity {
            get { return capacity; }
            set { SetProperty(ref capacity, value); }
        }

        public string Label {
            get { return label; }
            set { SetProperty(ref label, value); }
        }

        public IList<IStoreItem> StoreItems {
            get { return mStoreItems; }
        }

        public IList<IItemType> ItemTypes {
            get { return mTypeStore; }
        }

        public IStoreSystemController StoreSystemController {
            get { return mStoreSystemController; }
        }

        public IItemType GetItemTypeById(ulong id) {
            return mTypeStore.FirstOrDefault(x => x.Id == id);
        }
        /// <summary>
        /// Returns null when no item matches or when the list source was set to null.
        /// </summary>
        public IStoreItem GetDataItemById(ulong id) {
            return StoreItems?.FirstOrDefault(x => x.Id == id);
        }

        /// <summary>
        /// 绑定物品展示UI 处理定义的API 服务对象
        /// </summary>
        /// <param name="storeSystemController"></param>
        public void SetContoller(IStoreSystemController storeSystemController) {
            // Replaces any earlier controller; passing null unbinds it.
            mStoreSystemController = storeSystemController;
        }

        public void SetTypeListSource(IList<IItemType> itemTypes) {
            mTypeStore = itemTypes;
        }

        /// <summary>
        /// Replaces the list reference instead of copying it, so later changes by either side are
        /// seen by both; no event is raised.
        /// </summary>
        public void SetStoreItemListSource(IList<IStoreItem> storeItems) {
            mStoreItems = storeItems;
        }


        public void ClearStoreItems() {
            mStoreItems.Clear();
        }

        public void ClearItemTypes() {
            ItemTypes.Clear();
        }

        public void LoadStoreItems(IEnumerable<IStoreItem> allData) {
            StoreItems.Clear();
            // Clearing first makes the load a full replacement, with every entry passed as an
            // insert.
            StoreItems.UpdateDataList<ulong, IStoreItem>(allData, null, null);
            StoreItemLoaded?.Invoke(allData);
        }

        public void LoadItemTypes(IEnumerable<IItemType> allData) {
            ItemTypes.Clear();
            ItemTypes.UpdateDataList<ulong, IItemType>(allData, null, null);
            ItemTypeLoaded?.Invoke(allData);
        }

        public void UpdateDataList(IEnumerable<IStoreItem> insertData , IEnumerable<IStoreItem> updateData , IEnumerable<IStoreItem> deleteData) {
            var ret = StoreItems.UpdateDataList<ulong, IStoreItem>(insertData , updateData , deleteData);
            StoreItemUpdated?.Invoke(ret.Item1 , ret.Item2 , ret.Item3);
        }

        public void UpdateItemTypeList(IEnumerable<IItemType> insertData , IEnumerable<IItemType> updateData , IEnumerable<IItemType> deleteData) {
            var ret = ItemTypes.UpdateDataList<ulong, IItemType>(insertData , updateData , deleteData);
            ItemTypeUpdated?.Invoke(ret.Item1 , ret.Item2 , ret.Item3);
        }
    }
}
