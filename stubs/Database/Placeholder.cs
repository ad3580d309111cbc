// Stand-in for the maker's data layer (System.Database), which can't be had.
// PLACEHOLDER: declarations only, filled by the issue "Build, start, CI, and the data layer the notices run on".
using System.Collections;
using System.Collections.Specialized;
using System.Data;
using System.Database.Extend;
using System.Database.Provider;
using System.Xml;

namespace System.Database
{
    public enum DatabaseType { SQLite }

    public class DBCommandWrapper { }

    public class DbCore
    {
        const string Todo = "Build, start, CI, and the data layer the notices run on";
        public DbCore(DatabaseType databaseType, string connectionString) { throw new NotImplementedException(Todo); }
        public bool IsTransaction { get { throw new NotImplementedException(Todo); } }
        public void Open() { throw new NotImplementedException(Todo); }
        public void Close() { throw new NotImplementedException(Todo); }
        public void BeginTransaction() { throw new NotImplementedException(Todo); }
        public void CommitTransaction() { throw new NotImplementedException(Todo); }
        public void RollbackTransaction() { throw new NotImplementedException(Todo); }
        public int ExecuteNonQuery(string sql) { throw new NotImplementedException(Todo); }
        public DBCommandWrapper GetSqlStringCommandWrapper(string sql) { throw new NotImplementedException(Todo); }
        public DataSet ExecuteDataSet(DBCommandWrapper command) { throw new NotImplementedException(Todo); }
        public int Insert(BaseEntity entity) { throw new NotImplementedException(Todo); }
        public int Save(BaseEntity entity) { throw new NotImplementedException(Todo); }
    }

    public abstract class BaseEntity
    {
        const string Todo = "Build, start, CI, and the data layer the notices run on";
        /// <summary>
        /// The database type named by the appSetting DatabaseType of App.config.
        /// </summary>
        public static DatabaseType GetDatabaseType()
        {
            return (DatabaseType)Enum.Parse(typeof(DatabaseType), Configuration.ConfigurationManager.AppSettings["DatabaseType"]);
        }

        /// <summary>
        /// The appSetting ConnectionString of App.config; a relative Data Source lies under the program folder.
        /// </summary>
        public static string GetConnectionString()
        {
            var builder = new Data.Common.DbConnectionStringBuilder();
            builder.ConnectionString = Configuration.ConfigurationManager.AppSettings["ConnectionString"];
            string file = ((string)builder["Data Source"]).Replace('\\', IO.Path.DirectorySeparatorChar);
            builder["Data Source"] = IO.Path.Combine(AppDomain.CurrentDomain.BaseDirectory, file);
            return builder.ConnectionString;
        }
        public abstract int DelInsert();
        public abstract int DelInsertEx();
        public abstract int Insert();
        public abstract int Update();
        public abstract int Save();
        public int Save(DbCore dbCore) { throw new NotImplementedException(Todo); }
        public int SaveAll(DbCore dbCore) { throw new NotImplementedException(Todo); }
        public int SaveEx(DbCore dbCore) { throw new NotImplementedException(Todo); }
        public string ToXml(Formatting formatting) { throw new NotImplementedException(Todo); }
        public string ToXml_(Formatting formatting) { throw new NotImplementedException(Todo); }
        public string ToJSON() { throw new NotImplementedException(Todo); }
        public string ToJson(JsonFormatting formatting) { throw new NotImplementedException(Todo); }
    }
}

namespace System.Database.Provider
{
    public enum JsonFormatting { None, Indented }
}

namespace System.Database.Extend
{
    public enum Operation { Equal }
    public enum OrderDirection { Ascending, Descending }

    public static class CommonHelp
    {
        public static int GetSubXmlString(string xml, string tag, int startIndex, out string subXml) { throw new NotImplementedException("Build, start, CI, and the data layer the notices run on"); }
    }
}

