/*
 * xUnit tests of the container API reached through the shared StoreSystemManager. Each test takes
 * a container by its own label, fills it with GameItem and GameItemType objects from small
 * factories, and checks its lists, lookups and events. The update handlers copy each handed
 * sequence into an array, so later assertions see exactly what one call passed out.
 */
using System.Collections.Generic;
using System.Linq;
using MELVANIA.StoreSystem.Example;
using Xunit;

namespace MELVANIA.StoreSystem.Tests {
    /// <summary>
    /// StoreSystemManager is a singleton, so each test uses labels of its own.
    /// </summary>
    public class StoreSystemTests {
        private static StoreSystemManager Manager => StoreSystemManager.Instance;

        /// <summary>
        /// Every item built here has ItemTypeId 1, so items differ only in Id and Count.
        /// </summary>
        private static GameItem Item(ulong id , int count) => new GameItem { Id = id , ItemTypeId = 1 , Count = count };

        private static GameItemType Type(ulong id , string name) => new GameItemType { Id = id , Name = name };

        [Fact]
        public void GetContainerReusesOrRegistersByLabel() {
            var bag = Manager.GetContainer("pool-bag");
            Assert.Same(bag , Manager.GetContainer("pool-bag"));
            Assert.Same(bag , Manager.StoreItemContainers["pool-bag"]);
            // Capturing the count here lets the last assertion show that the null and empty labels
            // returned null without registering a container.
            int count = Manager.StoreItemContainers.Count;
            Assert.Null(Manager.GetContainer(null));
            Assert.Null(Manager.GetContainer(""));
            Assert.Equal(count , Manager.StoreItemContainers.Count);
        }

        [Fact]
        public void DefaultContainerIsCreatedAndCleared() {
            // The label must still be unused here so the test can show that SetDefaultContainer
            // creates the container itself.
            Assert.False(Manager.StoreItemContainers.ContainsKey("default-bag"));
            Assert.True(Manager.SetDefaultContainer("default-bag"));
            Assert.Same(Manager.GetContainer("default-bag") , Manager.GetDefaultContainer());
            // An empty label clears the default. The call still returns true, and
            // GetDefaultContainer then returns null.
            Assert.True(Manager.SetDefaultContainer(""));
            Assert.Null(Manager.GetDefaultContainer());
        }

        [Fact]
        public void LoadReplacesContentAndClearEmpties() {
            var bag = Manager.GetContainer("load-bag");
            IEnumerable<IStoreItem> loadedItems = null;
            IEnumerable<IItemType> loadedTypes = null;
            bag.StoreItemLoaded += x => loadedItems = x;
            bag.ItemTypeLoaded += x => loadedTypes = x;
            // These first loads give the container old content, so the later loads must replace it
            // rather than append. Items 1 and 2 and type 9 must be gone afterwards.
            bag.LoadStoreItems(new[] { Item(1 , 1) , Item(2 , 1) });
            bag.LoadItemTypes(new[] { Type(9 , "Old") });
            var items = new IStoreItem[] { Item(3 , 1) };
            var types = new IItemType[] { Type(1 , "Potion") };
            bag.LoadStoreItems(items);
            bag.LoadItemTypes(types);
            Assert.Equal(items , bag.StoreItems);
            // Assert.Same checks that the load events hand out the caller's own array instance.
            Assert.Same(items , loadedItems);
            Assert.Equal(types , bag.ItemTypes);
            Assert.Same(types , loadedTypes);
            bag.ClearStoreItems();
            bag.ClearItemTypes();
            Assert.Empty(bag.StoreItems);
            Assert.Empty(bag.ItemTypes);
        }

