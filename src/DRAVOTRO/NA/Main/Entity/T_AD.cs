/*
 * Maps rows of the T_AD table onto objects and back. T_AD holds one row: its constructors build a
 * column-to-value ListDictionary and pass it to ORMap.GetEntity, and its database and conversion
 * methods each build a fresh ORMap around the instance and a new blank T_AD, then return the
 * mapper's result. T_ADS is a typed CollectionBase of T_AD whose constructors hand a condition
 * list, per-column operations and sort columns to ORMaps.GetEntitys to fill the collection. Its
 * save, delete and delete-then-insert methods pass the whole collection to ORMaps. Its text, XML,
 * JSON and DataTable methods either loop over the entities and join their per-entity output, or
 * clear the collection and rebuild it piece by piece.
 */
using System;
using System.Collections;
using System.Data;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Database;
using System.Database.ORMap;
using System.Database.Provider;
using System.Xml;
using System.Database.Extend;

namespace DRAVOTRO.NA.Main.Entity
{
	/// <summary>
	/// T_AD:实体类
	/// </summary>
	[Serializable]
	[Description("Primary:C_XH")]
	public class T_AD : BaseEntity 
	{
        #region constructor

		/// <summary>
		/// A parameterless constructor that runs no query. The methods below use it to make the
		/// blank T_AD template that each ORMap call takes as its second argument.
		/// </summary>
		public T_AD() { }
		/// <summary>
		/// 实体类T_AD。
		/// </summary>
		/// <param name=''keyValue''>keyValue 用于建立实体类时从数据库中自动获取该keyValue值对应的记录。该keyValue为数据库表T_AD的主键之一。</param>
		public T_AD(object keyValue)
		{
			// The key value is stored under "C_XH", the column the class's Description attribute
			// names as primary. The instance under construction is passed as both ORMap arguments
			// and the result of GetEntity is discarded, so the only way a lookup can reach the
			// caller is through this instance's fields.
			ListDictionary list = new ListDictionary();
			list.Add("C_XH",keyValue);
			ORMap<BaseEntity> map = new ORMap<BaseEntity>(this,this);
			map.GetEntity(list);
		}
		/// <summary>
		/// 实体类T_AD。
		/// </summary>
		/// <param name=''colName''>操作的字段名。</param>
		/// <param name=''colValue''>字段对应的存放值，用于建立实体类时从数据库中自动获取该colValue值对应的记录。</param>
		public T_AD(string colName, object colValue)
		{
			// Same as the key constructor, but the single condition column is chosen by the
			// caller, so the lookup can use a non-key column.
			ListDictionary list = new ListDictionary();
			list.Add(colName,colValue);
			ORMap<BaseEntity> map = new ORMap<BaseEntity>(this,this);
			map.GetEntity(list);
		}
		/// <summary>
		/// 实体类T_AD。
		/// </summary>
		/// <param name=''colNames''>操作的字段名数组，长度为2（2个主键） 可通过T_AD_PKs类明确指定主键</param>
		/// <param name=''colValues''>字段对应的存放值数组，用于建立实体类时从数据库中自动获取该colValues值对应的记录。长度为2 可通过T_AD_PKs类明确指定主键</param>
		public T_AD(string[] colNames, object[] colValues)
		{
			// If the two arrays differ in length, no query runs and the instance keeps its
			// defaults: C_XH is int.MinValue and the strings are null. A repeated column name
			// makes ListDictionary.Add throw ArgumentException before any query runs.
			if (colNames.Length == colValues.Length)
			{
				ListDictionary list = new ListDictionary();
				// Pairs names and values by index. For example, {"C_NAME","C_URL"} with {"a","b"}
				// becomes the conditions C_NAME=a and C_URL=b, in that order.
				for (int i=0; i<colNames.Length; i++)
				{
					list.Add(colNames[i],colValues[i]);
				}
				ORMap<BaseEntity> map = new ORMap<BaseEntity>(this,this);
				map.GetEntity(list);
			}
		}

		/// <summary>
		/// 实体类T_AD。
		/// </summary>
		/// <param name=''dbCore''>初始化取实体时使用的连接。取实体不关闭连接。</param>
		/// <param name=''colName''>操作的字段名。</param>
		/// <param name=''colValue''>字段对应的存放值，用于建立实体类时从数据库中自动获取该colValue值对应的记录。</param>
		public T_AD(DbCore dbCore, string colName, object colValue)
		{
			// The caller's DbCore goes straight through to GetEntity. The documentation says the
			// fetch leaves that connection open, so the caller still owns and closes it.
			ListDictionary list = new ListDictionary();
			list.Add(colName,colValue);
			ORMap<BaseEntity> map = new ORMap<BaseEntity>(this,this);
			map.GetEntity(dbCore, list);
		}
		/// <summary>
		/// 实体类T_AD。
		/// </summary>
		/// <param name=''dbCore''>初始化取实体时使用的连接。取实体不关闭连接。</param>
		/// <param name=''colNames''>操作的字段名。</param>
		/// <param name=''colValues''>字段对应的存放值数组，用于建立实体类时从数据库中自动获取该colValues值对应的记录。</param>
		public T_AD(DbCore dbCore, string[] colNames, object[] colValues)
		{
			// Same length guard as the array constructor above: mismatched arrays skip the query
			// and leave the defaults. A duplicate name throws from ListDictionary.Add.
			if (colNames.Length == colValues.Length)
			{
				ListDictionary list = new ListDictionary();
				for (int i=0; i<colNames.Length; i++)
				{
					list.Add(colNames[i],colValues[i]);
				}
				ORMap<BaseEntity> map = new ORMap<BaseEntity>(this,this);
				map.GetEntity(dbCore, list);
			}
		}
        #endregion