namespace System.Database.ORMap
{
    public class ORMap<T> where T : BaseEntity
    {
        const string Todo = "Build, start, CI, and the data layer the notices run on";
        public ORMap(T source) { throw new NotImplementedException(Todo); }
        public ORMap(T source, T result) { throw new NotImplementedException(Todo); }
        public T GetEntity() { throw new NotImplementedException(Todo); }
        public T GetEntity(DbCore dbCore) { throw new NotImplementedException(Todo); }
        public T GetEntity(Hashtable conditions) { throw new NotImplementedException(Todo); }
        public T GetEntity(ListDictionary conditions) { throw new NotImplementedException(Todo); }
        public T GetEntity(DbCore dbCore, ListDictionary conditions) { throw new NotImplementedException(Todo); }
        public T GetEntityByAny() { throw new NotImplementedException(Todo); }
        public int DelInsert(T template) { throw new NotImplementedException(Todo); }
        public int DelInsertEx(T template) { throw new NotImplementedException(Todo); }
        public int Insert(T template) { throw new NotImplementedException(Todo); }
        public int Update(T template) { throw new NotImplementedException(Todo); }
        public int Save1(T template) { throw new NotImplementedException(Todo); }
        public int SaveByAny(T entity, T condition) { throw new NotImplementedException(Todo); }
        public T FromXml(string xml) { throw new NotImplementedException(Todo); }
        public T FromXmlFile(string filename) { throw new NotImplementedException(Todo); }
        public T FromEntityString(string text) { throw new NotImplementedException(Todo); }
        public T FromJSON(string json) { throw new NotImplementedException(Todo); }
        public T FromJson(string json, JsonFormatting formatting) { throw new NotImplementedException(Todo); }
        public T FromDataRow(DataRow row) { throw new NotImplementedException(Todo); }
    }

    public class ORMaps<T, TList> where T : BaseEntity where TList : CollectionBase
    {
        const string Todo = "Build, start, CI, and the data layer the notices run on";
        public ORMaps(T template, TList list) { throw new NotImplementedException(Todo); }
        public void GetEntitys(ListDictionary conditions) { throw new NotImplementedException(Todo); }
        public void GetEntitys(ListDictionary conditions, Operation operate) { throw new NotImplementedException(Todo); }
        public void GetEntitys(ListDictionary conditions, Operation[] operates) { throw new NotImplementedException(Todo); }
        public void GetEntitys(ListDictionary conditions, Operation[] operates, string[] orderColumns) { throw new NotImplementedException(Todo); }
        public void GetEntitys(ListDictionary conditions, Operation[] operates, string[] orderColumns, OrderDirection[] orderDirections) { throw new NotImplementedException(Todo); }
        public void GetEntitys(DbCore dbCore, ListDictionary conditions, Operation[] operates, string[] orderColumns, OrderDirection[] orderDirections) { throw new NotImplementedException(Todo); }
        public DataTable ToDataTable() { throw new NotImplementedException(Todo); }
        public int Save() { throw new NotImplementedException(Todo); }
        public int SaveAll() { throw new NotImplementedException(Todo); }
        public int SaveEx() { throw new NotImplementedException(Todo); }
        public int Delete() { throw new NotImplementedException(Todo); }
        public int DelInsert() { throw new NotImplementedException(Todo); }
        public int DelInsert(string conditionKey) { throw new NotImplementedException(Todo); }
        public int DelInsert(string[] conditionKeys) { throw new NotImplementedException(Todo); }
        public int DelInsertEx() { throw new NotImplementedException(Todo); }
        public int DelInsertEx(string conditionKey) { throw new NotImplementedException(Todo); }
        public int DelInsertEx(string[] conditionKeys) { throw new NotImplementedException(Todo); }
        public int DelInsertAll() { throw new NotImplementedException(Todo); }
        public int DelInsertAll(string conditionKey) { throw new NotImplementedException(Todo); }
        public int DelInsertAll(string[] conditionKeys) { throw new NotImplementedException(Todo); }
    }
}
