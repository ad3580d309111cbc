/*
 * Maps a table row with an integer key C_XH and a date C_DATE onto an object, and hands every
 * database read, write and format conversion to the generic ORMap helper. The field-name constants
 * each hold three parts split by ┋: the table name, the column name and the .NET type name, for
 * example T_SYNCH, C_XH and System.Int32. Constructors that take values build a ListDictionary of
 * column-to-value conditions and ask ORMap to load a row, giving this instance as the target.
 * Every instance method builds a new ORMap around this object, usually with a new blank T_SYNCH,
 * and returns either ORMap's int unchanged or its result cast back with as.
 */
using System;
using System.Data;
using System.Database;
using System.Database.ORMap;
using System.Database.Provider;
using System.ComponentModel;
using System.Collections;
using System.Collections.Specialized;
using System.Xml.Serialization;

namespace DRAVOTRO.NA.Main.Entity
{
    /// <summary>
    /// 数据实体：T_SYNCH。<br></br>
    /// Primary:C_XH，Uk:C_XH
    /// </summary>
    [System.Serializable]
    [System.ComponentModel.Description("Primary:C_XH")]
    public class T_SYNCH : BaseEntity
    {
        /// <summary>
        /// 数据表名的实体类的类名
        /// </summary>
        public static readonly string s_TableName = "T_SYNCH";
        /// <summary>
        /// 字段名常量：C_XH
        /// </summary>
        public static readonly string s_C_XH = "T_SYNCH┋C_XH┋System.Int32";
        /// <summary>
        /// 字段名常量：C_DATE
        /// </summary>
        public static readonly string s_C_DATE = "T_SYNCH┋C_DATE┋System.DateTime";
        /// <summary>
        /// Both fields start at the minimum of their types, so an instance from the parameterless
        /// constructor, or one whose lookup wrote nothing, reports int.MinValue and
        /// DateTime.MinValue rather than 0 or a real date.
        /// </summary>
        private int _c_xh = int.MinValue;
        private DateTime _c_date = DateTime.MinValue;

        /// <summary>
        /// 构造函数
        /// </summary>
        public T_SYNCH()
        {
        }

        /// <summary>
        /// 构造函数，一个参数
        /// </summary>
        /// <param name="keyValue">主键值</param>
        public T_SYNCH(object keyValue)
        {
            // The key column name is fixed as C_XH, matching the Primary mark on the class, and
            // keyValue is taken as object, so its type is not checked here.
            ListDictionary listCondition = new ListDictionary();
            listCondition.Add("C_XH", keyValue);

            // This instance is given to ORMap in both positions and the GetEntity result is
            // dropped, so the caller sees only what the lookup writes into this object's fields.
            ORMap<BaseEntity> currORM = new ORMap<BaseEntity>(this, this);
            currORM.GetEntity(listCondition);
        }

        /// <summary>
        /// 构造函数，两个参数，一个键名，另一个实体主键值
        /// </summary>
        /// <param name="colName">键名</param>
        /// <param name="colValue">实体主键值</param>
        public T_SYNCH(string colName, object colValue)
        {
            // The caller picks the column, so any column, for example "C_DATE", can be the lookup
            // condition; a null colName makes ListDictionary.Add throw ArgumentNullException.
            ListDictionary listCondition = new ListDictionary();
            listCondition.Add(colName, colValue);

            ORMap<BaseEntity> currORM = new ORMap<BaseEntity>(this, this);
            currORM.GetEntity(listCondition);
        }

        /// <summary>
        /// 构造含默认值的实例。注意：字符串类型默认值为null
        /// </summary>
        /// <param name="colNames">键名数组</param>
        /// <param name="colValues">实体主键值数组</param>
        public T_SYNCH(string[] colNames, object[] colValues)
        {
            // Arrays of unequal length skip the lookup without any error and leave the defaults,
            // so two names with one value give an unloaded instance; null arrays throw
            // NullReferenceException here.
            if (colNames.Length == colValues.Length)
            {
                ListDictionary listCondition = new ListDictionary();
                for (int i = 0; i < colNames.Length; i++)
                {
                    // A repeated column name makes ListDictionary.Add throw ArgumentException, so
                    // each name may appear only once in colNames.
                    listCondition.Add(colNames[i], colValues[i]);
                }

                ORMap<BaseEntity> currORM = new ORMap<BaseEntity>(this, this);
                currORM.GetEntity(listCondition);
            }
        }