		#region 业务逻辑.  
        #region property
		/// <summary>
		/// The table name shared by the column descriptor strings below.
		/// </summary>
		public static readonly string s_TableName = "T_AD";
		/// <summary>
		/// Each descriptor is the table name, the column name and the CLR type joined by "┋".
		/// typeof(int) is turned into text by concatenation, so s_C_XH is "T_AD┋C_XH┋System.Int32".
		/// The three string columns end in "System.String".
		/// </summary>
		public static readonly string s_C_XH = s_TableName + "┋" + "C_XH" + "┋" + typeof(int);
		public static readonly string s_C_NAME = s_TableName + "┋" + "C_NAME" + "┋" + typeof(string);
		public static readonly string s_C_URL = s_TableName + "┋" + "C_URL" + "┋" + typeof(string);
		public static readonly string s_C_DESC = s_TableName + "┋" + "C_DESC" + "┋" + typeof(string);
		/// <summary>
		/// The key field starts at int.MinValue, not 0, so an instance whose key was never assigned
		/// is distinguishable from one whose key is 0. DataObjectField(true) on the property flags
		/// it as the primary key through System.ComponentModel metadata.
		/// </summary>
		private int _c_xh = int.MinValue;/// <summary>
		/// C_XH
		/// </summary>
		[DataObjectField(true)]
		public int C_XH
		{
			get { return this._c_xh; }
			set { this._c_xh = value; }
		}
		/// <summary>
		/// The three string columns start as null and carry DataObjectField(false), which marks
		/// them as non-key fields.
		/// </summary>
		private string _c_name=null;/// <summary>
		/// C_NAME
		/// </summary>
		[DataObjectField(false)]
		public string C_NAME
		{
			get { return this._c_name; }
			set { this._c_name = value; }
		}
		private string _c_url=null;/// <summary>
		/// C_URL
		/// </summary>
		[DataObjectField(false)]
		public string C_URL
		{
			get { return this._c_url; }
			set { this._c_url = value; }
		}
		private string _c_desc=null;/// <summary>
		/// C_DESC
		/// </summary>
		[DataObjectField(false)]
		public string C_DESC
		{
			get { return this._c_desc; }
			set { this._c_desc = value; }
		}
        #endregion

        #region DB Operator
		/// <summary>
		/// Each database method makes a one-argument ORMap over this instance and passes a blank
		/// T_AD as the template. The int it returns is whatever the mapper reports.
		/// </summary>
		public override int DelInsert()
		{
			ORMap<BaseEntity> map = new ORMap<BaseEntity>(this);
			return map.DelInsert(new T_AD());
		}

		/// <summary>
		/// Same pattern as DelInsert, routed to the mapper's DelInsertEx.
		/// </summary>
		public override int DelInsertEx()
		{
			ORMap<BaseEntity> map = new ORMap<BaseEntity>(this);
			return map.DelInsertEx(new T_AD());
		}

		/// <summary>
		/// Inserts this instance's values through ORMap.Insert, with a blank T_AD as the template.
		/// </summary>
		public override int Insert()
		{
			ORMap<BaseEntity> map = new ORMap<BaseEntity>(this);
			return map.Insert(new T_AD());
		}

		/// <summary>
		/// Update through ORMap.Update, with the same template pattern.
		/// </summary>
		public override int Update()
		{
			ORMap<BaseEntity> map = new ORMap<BaseEntity>(this);
			return map.Update(new T_AD());
		}

		/// <summary>
		/// The override is named Save, but the mapper method it calls is Save1.
		/// </summary>
		public override int Save()
		{
			ORMap<BaseEntity> map = new ORMap<BaseEntity>(this);
			return map.Save1(new T_AD());
		}
		/// <summary>
		/// 根据该实体类包含的信息查询数据库，返回满足条件的T_AD实体。
		/// </summary>
		/// <returns>返回满足条件的T_AD实体 或者 null（查询不到时）</returns>
		public T_AD GetEntity()
		{
			// This instance supplies the query values and a new T_AD serves as the result
			// container. The "as" cast turns a null or non-T_AD result into null, matching the
			// documented "null when nothing is found".
			ORMap<BaseEntity> ormap = new ORMap<BaseEntity>(this, new T_AD());
			return ormap.GetEntity() as T_AD;
		}

		/// <summary>
		/// 根据该实体类包含的信息查询数据库，返回满足条件的T_AD实体。
		/// </summary>
		/// <param name=''dbCore''>初始化取实体时使用的连接。取实体不关闭连接。</param>
		/// <returns>返回满足条件的T_AD实体 或者 null（查询不到时）</returns>
		public T_AD GetEntity(DbCore dbCore)
		{
			// Same as GetEntity() but runs on the caller's DbCore, which the documentation says is
			// left open.
			ORMap<BaseEntity> ormap = new ORMap<BaseEntity>(this, new T_AD());
			return ormap.GetEntity(dbCore) as T_AD;
		}

		public T_AD GetEntity(Hashtable hash)
		{
			// Both ORMap arguments are fresh instances, so this object's field values play no
			// part. Only the hashtable's contents define the lookup.
			ORMap<BaseEntity> ormap = new ORMap<BaseEntity>(new T_AD(), new T_AD());
			return ormap.GetEntity(hash) as T_AD;
		}
		public T_AD GetEntity(ListDictionary list)
		{
			// Same as the Hashtable overload but takes an ordered ListDictionary. This object's
			// fields are again ignored.
			ORMap<BaseEntity> ormap = new ORMap<BaseEntity>(new T_AD(), new T_AD());
			return ormap.GetEntity(list) as T_AD;
		}			
		/// <summary>
		/// 按照特定条件存取对象
		/// </summary>
		/// <returns>小于0为Update或Insert的结果，大于0为删除的sql执行结果</returns>
		public int SaveByEntityCondition(T_AD entityCondition)
		{
			// This instance provides the values to store and entityCondition the condition entity,
			// while a single blank T_AD is passed both to the ORMap constructor and as SaveByAny's
			// first argument. The documented sign of the result separates update or insert
			// outcomes (below 0) from delete counts (above 0).
			T_AD entity = new T_AD();
			ORMap<BaseEntity> map = new ORMap<BaseEntity>(this, entity);
			return map.SaveByAny(entity, entityCondition);
		}

        /// <summary>
        /// 根据该实体中已赋值的字段作为条件（各条件默认以and连接，日期型按年月日识别）查询数据库，返回满足条件的T_AD实体。
        /// </summary>
        /// <returns>返回满足条件的T_AD实体 或 null（查询不到或发生错误时）</returns>
        public T_AD GetEntityByEntityCondition()
		{
			// This instance's assigned fields become the conditions. The documentation says they
			// are joined with AND and dates match on year, month and day only, and the method
			// returns null when nothing matches or an error occurs.
			ORMap<BaseEntity> ormap = new ORMap<BaseEntity>(this, new T_AD());
			return ormap.GetEntityByAny() as T_AD;
		}
        #endregion

