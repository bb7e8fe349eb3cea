namespace GatherNumber
{
    /// <summary>
    /// 搜索入口
    /// </summary>
    public enum SearchType
    {
        /// <summary>
        /// 搜索引擎
        /// </summary>
        Engine,
        /// <summary>
        /// 输入URL
        /// </summary>
        InputUrl,
        /// <summary>
        /// 列表URL
        /// </summary>
        ListUrl,
    }
}