        /// <summary>
        /// 构造函数，两个参数，一个数据库核心引用，另一个实体主键值
        /// </summary>
        /// <param name="dbCore">数据库核心引用</param>
        /// <param name="colName">键名</param>
        /// <param name="colValue">实体主键值</param>
        public T_SYNCH(DbCore dbCore, string colName, object colValue)
        {
            // Same as the two-argument constructor, except that dbCore is passed on to GetEntity,
            // so the lookup runs through the caller's database core.
            ListDictionary listCondition = new ListDictionary();
            listCondition.Add(colName, colValue);

            ORMap<BaseEntity> currORM = new ORMap<BaseEntity>(this, this);
            currORM.GetEntity(dbCore, listCondition);
        }

        /// <summary>
        /// 构造含默认值的实例。注意：字符串类型默认值为null
        /// </summary>
        /// <param name="dbCore">数据库核心引用</param>
        /// <param name="colNames">键名数组</param>
        /// <param name="colValues">实体主键值数组</param>
        public T_SYNCH(DbCore dbCore, string[] colNames, object[] colValues)
        {
            // Same length rule and duplicate-name rule as the array constructor without dbCore.
            if (colNames.Length == colValues.Length)
            {
                ListDictionary listCondition = new ListDictionary();
                for (int i = 0; i < colNames.Length; i++)
                {
                    listCondition.Add(colNames[i], colValues[i]);
                }

                ORMap<BaseEntity> currORM = new ORMap<BaseEntity>(this, this);
                currORM.GetEntity(dbCore, listCondition);
            }
        }

        #region 属性
        /// <summary>
        /// 属性： 
        /// </summary>
        [System.ComponentModel.DataObjectField(true)]
        public int C_XH
        {
            get { return _c_xh; }
            set { _c_xh = value; }
        }

        /// <summary>
        /// 属性： 
        /// </summary>
        [System.ComponentModel.DataObjectField(false)]
        public DateTime C_DATE
        {
            get { return _c_date; }
            set { _c_date = value; }
        }
        #endregion

        #region 扩展源代码
        /// <summary>
        /// 删除并插入，返回int
        /// </summary>
        public override int DelInsert()
        {
            // Each write method builds a new ORMap around this instance and passes a new blank
            // T_SYNCH, returning ORMap's count unchanged; nothing is kept between calls, so
            // repeated calls each start fresh.
            ORMap<BaseEntity> orm = new ORMap<BaseEntity>(this);
            return orm.DelInsert(new T_SYNCH());
        }

        /// <summary>
        /// 删除并插入(Extended方式)，返回int
        /// </summary>
        public override int DelInsertEx()
        {
            ORMap<BaseEntity> orm = new ORMap<BaseEntity>(this);
            return orm.DelInsertEx(new T_SYNCH());
        }

        /// <summary>
        /// 插入一条记录，返回int
        /// </summary>
        public override int Insert()
        {
            ORMap<BaseEntity> orm = new ORMap<BaseEntity>(this);
            return orm.Insert(new T_SYNCH());
        }

        /// <summary>
        /// 更新记录，返回int
        /// </summary>
        public override int Update()
        {
            ORMap<BaseEntity> orm = new ORMap<BaseEntity>(this);
            return orm.Update(new T_SYNCH());
        }

        /// <summary>
        /// 保存，返回int
        /// </summary>
        public override int Save()
        {
            // Save is routed to ORMap.Save1, not to a method named Save, so a change to save
            // behaviour belongs there.
            ORMap<BaseEntity> orm = new ORMap<BaseEntity>(this);
            return orm.Save1(new T_SYNCH());
        }

        /// <summary>
        /// 获取一个实体，返回T_SYNCH
        /// </summary>
        public T_SYNCH GetEntity()
        {
            // This instance supplies the values and a new T_SYNCH is the second argument; as
            // returns null when the result is null or not a T_SYNCH, so callers must check for
            // null.
            ORMap<BaseEntity> orm = new ORMap<BaseEntity>(this, new T_SYNCH());
            return orm.GetEntity() as T_SYNCH;
        }

        /// <summary>
        /// 获取一个实体，返回T_SYNCH
        /// </summary>
        /// <param name="dbCore">数据库核心类</param>
        public T_SYNCH GetEntity(DbCore dbCore)
        {
            // Same as GetEntity() but passes dbCore through to ORMap.
            ORMap<BaseEntity> orm = new ORMap<BaseEntity>(this, new T_SYNCH());
            return orm.GetEntity(dbCore) as T_SYNCH;
        }

        /// <summary>
        /// 获取一个实体，返回T_SYNCH
        /// </summary>
        /// <param name="hash">条件的哈希表</param>
        public T_SYNCH GetEntity(Hashtable hash)
        {
            // Unlike the other GetEntity overloads this one does not pass this, so this object's
            // fields play no part and only the hash conditions decide which row comes back.
            ORMap<BaseEntity> orm = new ORMap<BaseEntity>(new T_SYNCH(), new T_SYNCH());
            return orm.GetEntity(hash) as T_SYNCH;
        }