        #region Other
		/// <summary>
		/// 从XML文件中获取实体类
		/// </summary>
		/// <param name=''xmlString''>xml文本</param>
		/// <returns>T_AD</returns>
		public T_AD FromXml(string xmlString)
		{
			// The parsed entity comes back as the return value through an "as" cast. Callers in
			// this file always use the returned object (entity = entity.FromXml(...)) rather than
			// the instance they called it on.
			ORMap<BaseEntity> ormap = new ORMap<BaseEntity>(this, new T_AD());
			return ormap.FromXml(xmlString) as T_AD;
		}

		/// <summary>
		/// 从XML文件中获取实体类
		/// </summary>
		/// <param name=''filename''>含路径的文件名</param>
		/// <returns>T_AD</returns>
		public T_AD FromXmlFile(string filename)
		{
			// Same as FromXml, but the mapper reads the XML from the given file path.
			ORMap<BaseEntity> ormap = new ORMap<BaseEntity>(this, new T_AD());
			return ormap.FromXmlFile(filename) as T_AD;
		}
		/// <summary>
		/// 从自定义格式文本创建实体对象
		/// </summary>
		/// <param name=''entityString''>自定义格式文本</param>
		/// <returns>T_AD</returns>
		public T_AD FromString(string entityString)
		{
			// Parses the "┋"-delimited text form. T_ADS.FromString feeds it one entity's segment
			// at a time.
			ORMap<BaseEntity> ormap = new ORMap<BaseEntity>(this, new T_AD());
			return ormap.FromEntityString(entityString) as T_AD;
		}

        /// <summary>
        /// 从JSON格式文本创建实体对象
        /// </summary>
        /// <param name=''jsonString''>JSON格式文本</param>
        /// <returns>T_AD</returns>
        public T_AD FromJSON(string jsonString)
        {
            // Parses one entity's JSON. T_ADS.FromJSON calls it once for each piece it splits out
            // of an array.
            ORMap<BaseEntity> ormap = new ORMap<BaseEntity>(this, new T_AD());
            return ormap.FromJSON(jsonString) as T_AD;
        }
        /// <summary>
        /// 从JSON格式文本创建实体对象
        /// </summary>
        /// <param name=''jsonString''>JSON格式文本</param>
        /// <returns>T_AD</returns>
        public T_AD FromJson(string jsonString, JsonFormatting formatting)
        {
            // Same as FromJSON, but passes the caller's JsonFormatting through to the mapper.
            ORMap<BaseEntity> ormap = new ORMap<BaseEntity>(this, new T_AD());
            return ormap.FromJson(jsonString, formatting) as T_AD;
        }

		/// <summary>
		/// 从DataRow中获取实体类
		/// </summary>
		/// <returns>T_AD</returns>
		public T_AD FromDataRow(DataRow dr)
		{
			// Builds an entity from a single DataRow. T_ADS.FromDataTable calls it for each row.
			ORMap<BaseEntity> ormap = new ORMap<BaseEntity>(this, new T_AD());
			return ormap.FromDataRow(dr) as T_AD;
		}
		#endregion 

		#endregion
	}

	/// <summary>
	/// T_AD:实体类(属性说明自动提取数据库字段的描述信息)
	/// </summary>
	[Serializable]
	public class T_ADS : CollectionBase
	{
        #region constructor

		/// <summary>
		/// An empty collection that runs no query until the caller fills it.
		/// </summary>
		public T_ADS()
		{
		}
		/// <summary>
		/// 多实体处理类
		/// </summary>
		/// <param name=''blnRetrieveData''>True:初始化所有数据 False.不初始化数据(内容不确定的情况必须使用False)</param>
		public T_ADS(bool blnRetrieveData)
		{
			// An empty ListDictionary means no conditions, which the parameter documentation
			// describes as loading all data. Passing false skips the query, which is required when
			// the content is not yet known.
			if (blnRetrieveData)
			{
				ORMaps<BaseEntity,T_ADS> maps = new ORMaps<BaseEntity,T_ADS>(new T_AD(), this);
				maps.GetEntitys(new ListDictionary());
			}
		}
		/// <summary>
		/// 多实体处理类
		/// </summary>
		/// <param name=''blnRetrieveData''>True:初始化所有数据 False.不初始化数据(内容不确定的情况必须使用False)</param>
		/// <param name=''orderColumns''>String型数组，按[0]号元素到[n-1]号元素依次排序</param>
		/// <param name=''orderDirections''>OrderDirection型数组，与orderColumns元素对应，如[0]对应orderColumns[0].同时数组另外n(0 &lt;= n &lt;= 100)个元素可用作备用字段排序</param>
		public T_ADS(bool blnRetrieveData, string[] orderColumns, OrderDirection[] orderDirections)
		{
			if (blnRetrieveData)
			{
				ORMaps<BaseEntity,T_ADS> maps = new ORMaps<BaseEntity,T_ADS>(new T_AD(), this);
				// The empty Operation array matches the empty condition list, so only the sort
				// arrays shape the query.
				maps.GetEntitys(new ListDictionary(), new Operation[]{}, orderColumns, orderDirections);
			}
		}
		/// <summary>
		/// 多实体处理类
		/// </summary>
		/// <param name=''colName''>操作的字段名称。</param>
		/// <param name=''colValue''>字段对应的存放值。</param>
		public T_ADS(string colName, object colValue)
		{
			// A single condition with no explicit operation. Compare the overload below, which
			// supplies one.
			ListDictionary list = new ListDictionary();
			list.Add(colName,colValue);

			ORMaps<BaseEntity,T_ADS> maps = new ORMaps<BaseEntity,T_ADS>(new T_AD(), this);
			maps.GetEntitys(list);

		}
		/// <summary>
		/// 多实体处理类
		/// </summary>
		/// <param name=''colName''>操作的字段名称。</param>
		/// <param name=''operate''>为colName字段指定操作方式</param>
		/// <param name=''colValue''>字段对应的存放值。</param>
		public T_ADS(string colName, Operation operate, object colValue)
		{
			// The one operation applies to the single condition added above.
			ListDictionary list = new ListDictionary();
			list.Add(colName,colValue);

			ORMaps<BaseEntity, T_ADS> maps = new ORMaps<BaseEntity, T_ADS>(new T_AD(), this);
			maps.GetEntitys(list, operate);
		}
		/// <summary>
		/// 多实体处理类
		/// </summary>
		/// <param name=''colName''>操作的字段名称。</param>
		/// <param name=''operate''>为colName字段指定的操作方式</param>
		/// <param name=''colValue''>字段对应的存放值。</param>
		/// <param name=''orderColumn''>为colName字段值summary指定排序字段。</param>
		/// <param name=''orderDirection''>为orderColumn字段指定排序方式。</param>
		public T_ADS(string colName, Operation operate, object colValue, string orderColumn, OrderDirection orderDirection)
		{
			ListDictionary list = new ListDictionary();
			list.Add(colName,colValue);

			ORMaps<BaseEntity, T_ADS> maps = new ORMaps<BaseEntity, T_ADS>(new T_AD(), this);
			// Single values are wrapped in one-element arrays so this overload reaches the same
			// array-based GetEntitys call as the multi-column forms.
			maps.GetEntitys(list, new Operation[]{operate}, new string[]{orderColumn}, new OrderDirection[]{orderDirection});
		}

