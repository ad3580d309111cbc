// Stand-in for the maker's data layer (System.Database), which can't be had: the connection, its
// transaction and the SQL an entity maps to, over SQLite through Mono.Data.Sqlite.
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Database.Extend;
using System.Linq;
using System.Reflection;
using Mono.Data.Sqlite;

namespace System.Database
{
    /// <summary>
    /// 数据库类型
    /// </summary>
    public enum DatabaseType { SQLite }

    /// <summary>
    /// 一条SQL语句及其参数值（参数名依次为@p0、@p1……）
    /// </summary>
    public class DBCommandWrapper
    {
        internal string Sql;
        internal readonly List<object> Values = new List<object>();

        /// <summary>
        /// 添加一个参数值，返回其参数名
        /// </summary>
        internal string Param(object value)
        {
            Values.Add(value ?? DBNull.Value);
            return "@p" + (Values.Count - 1);
        }
    }

    /// <summary>
    /// 数据库连接：未打开时每条命令临时打开并随即关闭，已打开时沿用且不关闭
    /// </summary>
    public class DbCore
    {
        readonly SqliteConnection _connection;
        SqliteTransaction _transaction;

        public DbCore(DatabaseType databaseType, string connectionString)
        {
            _connection = new SqliteConnection(connectionString);
        }

        /// <summary>
        /// 事务已开始而尚未提交或回滚
        /// </summary>
        public bool IsTransaction
        {
            get { return _transaction != null; }
        }

        public void Open()
        {
            _connection.Open();
        }

        public void Close()
        {
            _connection.Close();
        }

        public void BeginTransaction()
        {
            _transaction = _connection.BeginTransaction();
        }

        public void CommitTransaction()
        {
            _transaction.Commit();
            _transaction = null;
        }

        public void RollbackTransaction()
        {
            _transaction.Rollback();
            _transaction = null;
        }

        /// <summary>
        /// 原样执行SQL（可含多条语句），返回影响的行数
        /// </summary>
        public int ExecuteNonQuery(string sql)
        {
            return ExecuteNonQuery(GetSqlStringCommandWrapper(sql));
        }

        public DBCommandWrapper GetSqlStringCommandWrapper(string sql)
        {
            return new DBCommandWrapper { Sql = sql };
        }

        public DataSet ExecuteDataSet(DBCommandWrapper command)
        {
            DataSet dataSet = new DataSet();
            Run(command, c => new SqliteDataAdapter(c).Fill(dataSet));
            return dataSet;
        }

        /// <summary>
        /// 插入实体的全部字段（未赋值的字段存为NULL）
        /// </summary>
        public int Insert(BaseEntity entity)
        {
            DBCommandWrapper command = new DBCommandWrapper();
            PropertyInfo[] fields = BaseEntity.Fields(entity.GetType());
            command.Sql = "INSERT INTO [" + entity.GetType().Name + "] (" + string.Join(",", fields.Select(p => "[" + p.Name + "]"))
                + ") VALUES (" + string.Join(",", fields.Select(p => command.Param(BaseEntity.Value(p, entity)))) + ")";
            return ExecuteNonQuery(command);
        }

        /// <summary>
        /// 保存：按主键更新，无此记录时插入
        /// </summary>
        public int Save(BaseEntity entity)
        {
            int count = Update(entity, entity.Conditions(BaseEntity.IsKey));
            return count > 0 ? count : Insert(entity);
        }

        /// <summary>
        /// 以实体的非主键字段更新满足条件的记录
        /// </summary>
        internal int Update(BaseEntity entity, IDictionary conditions)
        {
            DBCommandWrapper command = new DBCommandWrapper();
            command.Sql = "UPDATE [" + entity.GetType().Name + "] SET "
                + string.Join(",", BaseEntity.Fields(entity.GetType()).Where(p => !BaseEntity.IsKey(p)).Select(p => "[" + p.Name + "]=" + command.Param(BaseEntity.Value(p, entity))))
                + Where(command, conditions);
            return ExecuteNonQuery(command);
        }

        /// <summary>
        /// 删除与实体的columns字段值相同的记录；columns为null时按主键
        /// </summary>
        internal int Delete(BaseEntity entity, string[] columns)
        {
            DBCommandWrapper command = new DBCommandWrapper();
            command.Sql = "DELETE FROM [" + entity.GetType().Name + "]"
                + Where(command, entity.Conditions(p => columns == null ? BaseEntity.IsKey(p) : columns.Contains(p.Name, StringComparer.OrdinalIgnoreCase)));
            return ExecuteNonQuery(command);
        }

        /// <summary>
        /// 查询实体类型对应的表：各条件以and连接，依次按orderColumns排序（缺方向时升序）
        /// </summary>
        internal DataTable Select(Type type, IDictionary conditions, string[] orderColumns, OrderDirection[] orderDirections)
        {
            DBCommandWrapper command = new DBCommandWrapper();
            command.Sql = "SELECT * FROM [" + type.Name + "]" + Where(command, conditions);
            if (orderColumns != null && orderColumns.Length > 0)
                command.Sql += " ORDER BY " + string.Join(",", orderColumns.Select((c, i) => "[" + c + "]"
                    + (orderDirections != null && i < orderDirections.Length && orderDirections[i] == OrderDirection.Descending ? " DESC" : "")));
            return ExecuteDataSet(command).Tables[0];
        }

        /// <summary>
        /// 按App.config的设置新建连接，在一个事务中完成work；出错时回滚、记日志并返回0
        /// </summary>
        internal static int InTransaction(Func<DbCore, int> work)
        {
            DbCore dbCore = FromConfig();
            dbCore.Open();
            dbCore.BeginTransaction();
            try
            {
                int count = work(dbCore);
                dbCore.CommitTransaction();
                return count;
            }
            catch (Exception ex)
            {
                dbCore.RollbackTransaction();
                System.Logger.SimpleLogger.GetInstance().Error(ex.ToString());
                return 0;
            }
            finally
            {
                dbCore.Close();
            }
        }

        internal static DbCore FromConfig()
        {
            return new DbCore(BaseEntity.GetDatabaseType(), BaseEntity.GetConnectionString());
        }

        /// <summary>
        /// 各条件以and连接，值为参数；日期型按年月日比较
        /// </summary>
        static string Where(DBCommandWrapper command, IDictionary conditions)
        {
            List<string> terms = new List<string>();
            foreach (DictionaryEntry c in conditions)
                terms.Add(c.Value is DateTime
                    ? "date([" + c.Key + "])=date(" + command.Param(c.Value) + ")"
                    : "[" + c.Key + "]=" + command.Param(c.Value));
            return terms.Count == 0 ? "" : " WHERE " + string.Join(" AND ", terms);
        }

        int ExecuteNonQuery(DBCommandWrapper command)
        {
            return Run(command, c => c.ExecuteNonQuery());
        }

        int Run(DBCommandWrapper command, Func<SqliteCommand, int> action)
        {
            bool opened = _connection.State != ConnectionState.Open;
            if (opened)
                _connection.Open();
            try
            {
                using (SqliteCommand c = new SqliteCommand(command.Sql, _connection, _transaction))
                {
                    for (int i = 0; i < command.Values.Count; i++)
                        c.Parameters.AddWithValue("@p" + i, command.Values[i]);
                    return action(c);
                }
            }
            finally
            {
                if (opened)
                    _connection.Close();
            }
        }
    }
}
