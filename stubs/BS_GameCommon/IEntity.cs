// A small replacement for the maker's BS_GameCommon library, which can't be had.
namespace BS_GameCommon {
    /// <summary>
    /// 以 Id 为键的数据实体
    /// </summary>
    public interface IEntity<TKey, T> {
        TKey Id { get; }
    }
}