		/// <summary>
		/// 多实体处理类
		/// </summary>
		/// <param name=''colName''>操作的字段名称。</param>
		/// <param name=''operate''>为colName字段指定操作方式</param>
		/// <param name=''colValue''>字段对应的存放值。</param>
		/// <param name=''orderColumns''>String型数组，按[0]号元素到[n-1]号元素依次排序</param>
		/// <param name=''orderDirections''>OrderDirection型数组，与orderColumns元素对应，如[0]对应orderColumns[0].同时数组另外n(0 &lt;= n &lt;= 100)个元素可用作备用字段排序</param>
		public T_ADS(string colName, Operation operate, object colValue, string[] orderColumns, OrderDirection[] orderDirections)
		{
			// Only the operation is wrapped in an array. The sort arrays are passed as the caller
			// supplied them.
			ListDictionary list = new ListDictionary();
			list.Add(colName,colValue);

			ORMaps<BaseEntity, T_ADS> maps = new ORMaps<BaseEntity, T_ADS>(new T_AD(), this);
			maps.GetEntitys(list, new Operation[]{operate}, orderColumns,orderDirections);
		}
		/// <summary>
		/// 多实体处理类
		/// </summary>
		/// <param name=''colNames''>操作的字段名数组。</param>
		/// <param name=''colValues''>字段对应的存放值数组。</param>
		public T_ADS(string[] colNames, object[] colValues)
		{
			// With mismatched lengths the collection stays empty and no query runs. A repeated
			// column name throws from ListDictionary.Add.
			if (colNames.Length == colValues.Length)
			{
				ListDictionary list = new ListDictionary();
				for (int i= 0; i< colNames.Length; i++)
				{
					list.Add(colNames[i],colValues[i]);
				}
				ORMaps<BaseEntity,T_ADS> maps = new ORMaps<BaseEntity,T_ADS>(new T_AD(), this);
				maps.GetEntitys(list);
			}
		}
		/// <summary>
		/// 多实体处理类
		/// </summary>
		/// <param name=''colNames''>操作的字段名数组。</param>
		/// <param name=''operates''>为colNames芓段名数组指定操作方式数组（默认操作方式为Operation.Equal）。</param>
		/// <param name=''colValues''>字段对应的存放值。</param>
		public T_ADS(string[] colNames, Operation[] operates, object[] colValues, string[] orderColumns)
		{
			// Names, operations and values must all have the same length, or the query is skipped.
			// The sort columns are passed without directions, so ordering defaults are left to
			// GetEntitys.
			if (colNames.Length == operates.Length && colNames.Length == colValues.Length)
			{
				ListDictionary list = new ListDictionary();
				for (int i= 0; i< colNames.Length; i++)
				{
					list.Add(colNames[i], colValues[i]);
				}
				ORMaps<BaseEntity,T_ADS> maps = new ORMaps<BaseEntity,T_ADS>(new T_AD(), this);
				maps.GetEntitys(list, operates, orderColumns);
			}
		}
		/// <summary>
		/// 多实体处理类
		/// </summary>
		/// <param name=''colNames''>操作的字段名数组。</param>
		/// <param name=''operates''>为colNames芓段名数组指定操作方式数组（默认操作方式为Operation.Equal）。</param>
		/// <param name=''colValues''>字段对应的存放值。</param>
		/// <param name=''orderColumns''>String型数组，按[0]号元素到[n-1]号元素依次排序</param>
		/// <param name=''orderDirections''>OrderDirection型数组，与orderColumns元素对应，如[0]对应orderColumns[0].同时数组另外n(0 &lt;= n &lt;= 100)个元素可用作备用字段排序</param>
		public T_ADS(string[] colNames, Operation[] operates, object[] colValues, string[] orderColumns, OrderDirection[] orderDirections)
		{
			// Same triple length guard as above, with explicit sort directions added.
			if (colNames.Length == operates.Length && colNames.Length == colValues.Length)
			{
				ListDictionary list = new ListDictionary();
				for (int i= 0; i< colNames.Length; i++)
				{
					list.Add(colNames[i], colValues[i]);
				}
				ORMaps<BaseEntity, T_ADS> maps = new ORMaps<BaseEntity, T_ADS>(new T_AD(), this);
				maps.GetEntitys(list, operates, orderColumns, orderDirections);
			}
		}

