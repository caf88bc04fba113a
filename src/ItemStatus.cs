namespace MELVANIA.StoreSystem
{
    /// <summary>
    /// The member order sets the underlying values 0, 1 and 2, so reordering changes stored or sent
    /// values.
    /// </summary>
    public enum ItemStatus
    {
        LimitTime,//限时状态
        OutTime,//过期状态
        Normal,//正常状态
    }
}
