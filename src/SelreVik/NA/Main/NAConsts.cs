using System;

namespace SelreVik.NA.Main
{
    public static class NAConsts
    {
        /// <summary>
        /// 程序所在文件夹，末尾不带分隔符
        /// </summary>
        public static readonly string m_NA_CurrentDirectory = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('\\', '/');
    }
}