		/// <summary>
		/// 多实体处理类
		/// </summary>
		/// <param name=''listColAndValue''>多个字段-值对应关系(key为colName; value为colValue)</param>
		public T_ADS(ListDictionary listColAndValue)
		{
			// The caller's list is passed through as is, with no count check, because no operation
			// array has to line up with it.
			ORMaps<BaseEntity, T_ADS> maps = new ORMaps<BaseEntity, T_ADS>(new T_AD(), this);
			maps.GetEntitys(listColAndValue);
		}
		/// <summary>
		/// 多实体处理类
		/// </summary>
		/// <param name=''listColAndValue''>多个字段--值对应关系 (key为colName; value为colValue)</param>
		/// <param name=''operates''>多个字段对应操作方式数组，必须与listColAndValue元素个数相同</param>
		public T_ADS(ListDictionary listColAndValue, Operation[] operates)
		{
			// One operation per condition is required. If the counts differ, the collection stays
			// empty.
			if (listColAndValue.Count == operates.Length)
			{
				ORMaps<BaseEntity, T_ADS> maps = new ORMaps<BaseEntity, T_ADS>(new T_AD(), this);
				maps.GetEntitys(listColAndValue, operates);
			}
		}
		/// <summary>
		/// 多实体处理类
		/// </summary>
		/// <param name=''listColAndValue''>多个字段--值对应关系 (key为colName; value为colValue)</param>
		/// <param name=''operates''>多个字段对应操作方式数组，必须与listColAndValue元素个数相同</param>
		/// <param name=''orderColumns''>String型数组，按[0]号元素到[n-1]号元素依次排序</param>
		/// <param name=''orderDirections''>OrderDirection型数组，与orderColumns元素对应，如[0]对应orderColumns[0].同时数组另外n(0 &lt;= n &lt;= 100)个元素可用作备用字段排序</param>
		public T_ADS(ListDictionary listColAndValue, Operation[] operates, string[] orderColumns, OrderDirection[] orderDirections)
		{
			// Same count guard, with sort columns and directions passed through unchanged.
			if (listColAndValue.Count == operates.Length)
			{
				ORMaps<BaseEntity, T_ADS> maps = new ORMaps<BaseEntity, T_ADS>(new T_AD(), this);
				maps.GetEntitys(listColAndValue, operates, orderColumns, orderDirections);
			}
		}
		/// <summary>
		/// 多实体处理类
		/// </summary>
		/// <param name=''orderColumn''>String型，按orderColumn指定的字段排序</param>
		/// <param name=''orderDirection''>OrderDirection型,与orderColumns元素对应进行升序或降序，如[0]对应orderColumns[0].同时数组另外n(0 &lt;= n &lt;= 100)个元素可用作备用字段排序</param>
		public T_ADS( string orderColumn, OrderDirection orderDirection)
		{
			// Sort-only load: no conditions and no operations, one order column.
			ORMaps<BaseEntity, T_ADS> maps = new ORMaps<BaseEntity, T_ADS>(new T_AD(), this);
			maps.GetEntitys(new ListDictionary(),  new Operation[]{}, new string[]{orderColumn},  new OrderDirection[]{orderDirection});
		}
		/// <summary>
		/// 多实体处理类
		/// </summary>
		/// <param name=''orderColumns''>String型数组，按[0]号元素到[n-1]号元素依次排序</param>
		/// <param name=''orderDirections''>OrderDirection型数组，与orderColumns元素对应，如[0]对应orderColumns[0].同时数组另外n(0 &lt;= n &lt;= 100)个元素可用作备用字段排序</param>
		public T_ADS(string[] orderColumns, OrderDirection[] orderDirections)
		{
			// Sort-only load with several order columns, applied from index 0 upward.
			ORMaps<BaseEntity, T_ADS> maps = new ORMaps<BaseEntity, T_ADS>(new T_AD(), this);
			maps.GetEntitys(new ListDictionary(),  new Operation[]{}, orderColumns,  orderDirections);
		}
		/// <summary>
		/// 多实体处理类
		/// </summary>
		/// <param name=''dbCore''>初始化取实体数组时使用的连接。取实体不关闭连接。</param>
		/// <param name=''listColAndValue''>多个字段--值对应关系 (key为colName; value为colValue)</param>
		/// <param name=''operates''>多个字段对应操作方式数组，必须与listColAndValue元素个数相同</param>
		/// <param name=''orderColumns''>String型数组，按[0]号元素到[n-1]号元素依次排序</param>
		/// <param name=''orderDirections''>OrderDirection型数组，与orderColumns元素对应，如[0]对应orderColumns[0].同时数组另外n(0 &lt;= n &lt;= 100)个元素可用作备用字段排序</param>
		public T_ADS(DbCore dbCore, ListDictionary listColAndValue, Operation[] operates, string[] orderColumns, OrderDirection[] orderDirections)
		{
			// Same as the ListDictionary overload above, but on the caller's DbCore, which the
			// documentation says stays open afterwards.
			if (listColAndValue.Count == operates.Length)
			{
				ORMaps<BaseEntity, T_ADS> maps = new ORMaps<BaseEntity, T_ADS>(new T_AD(), this);
				maps.GetEntitys(dbCore, listColAndValue, operates, orderColumns, orderDirections);
			}
		}

		/// <summary>
		/// 多实体处理类
		/// </summary>
		/// <param name=''dbCore''>初始化取实体数组时使用的连接。取实体不关闭连接。</param>
		/// <param name=''colNames''>操作的字段名数组。</param>
		/// <param name=''operates''>为colNames芓段名数组指定操作方式数组（默认操作方式为Operation.Equal）。</param>
		/// <param name=''colValues''>字段对应的存放值。</param>
		/// <param name=''orderColumns''>String型数组，按[0]号元素到[n-1]号元素依次排序</param>
		/// <param name=''orderDirections''>OrderDirection型数组，与orderColumns元素对应，如[0]对应orderColumns[0].同时数组另外n(0 &lt;= n &lt;= 100)个元素可用作备用字段排序</param>
		public T_ADS(DbCore dbCore, string[] colNames, Operation[] operates, object[] colValues, string[] orderColumns, OrderDirection[] orderDirections)
		{
			// Triple length guard, then builds the condition list by index and runs on the
			// caller's connection.
			if (colNames.Length == operates.Length && colNames.Length == colValues.Length)
			{
				ListDictionary list = new ListDictionary();
				for (int i= 0; i< colNames.Length; i++)
				{
					list.Add(colNames[i], colValues[i]);
				}
				ORMaps<BaseEntity, T_ADS> maps = new ORMaps<BaseEntity, T_ADS>(new T_AD(), this);
				maps.GetEntitys(dbCore, list, operates, orderColumns, orderDirections);
			}
		}
        #endregion

		#region 业务逻辑. 
		/// <summary>
		/// 向容器添加实体
		/// </summary>
		/// <param name=''entity''>T_AD</param>
		public void Add(T_AD entity)
		{
			// CollectionBase's List is untyped. Every foreach in this class casts to T_AD, so an
			// item of another type added through IList would throw InvalidCastException there.
			List.Add(entity);
		}

		/// <summary>
		/// 重载[]运算符，实现按数组下标方式访问实体
		/// </summary>
		public T_AD this[int index]
		{
			// The getter casts the stored object back to T_AD. An out-of-range index throws from
			// the underlying list.
			get { return (T_AD)List[index]; }
			set { List[index] = value; }
		}

