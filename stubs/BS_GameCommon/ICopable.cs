// A small replacement for the maker's BS_GameCommon library, which can't be had.
namespace BS_GameCommon {
    /// <summary>
    /// 可从同类对象复制数值，使对象本身保持不变
    /// </summary>
    public interface ICopable<T> {
        /// <summary>
        /// Copies the other's values into this one.
        /// </summary>
        void CopyFrom(T other);
    }
}