        /// <summary>
        /// 获取一个实体，返回T_SYNCH
        /// </summary>
        /// <param name="list">条件的哈希表</param>
        public T_SYNCH GetEntity(ListDictionary list)
        {
            // Same as the Hashtable overload, but takes the conditions as a ListDictionary.
            ORMap<BaseEntity> orm = new ORMap<BaseEntity>(new T_SYNCH(), new T_SYNCH());
            return orm.GetEntity(list) as T_SYNCH;
        }

        /// <summary>
        /// 通过实例条件构造器信息，保存实例 本方法较为特别，需要先取出所有实体，根据所有实体中的是否存在实例条件构造器属性的匹配项，如果存在需要更新，如果<br></br>
        /// 不存在需要插入
        /// </summary>
        /// <param name="entityCondition">实例条件构造器，此构造器的属性呈确定状态则插入，否则更新，与此构造器相配的实体则插入或更新</param>
        public int SaveByEntityCondition(T_SYNCH entityCondition)
        {
            // The same blank instance goes to both the ORMap constructor and SaveByAny, while this
            // supplies the values and entityCondition supplies the match conditions.
            T_SYNCH entityInstance = new T_SYNCH();
            ORMap<BaseEntity> orm = new ORMap<BaseEntity>(this, entityInstance);
            return orm.SaveByAny(entityInstance, entityCondition);
        }

        /// <summary>
        /// 获取一个实体，返回T_SYNCH
        /// </summary>
        public T_SYNCH GetEntityByEntityCondition()
        {
            ORMap<BaseEntity> orm = new ORMap<BaseEntity>(this, new T_SYNCH());
            // Uses ORMap.GetEntityByAny in place of GetEntity; the cast with as can still give
            // null.
            return orm.GetEntityByAny() as T_SYNCH;
        }

        /// <summary>
        /// 从一个XML字符串转换而来，返回T_SYNCH
        /// </summary>
        public T_SYNCH FromXml(string xmlString)
        {
            // The conversion methods share one pattern: ORMap with this and a blank T_SYNCH, then
            // a cast with as, so a failed or wrong-type result comes back as null instead of
            // throwing InvalidCastException.
            ORMap<BaseEntity> orm = new ORMap<BaseEntity>(this, new T_SYNCH());
            return orm.FromXml(xmlString) as T_SYNCH;
        }

        /// <summary>
        /// 从一个XML文件转换而来，返回T_SYNCH
        /// </summary>
        public T_SYNCH FromXmlFile(string filename)
        {
            ORMap<BaseEntity> orm = new ORMap<BaseEntity>(this, new T_SYNCH());
            return orm.FromXmlFile(filename) as T_SYNCH;
        }

        /// <summary>
        /// 从一个JSON字符串转换而来，返回T_SYNCH
        /// 默认格式化方式
        /// </summary>
        public T_SYNCH FromString(string entityString)
        {
            ORMap<BaseEntity> orm = new ORMap<BaseEntity>(this, new T_SYNCH());
            // FromString calls ORMap.FromEntityString, whereas FromJSON below calls
            // ORMap.FromJSON, so the two are not interchangeable.
            return orm.FromEntityString(entityString) as T_SYNCH;
        }

        /// <summary>
        /// 从一个JSON字符串转换而来，返回T_SYNCH
        /// 以NameValue（JSON对象）直接解析，不使用特殊格式化
        /// </summary>
        public T_SYNCH FromJSON(string jsonString)
        {
            ORMap<BaseEntity> orm = new ORMap<BaseEntity>(this, new T_SYNCH());
            return orm.FromJSON(jsonString) as T_SYNCH;
        }

        /// <summary>
        /// 从一个JSON字符串转换而来，返回T_SYNCH
        /// 格式化方式由formatting属性控制
        /// </summary>
        /// <param name="jsonString">JSON字符串</param>
        /// <param name="formatting">格式化方式</param>
        public T_SYNCH FromJson(string jsonString, JsonFormatting formatting)
        {
            ORMap<BaseEntity> orm = new ORMap<BaseEntity>(this, new T_SYNCH());
            // The formatting value is handed to ORMap unchanged; this class applies no default.
            return orm.FromJson(jsonString, formatting) as T_SYNCH;
        }

        /// <summary>
        /// 从数据行转换而来，返回T_SYNCH
        /// </summary>
        public T_SYNCH FromDataRow(DataRow dr)
        {
            ORMap<BaseEntity> orm = new ORMap<BaseEntity>(this,new T_SYNCH());
            // The DataRow is handed to ORMap unchanged; this class does not check it for null or
            // match its columns to the field-name constants.
            return orm.FromDataRow(dr) as T_SYNCH;
        }
        #endregion
    }
}