        #region DataTable
        /// <summary>
		/// 将实体转换为数据表
		/// </summary>
		public DataTable ToDataTable()
		{
			// Hands the whole collection to ORMaps with a blank T_AD as the column template.
			ORMaps<BaseEntity, T_ADS> maps = new ORMaps<BaseEntity, T_ADS>(new T_AD(), this);
			return maps.ToDataTable();
		}
        #endregion

        #region DB Operator
		/// <summary>
		/// 从中存取各实体数据
		/// </summary>
		/// <returns>0:失败 &gt; 0:存取成功实体数 不大于0：失败</returns>
		public int Save(DbCore dbCore)
		{
			// Saves each entity on the shared DbCore and adds up their results. For example, three
			// entities returning 1, 1 and 0 give 2, so a total below the item count means some
			// entities reported no change. An empty collection returns 0.
			int retVal = 0;
			foreach (T_AD entity in this)
			{
				retVal += entity.Save(dbCore);
			}
			return retVal;
		}
		/// <summary>
		/// 从中存取各实体数据
		/// </summary>
		/// <returns>0:失败 &gt; 0:存取成功实体数 不大于0：失败</returns>
		public int SaveAll(DbCore dbCore)
		{
			// Same per-entity summing as Save(dbCore), through each entity's SaveAll.
			int retVal = 0;
			foreach (T_AD entity in this)
			{
				retVal += entity.SaveAll(dbCore);
			}
			return retVal;
		}
		/// <summary>
		/// 从中存取各实体数据
		/// </summary>
		/// <returns>0:失败 &gt; 0:存取成功实体数 不大于0：失败</returns>
		public int SaveEx(DbCore dbCore)
		{
			// Same per-entity summing, through each entity's SaveEx.
			int retVal = 0;
			foreach (T_AD entity in this)
			{
				retVal += entity.SaveEx(dbCore);
			}
			return retVal;
		}
		/// <summary>
		/// 从中存取各实体数据
		/// </summary>
		/// <returns>0:失败 &gt; 0:存取成功实体数 不大于0：失败</returns>
		public int Save()
		{
			// Unlike the DbCore overloads, this one does not loop itself. The whole collection
			// goes to ORMaps.Save in one call.
			ORMaps<BaseEntity, T_ADS> maps = new ORMaps<BaseEntity, T_ADS>(new T_AD(), this);
			return maps.Save();
		}
		/// <summary>
		/// 从中存取各实体数据
		/// </summary>
		/// <returns>0:失败 &gt; 0:存取成功实体数 不大于0：失败</returns>
		public int SaveAll()
		{
			// Collection-level SaveAll through ORMaps, with no caller-supplied connection.
			ORMaps<BaseEntity, T_ADS> maps = new ORMaps<BaseEntity, T_ADS>(new T_AD(), this);
			return maps.SaveAll();
		}
		/// <summary>
		/// 从中存取各实体数据
		/// </summary>
		/// <returns>0:失败 &gt; 0:存取成功实体数 不大于0：失败</returns>
		public int SaveEx()
		{
			// Collection-level SaveEx through ORMaps.
			ORMaps<BaseEntity, T_ADS> maps = new ORMaps<BaseEntity, T_ADS>(new T_AD(), this);
			return maps.SaveEx();
		}
		/// <summary>
		/// 从中存取各实体数据
		/// </summary>
		/// <returns>0:失败  &gt; 0:成功</returns>
		public int Delete()
		{
			// Deletes the rows for the entities held in the collection. The documented result is 0
			// on failure and above 0 on success.
			ORMaps<BaseEntity, T_ADS> maps = new ORMaps<BaseEntity, T_ADS>(new T_AD(), this);
			return maps.Delete();
		}
		/// <summary>
		/// 先根据实体类中的顺序依次删除数据库中对应的实体，而后插入当前各实体。
		/// </summary>
		/// <returns>0:失败  &gt; 0:成功删除或插入实体数</returns>
		public int DelInsert()
		{
			// The documentation says it deletes the matching rows in collection order, then
			// inserts the current entities.
			ORMaps<BaseEntity, T_ADS> maps = new ORMaps<BaseEntity, T_ADS>(new T_AD(), this);
			return maps.DelInsert();
		}

		/// <summary>
		/// 先根据实体类中的顺序依次删除数据库中对应的实体，而后插入当前各实体。
		/// </summary>
		/// <param name=''strConditionKey''>在DelInsert前添加限制条件（必须与查询的字段保持一致）</param>
		/// <returns>0:失败  &gt; 0:成功删除或插入实体数</returns>
		public int DelInsert(string strConditionKey)
		{
			// The condition key narrows the delete-then-insert. The documentation says it must
			// name a field used in the query.
			ORMaps<BaseEntity, T_ADS> maps = new ORMaps<BaseEntity, T_ADS>(new T_AD(), this);
			return maps.DelInsert(strConditionKey);
		}

		/// <summary>
		/// 先根据实体类中的顺序依次删除数据库中对应的实体，而后插入当前各实体。
		/// </summary>
		/// <param name=''arrConditionKey''>在实体插入前设置全局限制条件（必须与查询的字段保持一致）</param>
		/// <returns>0:失败  &gt; 0:成功删除或插入实体数</returns>
		public int DelInsert(string[] arrConditionKey)
		{
			// Several condition keys applied as global restrictions before the inserts.
			ORMaps<BaseEntity, T_ADS> maps = new ORMaps<BaseEntity, T_ADS>(new T_AD(), this);
			return maps.DelInsert(arrConditionKey);
		}

		/// <summary>
		/// 先根据实体类中的顺序依次删除数据库中对应的实体，而后插入当前各实体。
		/// </summary>
		/// <returns>0:失败  &gt; 0:成功删除或插入实体数</returns>
		public int DelInsertEx()
		{
			// The Ex variant of the delete-then-insert, passed to ORMaps.DelInsertEx.
			ORMaps<BaseEntity, T_ADS> maps = new ORMaps<BaseEntity, T_ADS>(new T_AD(), this);
			return maps.DelInsertEx();
		}

		/// <summary>
		/// 先根据实体类中的顺序依次删除数据库中对应的实体，而后插入当前各实体。
		/// </summary>
		/// <param name=''strConditionKey''>在DelInsert前添加限制条件（必须与查询的字段保持一致）</param>
		/// <returns>0:失败  &gt; 0:成功删除或插入实体数</returns>
		public int DelInsertEx(string strConditionKey)
		{
			// Ex variant with one condition key.
			ORMaps<BaseEntity, T_ADS> maps = new ORMaps<BaseEntity, T_ADS>(new T_AD(), this);
			return maps.DelInsertEx(strConditionKey);
		}

