/*
 * Takes the "bag" container from the singleton manager, makes it the default and subscribes to its
 * load and update events. It then loads two types and three items, applies one insert, one update
 * and one delete by Id, and prints what remains. The handler on item 100 is attached after
 * loading, so it reports changes made to that stored instance by the later update.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using MELVANIA.StoreSystem;
using MELVANIA.StoreSystem.Example;

var manager = StoreSystemManager.Instance;
var bag = manager.GetContainer("bag");
manager.SetDefaultContainer("bag");
Console.WriteLine($"default container is the bag: {manager.GetDefaultContainer() == bag}");

bag.StoreItemLoaded += items => Console.WriteLine($"loaded items {Ids(items)}");
bag.StoreItemUpdated += (inserted , updated , deleted) =>
    Console.WriteLine($"inserted {Ids(inserted)}; updated {Ids(updated)}; deleted {Ids(deleted)}");

bag.LoadItemTypes(new IItemType[] {
    new GameItemType { Id = 1, Name = "Potion", TogetherSum = 99 },
    new GameItemType { Id = 2, Name = "Sword", TogetherSum = 1 },
});
bag.LoadStoreItems(new IStoreItem[] {
    new GameItem { Id = 100, ItemTypeId = 1, Count = 5 },
    new GameItem { Id = 101, ItemTypeId = 2, Count = 1 },
    new GameItem { Id = 102, ItemTypeId = 1, Count = 3 },
});
bag.GetDataItemById(100).PropertyChanged += (sender , e) => Console.WriteLine($"item 100 changed: {e.PropertyName}");

bag.UpdateDataList(
    new IStoreItem[] { new GameItem { Id = 103, ItemTypeId = 2, Count = 1 } },
    new IStoreItem[] { new GameItem { Id = 100, ItemTypeId = 1, Count = 4 } },
    new IStoreItem[] { new GameItem { Id = 102 } });

foreach (var item in bag.StoreItems) {
    Console.WriteLine($"item {item.Id}: {bag.GetItemTypeById(item.ItemTypeId).Name} x{item.Count}");
}
Console.WriteLine($"item 999: {(bag.GetDataItemById(999) == null ? "not in the bag" : "found")}");

// Joins the Ids with commas, and an empty sequence gives an empty string.
static string Ids(IEnumerable<IStoreItem> items) => string.Join(",", items.Select(x => x.Id));
