/*
 * A lazily created single instance keeps one StoreItemContainer per label and remembers which
 * label is the default. Containers are created on first request, so asking for a label only yields
 * null when the label is null or empty.
 */
using System.Collections.Generic;

namespace MELVANIA.StoreSystem {
    public class StoreSystemManager {
        static StoreSystemManager instance;
        string defaultContainer;

        public static StoreSystemManager Instance {
            get {
                if (instance == null) {
                    instance = new StoreSystemManager();
                }
                return instance;
            }
        }

        /// <summary>
        /// 容器池(可理解为箱子的集合)
        /// </summary>
        private Dictionary<string , StoreItemContainer> mStoreItemContainers = new Dictionary<string , StoreItemContainer>();

        public Dictionary<string , StoreItemContainer> StoreItemContainers {
            get { return mStoreItemContainers; }
        }
        private StoreSystemManager() {
        }

        /// <summary>
        /// 获取指定标签的容器。允许不存在，如果容器池不包含指定标签的容器将会新建对应标签的容器。
        /// </summary>
        /// <param name="label"></param>
        /// <returns></returns>
        public StoreItemContainer GetContainer(string label) {
            if (string.IsNullOrEmpty(label)) {
                return null;
            }
            StoreItemContainer cont;
            if (StoreItemContainers.TryGetValue(label , out cont)) {
                return cont;
            }
            else {
                // The new container's Label, Capacity and controller are left unset for callers to
                // configure.
                cont = new StoreItemContainer();
                StoreItemContainers[label] = cont;
                return cont;
            }
        }

        /// <summary>
        /// Passing null or empty clears the default; otherwise the container is created if absent
        /// and the label is stored.
        /// </summary>
        public bool SetDefaultContainer(string label) {
            if (string.IsNullOrEmpty(label)) {
                defaultContainer = null;
                return true;
            }
            var cont = GetContainer(label);
            if (cont == null)return false;
            defaultContainer = label;
            return true;
        }

        /// <summary>
        /// Returns null while no default is set, since GetContainer rejects null labels.
        /// </summary>
        public StoreItemContainer GetDefaultContainer() {
            return GetContainer(defaultContainer);
        }
    }

}