		/// <summary>
		/// 先根据实体类中的顺序依次删除数据库中对应的实体，而后插入当前各实体。
		/// </summary>
		/// <param name=''arrConditionKey''>在实体插入前设置全局限制条件（必须与查询的字段保持一致）</param>
		/// <returns>0:失败  &gt; 0:成功删除或插入实体数</returns>
		public int DelInsertEx(string[] arrConditionKey)
		{
			// Ex variant with several condition keys.
			ORMaps<BaseEntity, T_ADS> maps = new ORMaps<BaseEntity, T_ADS>(new T_AD(), this);
			return maps.DelInsertEx(arrConditionKey);
		}
		/// <summary>
		/// 先根据实体类中的顺序依次删除数据库中对应的实体，而后插入当前各实体。
		/// </summary>
		/// <returns>0:失败  &gt; 0:成功删除或插入实体数</returns>
		public int DelInsertAll()
		{
			// The All variant of the delete-then-insert.
			ORMaps<BaseEntity, T_ADS> maps = new ORMaps<BaseEntity, T_ADS>(new T_AD(), this);
			return maps.DelInsertAll();
		}

		/// <summary>
		/// 先根据实体类中的顺序依次删除数据库中对应的实体，而后插入当前各实体。
		/// </summary>
		/// <param name=''strConditionKey''>在DelInsert前添加限制条件（必须与查询的字段保持一致）</param>
		/// <returns>0:失败  &gt; 0:成功删除或插入实体数</returns>
		public int DelInsertAll(string strConditionKey)
		{
			// All variant with one condition key.
			ORMaps<BaseEntity, T_ADS> maps = new ORMaps<BaseEntity, T_ADS>(new T_AD(), this);
			return maps.DelInsertAll(strConditionKey);
		}

		/// <summary>
		/// 先根据实体类中的顺序依次删除数据库中对应的实体，而后插入当前各实体。
		/// </summary>
		/// <param name=''arrConditionKey''>在实体插入前设置全局限制条件（必须与查询的字段保持一致）</param>
		/// <returns>0:失败  &gt; 0:成功删除或插入实体数</returns>
		public int DelInsertAll(string[] arrConditionKey)
		{
			// All variant with several condition keys.
			ORMaps<BaseEntity, T_ADS> maps = new ORMaps<BaseEntity, T_ADS>(new T_AD(), this);
			return maps.DelInsertAll(arrConditionKey);
		}
        #endregion

        #region Other
		/// <summary>
		/// 将对象转换为XML字符串
		/// </summary>
		/// <returns>转换后的XML字符串</returns>
		public string ToXml()
		{
			// Defaults to Formatting.None, the unindented form.
			return ToXml(Formatting.None);
		}

		/// <summary>
		/// 将对象转换为指定格式的XML字符串
		/// </summary>
		/// <returns>转换后XML字符串</returns>
		/// <param name=''xmlFormatting''>格式化方式:Formatting.Indented带格式;Formatting.None: 不带格式</param>
		public string ToXml(Formatting xmlFormatting)
		{
			// The root tag is always "T_ADS". The formatting argument reaches only each entity's
			// XML, and AppendLine puts every part on its own line regardless. With two entities
			// the result is an opening tag, the two entity fragments and a closing tag, each
			// followed by a newline. An empty collection gives just the two root lines.
			StringBuilder sb = new StringBuilder();
			string tableName = "T_ADS";
			sb.AppendLine("<" + tableName + ">");
			foreach (T_AD entity in this)
			{
				sb.AppendLine(entity.ToXml(xmlFormatting));
			}
			sb.AppendLine("</" + tableName + ">");
			return sb.ToString();
		}
		/// <summary>
		/// 将实体类转换为XML格式并存到指定文件中
		/// </summary>
		/// <param name=''filename''>文件名（含路径）</param>
		/// <param name=''encoding''>(string)filename文本编码格式.如:Encoding.Default</param>
		/// <param name=''xmlFormatting''>格式化方式:Formatting.Indented带格式;Formatting.None: 不带格式</param>
        public void ToXml(string filename, Encoding encoding, Formatting xmlFormatting)
        {
            // File.WriteAllText replaces any existing file at that path.
            string text = ToXml(xmlFormatting);
            File.WriteAllText(filename, text, encoding);
        }

		/// <summary>
		/// List[T_AD]转换为带数据类型信息的XML字符串
		/// </summary>
		/// <param name=''xmlFormatting''>格式化方式:Formatting.Indented带格式;Formatting.None: 不带格式</param>
		/// <returns>转换后的带数据类型信息的XML字符串</returns>
		public string ToXml_(Formatting xmlFormatting)
		{
			// Same wrapper as ToXml, but each entity is written through ToXml_, the variant the
			// documentation says carries data-type information.
			StringBuilder sb = new StringBuilder();
			string tableName = "T_ADS";
			sb.AppendLine("<" + tableName + ">");
			foreach (T_AD entity in this)
			{
				sb.AppendLine(entity.ToXml_(xmlFormatting));
			}
			sb.AppendLine("</" + tableName + ">");
			return sb.ToString();
		}

