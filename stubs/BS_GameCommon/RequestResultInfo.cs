// A small replacement for the maker's BS_GameCommon library, which can't be had.
namespace BS_GameCommon {
    /// <summary>
    /// 请求结果
    /// </summary>
    public class RequestResultInfo {
        public int code;
    }
}
