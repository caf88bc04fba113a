// A small replacement for the maker's BS_GameCommon library, which can't be had.
namespace BS_GameCommon {
    /// <summary>
    /// 带数据的请求结果
    /// </summary>
    public class RequestResultInfo<T> : RequestResultInfo {
        public T data;
    }
}