		/// <summary>
		/// List[T_AD]转换为带数据类型信息的XML到指定文件中
		/// </summary>
		/// <param name=''filename''>文件名（含路径）</param>
		/// <param name=''encoding''>(string)filename文本编码格式.如:Encoding.Default</param>
		/// <param name=''xmlFormatting''>格式化方式:Formatting.Indented带格式;Formatting.None: 不带格式</param>
        public void ToXml_(string filename, Encoding encoding, Formatting xmlFormatting)
        {
            // Writes the type-annotated XML, replacing any existing file.
            string text = ToXml_(xmlFormatting);
            File.WriteAllText(filename, text, encoding);
        }
		/// <summary>
		/// 从XML格式的文本中创建List[T_AD]对象
		/// </summary>
		/// <param name=''xmlString''>xml格式文本</param>
		/// <returns>List[T_AD]</returns>
		public T_ADS FromXml(string xmlString)
		{
			// Clears the collection first, so parsing replaces the current contents rather than
			// adding to them.
			int startIndex = 0;
			string subXmlString = string.Empty;
			this.Clear();
			while (startIndex != -1)
			{
				// CommonHelp.GetSubXmlString returns the next search position and sets
				// subXmlString to the next T_AD fragment. An empty fragment ends the loop through
				// break. A returned -1 ends it only at the next condition check, so a fragment
				// found on that last call is still added.
				startIndex = CommonHelp.GetSubXmlString(xmlString, "T_AD", startIndex, out subXmlString);
				if (subXmlString != string.Empty)
				{
					T_AD entity = new T_AD();
					entity = entity.FromXml(subXmlString);
					this.Add(entity);
				}
				else
				{
					break;
				}
			}
			return this;
		}
		/// <summary>
		/// 从XML格式的文件中创建List[T_AD]对象
		/// </summary>
		/// <param name=''filename''>文件(含路径)</param>
		/// <returns>List[T_AD]</returns>
		public T_ADS FromXmlFile(string filename)
		{
			// ReadAllText without an encoding detects a byte order mark and otherwise reads UTF-8.
			// Use the overload below for other encodings.
			string xmlString = File.ReadAllText(filename);
			return this.FromXml(xmlString);
		}
		/// <summary>
		/// 从XML格式的文件中创建List[T_AD]对象
		/// </summary>
		/// <param name=''filename''>文件(含路径)</param>
		/// <param name=''encoding''>(string)filename文本编码格式.如:Encoding.Default</param>
		/// <returns>List[T_AD]</returns>
		public T_ADS FromXmlFile(string filename, Encoding encoding)
		{
			// Reads the file with the caller's encoding, then parses it like FromXml.
			string xmlString = File.ReadAllText(filename, encoding);
			return this.FromXml(xmlString);
		}

        /// <summary>
        /// 获取JSON格式文本(系统自动换行)
        /// </summary>
        public string ToJSON()
        {
            // Each entity's JSON gets a trailing comma and newline. TrimEnd then strips the final
            // newline characters and comma, so entities a and b give "[a,\r\nb]" on Windows line
            // endings. An empty collection gives "[]".
            StringBuilder builder = new StringBuilder();
            foreach (T_AD entity in this)
            {
                builder.AppendLine(entity.ToJSON() + ",");
            }
            return "[" + builder.ToString().TrimEnd('\n', '\r', ',') + "]";
        }
        /// <summary>
        /// 获取JSON格式文本(系统自动换行)
        /// </summary>
        public string ToJson(JsonFormatting formatting)
        {
            // Same joining as ToJSON, passing the formatting through to each entity.
            StringBuilder builder = new StringBuilder();
            foreach (T_AD entity in this)
            {
                builder.AppendLine(entity.ToJson(formatting) + ",");
            }
            return "[" + builder.ToString().TrimEnd('\n', '\r', ',') + "]";
        }
        /// <summary>
        /// 从JSON格式文本获取实体(分行符号:\n;\r;\r\n均可)
        /// </summary>
        public T_ADS FromJSON(string jsonString)
        {
            // Trims outer whitespace and the brackets, turns any "}\r\n," into "},", and splits on
            // "},". The split removes the closing brace, so for "[{a},\r\n{b}]" the pieces are
            // "{a" and "\r\n{b}": every piece but the last reaches the entity's FromJSON without
            // its '}'.
            jsonString = jsonString.Trim(new char[] { '\n', '\r', ' ' });
            string[] arrs = jsonString.TrimStart('[').TrimEnd(']').Replace("}\r\n,", "},").Split(new string[] { "}," }, StringSplitOptions.RemoveEmptyEntries);
            // The collection is cleared only after the split succeeds, then refilled with one
            // entity per piece. Empty pieces are dropped by RemoveEmptyEntries.
            this.Clear();
            foreach (string item in arrs)
            {
                T_AD entity = new T_AD();
                entity = entity.FromJSON(item);
                this.Add(entity);
            }
            return this;
        }
        /// <summary>
        /// 从JSON格式文本获取实体(分行符号:\n;\r;\r\n均可)
        /// </summary>
        public T_ADS FromJson(string jsonString, JsonFormatting formatting)
        {
            // Same splitting and clearing as FromJSON, with the formatting passed to each entity's
            // FromJson.
            jsonString = jsonString.Trim(new char[] { '\n', '\r', ' ' });
            string[] arrs = jsonString.TrimStart('[').TrimEnd(']').Replace("}\r\n,", "},").Split(new string[] { "}," }, StringSplitOptions.RemoveEmptyEntries);
            this.Clear();
            foreach (string item in arrs)
            {
                T_AD entity = new T_AD();
                entity = entity.FromJson(item, formatting);
                this.Add(entity);
            }
            return this;
        }

		/// <summary>
		/// 将实体转换为自定义格式字符串文本("┋"为分隔符;"┋┋"为实体分隔符)
		/// </summary>
		public override string ToString()
		{
			// Entities are joined by "┋┋". TrimEnd('┋') then removes every trailing ┋, so "A┋1"
			// and "B┋2" give "A┋1┋┋B┋2". Any ┋ at the end of the last entity's own text is removed
			// as well.
			string s = string.Empty;
			foreach (T_AD entity in this)
			{
				s += entity.ToString() + "┋┋";
			}
			return s.TrimEnd('┋');
		}
		/// <summary>
		/// 从自定义格式字符串文本创建实体("┋"为分隔符;"┋┋"为实体分隔符)
		/// </summary>
		public T_ADS FromString(string entitysString)
		{
			this.Clear();
			// Splits on the "┋┋" entity separator that ToString writes. RemoveEmptyEntries drops
			// empty segments, so an empty string leaves the collection empty.
			string[] arrs = entitysString.Split(new string[] { "┋┋" }, StringSplitOptions.RemoveEmptyEntries);
			foreach (string item in arrs)
			{
				T_AD entity = new T_AD();
				entity = entity.FromString(item);
				this.Add(entity);
			}
			return this;
		}
		/// <summary>
		/// 从DataTable中读取记录
		/// </summary>
		/// <returns>实体数组</returns>
		public T_ADS FromDataTable(DataTable dtbl)
		{
			// Replaces the contents with one entity per row, in the table's row order.
			this.Clear();
			foreach (DataRow dr in dtbl.Rows)
			{
				T_AD entity = new T_AD();
				entity = entity.FromDataRow(dr);
				this.Add(entity);
			}
			return this;
		}
		#endregion 

		#endregion
	}
}
