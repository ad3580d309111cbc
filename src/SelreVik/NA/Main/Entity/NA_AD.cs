/*
 * Pulls a JSON payload out of a text document from between two copies of a fixed marker, decodes
 * HTML entities and line breaks in it, and then replaces all rows of table T_AD with the parsed
 * entries inside one transaction, updating the sync row in T_SYNCH as well. GetECG_ADJson returns
 * null when the marker is missing or the slice fails, and SaveJson swallows every failure, rolling
 * back any open transaction. CreateADDBWithFirst makes sure a Data folder exists. Unless
 * sqlite_master already lists a T_AD table, it creates T_AD and T_SYNCH and seeds a sync row and
 * two default entries. SaveJson writes into these tables; if they are missing, its failure is
 * caught and nothing changes.
 */
using System;
using DRAVOTRO.NA.Main.Entity;
using System.Database;
using System.Data;
using System.IO;

namespace SelreVik.NA.Main.Entity
{
    /// <summary>
    /// 云日志-通知
    /// </summary>
    public class NA_AD
    {
        /// <summary>
        /// 第一步，解析出文档中的正确的JSON值
        /// </summary>
        /// <param name="documentText">文档中的JSON值</param>
        /// <returns>返回一个JSON值，是一个数组</returns>
        internal static string GetECG_ADJson(string documentText)
        {
            string strResult = null;
            string tagCode = "{5EA4E791-8BFA-4ce0-A52B-7A306DEC1186}";

            // The payload is everything between the first and the last copy of the marker.
            // Example: with a marker of length L in "ab{M}xyz{M}", begin is 2 and start is 2+L,
            // and end works out to 3, the length of "xyz".
            int begin = documentText.IndexOf(tagCode);
            if (begin < 0)
            {
                return strResult;
            }

            int start = begin + tagCode.Length;
            // end is a length, not an index. If the marker occurs only once, LastIndexOf finds
            // that same copy, so end is negative and Substring throws; the catch turns this into
            // null.
            int end = documentText.LastIndexOf(tagCode) - start;

            try
            {
                strResult = documentText.Substring(start, end);
                // &amp; is decoded after the other entities, so "&amp;lt;" becomes "&lt;" rather
                // than "<".
                strResult = strResult.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&nbsp;", " ").Replace("<br />", "").Replace("<br>", "").Replace("<br/>", "");
                // Only "\r\n" pairs are stripped; a lone "\n" stays in the result.
                strResult = strResult.Replace("&quot;", "\"").Replace("&#39;", "'").Replace("\r\n", "");
                //替换 &amp; 
                if (strResult.IndexOf("&amp;") != -1)
                    strResult = strResult.Replace("&amp;", "&");
            }
            catch
            {
                strResult = null;
            }

            return strResult;
        }

