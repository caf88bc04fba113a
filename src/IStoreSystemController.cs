/*
 * Declares the operations a store container can hand off to business logic. Each one reports its
 * outcome asynchronously through an optional callback that defaults to null, so implementations
 * must tolerate a missing callback.
 */
using BS_GameCommon;
using System.Collections.Generic;
using System;

namespace MELVANIA.StoreSystem {

    /// <summary>
    /// 物品交互的API，可以绑定到 StoreItemContainer ，行为由业务逻辑定义。
    /// 为了使得物品拥有被操作的能力，需要继承并实现该接口，定义具体业务逻辑。
    /// </summary>
    public interface IStoreSystemController {
        void DropStoreCellItem(IStoreItem dataItem , Action<RequestResultInfo> callback = null);
        void ExchangeStoreCellItem(IStoreItem src_dataItem , IStoreItem tag_dataItem , Action<RequestResultInfo> callback = null);
        /// <summary>
        /// Only this method and UseItem return data inside their result; this one carries the
        /// fetched item list.
        /// </summary>
        void GetMyItem(Action<RequestResultInfo<List<IStoreItem>>> callback = null);
        void MoveStoreCellItem(IStoreItem src_dataItem , int targetTag , Action<RequestResultInfo> callback = null);
        void OverlapStoreCellItem(IStoreItem src_dataItem , IStoreItem tar_dataItem , Action<RequestResultInfo> callback = null);
        void SplitStoreCellItem(IStoreItem item , int num , Action<RequestResultInfo> callback = null);
        /// <summary>
        /// The result carries an ItemUseResultInfo describing the use.
        /// </summary>
        void UseItem(IStoreItem src_dataItem , ulong targetId , Action<RequestResultInfo<ItemUseResultInfo>> callback = null);
    }
}
