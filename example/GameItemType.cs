/*
 * A plain item type with no change notification. CopyFrom overwrites the seven properties other
 * than Id from another IItemType, so an existing instance keeps its identity and Id while its
 * values are replaced.
 */
namespace MELVANIA.StoreSystem.Example {
    /// <summary>
    /// 游戏自己的物品类型
    /// </summary>
    public class GameItemType : IItemType {
        public ulong Id { get; set; }
        public ulong TypeId { get; set; }
        public string Name { get; set; }
        public string Desc { get; set; }
        public ulong Duration { get; set; }
        public string IconGuid { get; set; }
        public string IconLocal { get; set; }
        public int TogetherSum { get; set; }

        public void CopyFrom(IItemType other) {
            TypeId = other.TypeId;
            Name = other.Name;
            Desc = other.Desc;
            Duration = other.Duration;
            IconGuid = other.IconGuid;
            IconLocal = other.IconLocal;
            TogetherSum = other.TogetherSum;
        }
    }
}