        /// <summary>
        /// 第二步，保存于数据库
        /// </summary>
        /// <param name="jsonAD">JSON格式字符串</param>
        internal static void SaveJson(string jsonAD)
        {
            try
            {
                T_ADS entitys = new T_ADS();
                // The parsed collection replaces the empty instance created just above; a parse
                // failure goes to the outer catch and is ignored.
                entitys = entitys.FromJSON(jsonAD);

                DbCore dbCore = null;
                try
                {
                    // Nothing is written unless at least one entry was parsed. Otherwise the
                    // stored rows stay as they were.
                    if (entitys.Count > 0)
                    {
                        // This connection uses the configured database type, while table creation
                        // and the existence check always use SQLite.
                        dbCore = new DbCore(BaseEntity.GetDatabaseType(), BaseEntity.GetConnectionString());//标准传入数据库类型和链接字符串
                        dbCore.Open();
                        dbCore.BeginTransaction();

                        // Every row is deleted before the inserts, so the table ends up holding
                        // exactly the parsed entries. Because this runs inside the transaction, a
                        // failed insert rolls the delete back as well.
                        string sql = "DELETE FROM T_AD";
                        dbCore.ExecuteNonQuery(sql);
                        foreach (T_AD s in entitys)
                        {
                            // URLs are decoded again here because they may still carry &amp; after
                            // parsing.
                            if (s.C_URL != null && (s.C_URL).IndexOf("&amp;") != -1)
                                s.C_URL = s.C_URL.Replace("&amp;", "&");

                            dbCore.Insert(s);
                        }

                        //更新VERSION情况
                        T_SYNCH synch = new T_SYNCH();
                        // The key is fixed at 1, the same key that creation seeds, so there is a
                        // single sync record.
                        synch.C_XH = 1;
                        synch.C_DATE = DateTime.Now;
                        dbCore.Save(synch);

                        dbCore.CommitTransaction();
                        dbCore.Close();
                    }
                }
                catch
                {
                    // dbCore is still null if construction itself failed, and then there is
                    // nothing to close.
                    if (dbCore != null)
                    {
                        // If Open failed, no transaction was started, so the rollback is skipped
                        // and the connection is only closed.
                        if (dbCore.IsTransaction)
                            dbCore.RollbackTransaction();

                        dbCore.Close();
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// 第三步，当第一次运行时创建通知数据库
        /// </summary>
        internal static void CreateADDBWithFirst()
        {
            //创建Data文件夹
            if (!Directory.Exists(NAConsts.m_NA_CurrentDirectory + "\\Data"))
                Directory.CreateDirectory(NAConsts.m_NA_CurrentDirectory + "\\Data");

            //如果相应文件已经存在则退出，防止新建
            if (IsAlreadyExist())
            {
                //已经存在与数据中,防止重复创建
                return;
            }

            string connectionString = BaseEntity.GetConnectionString();

            DbCore dbCore = null;

            // Each table is created in its own transaction. T_SYNCH.C_DATE is left NULL by the
            // seed insert below.
            string strSql = @"
Begin Transaction;
Create  TABLE MAIN.[T_AD](
[C_XH] integer
,[C_NAME] text
,[C_URL] text
,[C_DESC] text  
, Primary Key(C_XH)
);
Commit Transaction;

Begin Transaction;
Create  TABLE MAIN.[T_SYNCH](
[C_XH] int
,[C_DATE] datetime
, Primary Key(C_XH)  
);
Commit Transaction;
";
            try
            {
                dbCore = new DbCore(DatabaseType.SQLite, connectionString);
                dbCore.Open();

                int i = dbCore.ExecuteNonQuery(strSql);

                // Seeds the single sync row with key 1 and no date.
                strSql = "INSERT INTO T_SYNCH (C_XH) VALUES (1);";
                i += dbCore.ExecuteNonQuery(strSql);

                //添加默认值
                strSql = "INSERT INTO T_AD(C_XH,C_NAME,C_URL) VALUES(1,'作者博客','http://blog.example/author');";
                i += dbCore.ExecuteNonQuery(strSql);

                strSql = "INSERT INTO T_AD(C_XH,C_NAME,C_URL) VALUES(2,'所有作品','http://blog.example/author/archive/works.aspx');";
                i += dbCore.ExecuteNonQuery(strSql);

                // The inserts run outside any transaction. If one fails, the tables and any
                // earlier inserts stay, and the catch just closes the connection.
                dbCore.Close();
            }
            catch
            {
                if (dbCore != null)
                    dbCore.Close();
            }
        }

        /// <summary>
        /// 检查数据表是否存在
        /// </summary>
        /// <returns></returns>
        private static bool IsAlreadyExist()
        {
            bool isHaveVersion = false;

            // Lists every table in the SQLite schema; only tbl_name is examined below.
            string strSql = @"SELECT type,name,tbl_name,rootpage,sql FROM sqlite_master WHERE type='table' ORDER BY name";

            try
            {
                DbCore dbCore = new DbCore(DatabaseType.SQLite, BaseEntity.GetConnectionString());
                DBCommandWrapper dbCommandWrapper = dbCore.GetSqlStringCommandWrapper(strSql);

                // Start Block : Using Data Set            
                DataSet objDataSet = dbCore.ExecuteDataSet(dbCommandWrapper);
                // Block End : Using Data Set

                if (objDataSet.Tables.Count > 0)
                {
                    foreach (DataRow dr in objDataSet.Tables[0].Rows)
                    {
                        // ToUpper makes the match case-insensitive, so a table named "t_ad" also
                        // counts.
                        if (dr["tbl_name"] != null && dr["tbl_name"].ToString().ToUpper() == "T_AD")
                        {
                            isHaveVersion = true;

                            break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // On error the method returns false, and CreateADDBWithFirst then tries to create
                // the tables. If they exist, SQLite rejects CREATE TABLE and that failure is
                // caught there.
                System.Logger.SimpleLogger.GetInstance().Error(ex.ToString());
            }

            return isHaveVersion;
        }
    }
}
