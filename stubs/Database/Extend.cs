// Stand-in for the maker's data layer (System.Database.Extend and System.Database.Provider), which
// can't be had: the query options and the XML splitting helper the entity classes call.

namespace System.Database.Extend
{
    /// <summary>
    /// 条件的比较方式（调用方只用到等于）
    /// </summary>
    public enum Operation { Equal }

    /// <summary>
    /// 排序方向
    /// </summary>
    public enum OrderDirection { Ascending, Descending }

    public static class CommonHelp
    {
        /// <summary>
        /// 从startIndex起取出第一段&lt;tag&gt;…&lt;/tag&gt;（含首尾标记）
        /// </summary>
        /// <returns>该段之后的位置；找不到时为-1，subXml为空串</returns>
        public static int GetSubXmlString(string xml, string tag, int startIndex, out string subXml)
        {
            subXml = string.Empty;
            int begin = xml.IndexOf("<" + tag + ">", startIndex, StringComparison.Ordinal);
            int end = begin < 0 ? -1 : xml.IndexOf("</" + tag + ">", begin, StringComparison.Ordinal);
            if (end < 0)
                return -1;
            end += tag.Length + 3;
            subXml = xml.Substring(begin, end - begin);
            return end;
        }
    }
}

namespace System.Database.Provider
{
    /// <summary>
    /// JSON文本的格式：None为一行，Indented为每个字段一行
    /// </summary>
    public enum JsonFormatting { None, Indented }
}