        [Fact]
        public void UpdateDataListAppliesChangesById() {
            var bag = Manager.GetContainer("update-bag");
            var kept = Item(1 , 5);
            var gone = Item(2 , 1);
            bag.LoadStoreItems(new[] { kept , gone });
            var changed = new List<string>();
            // The handler sits on the stored instance, so it sees only changes that UpdateDataList
            // makes in place.
            kept.PropertyChanged += (sender , e) => changed.Add(e.PropertyName);
            IStoreItem[][] handed = null;
            bag.StoreItemUpdated += (i , u , d) => handed = new[] { i.ToArray() , u.ToArray() , d.ToArray() };

            var added = Item(3 , 1);
            // Insert 3 is added, and insert 1 is skipped because that Id is stored. Update 1 sets
            // kept.Count to 4, and update 7 is ignored. Delete 2 removes gone, and delete 8 is
            // ignored. This leaves kept in its original place, followed by added.
            bag.UpdateDataList(new[] { added , Item(1 , 99) } , new[] { Item(1 , 4) , Item(7 , 1) } , new[] { Item(2 , 0) , Item(8 , 0) });
            Assert.Equal(new IStoreItem[] { kept , added } , bag.StoreItems);
            Assert.Equal(4 , kept.Count);
            // Only Count differs between kept and the update entry, since both have ItemTypeId 1,
            // so exactly one event is raised.
            Assert.Equal(new[] { "Count" } , changed);
            Assert.Equal(new IStoreItem[] { added } , handed[0]);
            Assert.Equal(new IStoreItem[] { kept } , handed[1]);
            Assert.Equal(new IStoreItem[] { gone } , handed[2]);

            // Null arguments mean no changes. The event must still fire, with three empty
            // sequences, for the final assertion to pass.
            bag.UpdateDataList(null , null , null);
            Assert.Equal(2 , bag.StoreItems.Count);
            Assert.All(handed , Assert.Empty);
        }

        [Fact]
        public void UpdateItemTypeListAppliesChangesById() {
            var bag = Manager.GetContainer("type-update-bag");
            var potion = Type(1 , "Potion");
            bag.LoadItemTypes(new[] { potion , Type(2 , "Sword") });
            IItemType[][] handed = null;
            bag.ItemTypeUpdated += (i , u , d) => handed = new[] { i.ToArray() , u.ToArray() , d.ToArray() };

            var shield = Type(3 , "Shield");
            // Potion's Name is replaced in place, and only the Id of the deleted type is checked.
            bag.UpdateItemTypeList(new[] { shield } , new[] { Type(1 , "Elixir") } , new[] { Type(2 , "") });
            Assert.Equal(new IItemType[] { potion , shield } , bag.ItemTypes);
            Assert.Equal("Elixir" , potion.Name);
            Assert.Equal(new IItemType[] { shield } , handed[0]);
            Assert.Equal(new IItemType[] { potion } , handed[1]);
            Assert.Equal(2ul , handed[2].Single().Id);
        }

        [Fact]
        public void LookupByIdFindsOrReturnsNull() {
            var bag = Manager.GetContainer("lookup-bag");
            var item = Item(5 , 1);
            var type = Type(1 , "Potion");
            bag.LoadStoreItems(new[] { item });
            bag.LoadItemTypes(new[] { type });
            Assert.Same(item , bag.GetDataItemById(5));
            Assert.Null(bag.GetDataItemById(6));
            Assert.Same(type , bag.GetItemTypeById(1));
            Assert.Null(bag.GetItemTypeById(2));
        }

        [Fact]
        public void CallersOwnListsAreFilledAndSearched() {
            var bag = Manager.GetContainer("source-bag");
            var items = new List<IStoreItem>();
            var types = new List<IItemType>();
            // After these calls the container must load into, and search, the caller's own lists.
            bag.SetStoreItemListSource(items);
            bag.SetTypeListSource(types);
            var item = Item(5 , 1);
            var type = Type(1 , "Potion");
            bag.LoadStoreItems(new[] { item });
            bag.LoadItemTypes(new[] { type });
            Assert.Equal(new IStoreItem[] { item } , items);
            Assert.Equal(new IItemType[] { type } , types);
            Assert.Same(item , bag.GetDataItemById(5));
            Assert.Same(type , bag.GetItemTypeById(1));
        }

        [Fact]
        public void SettingsNotifyOnlyWhenChanged() {
            var bag = Manager.GetContainer("bind-bag");
            var names = new List<string>();
            bag.PropertyChanged += (sender , e) => names.Add(e.PropertyName);
            bag.Capacity = 20;
            // Repeating an equal value must raise nothing, so each property is named only once.
            bag.Capacity = 20;
            bag.Label = "背包";
            bag.Label = "背包";
            Assert.Equal(new[] { "Capacity" , "Label" } , names);
        }
    }
}
