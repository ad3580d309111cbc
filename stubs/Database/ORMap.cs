// Stand-in for the maker's data layer (System.Database.ORMap), which can't be had: reading and
// writing one entity or a collection of entities, and an entity's text forms (XML, JSON, the "┋"
// entity string, DataRow). The Ex and All variants do what their plain names do.
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Database.Extend;
using System.Database.Provider;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;

namespace System.Database.ORMap
{
    /// <summary>
    /// 单个实体的映射：source提供写入的值和查询条件，result接收读出的记录
    /// </summary>
    public class ORMap<T> where T : BaseEntity
    {
        readonly T _source;
        readonly T _result;

        public ORMap(T source) : this(source, source) { }

        public ORMap(T source, T result)
        {
            _source = source;
            _result = result;
        }

        /// <summary>
        /// 按source的主键取记录，填入result；查询不到时返回null
        /// </summary>
        public T GetEntity()
        {
            return GetEntity(DbCore.FromConfig());
        }

        public T GetEntity(DbCore dbCore)
        {
            return Find(dbCore, _source.Conditions(BaseEntity.IsKey));
        }

        public T GetEntity(Hashtable conditions)
        {
            return Find(DbCore.FromConfig(), conditions);
        }

        public T GetEntity(ListDictionary conditions)
        {
            return Find(DbCore.FromConfig(), conditions);
        }

        public T GetEntity(DbCore dbCore, ListDictionary conditions)
        {
            return Find(dbCore, conditions);
        }

        /// <summary>
        /// 以source中已赋值的字段为条件（and连接，日期型按年月日）取记录；查询不到或出错时返回null
        /// </summary>
        public T GetEntityByAny()
        {
            try
            {
                return Find(DbCore.FromConfig(), Assigned(_source));
            }
            catch (Exception ex)
            {
                System.Logger.SimpleLogger.GetInstance().Error(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// 按主键删除source的记录后插入source
        /// </summary>
        public int DelInsert(T template)
        {
            return DbCore.InTransaction(db => db.Delete(_source, null) + db.Insert(_source));
        }

        public int DelInsertEx(T template)
        {
            return DelInsert(template);
        }

        public int Insert(T template)
        {
            return DbCore.InTransaction(db => db.Insert(_source));
        }

        /// <summary>
        /// 按主键更新source的其余字段
        /// </summary>
        public int Update(T template)
        {
            return DbCore.InTransaction(db => db.Update(_source, _source.Conditions(BaseEntity.IsKey)));
        }

        /// <summary>
        /// 保存source：按主键更新，无此记录时插入
        /// </summary>
        public int Save1(T template)
        {
            return DbCore.InTransaction(db => db.Save(_source));
        }

        /// <summary>
        /// 有与condition已赋值字段相符的记录时以source更新这些记录，否则插入source；entity接收保存的值
        /// </summary>
        /// <returns>更新或插入的行数取负值；失败为0</returns>
        public int SaveByAny(T entity, T condition)
        {
            IDictionary match = Assigned(condition);
            int count = DbCore.InTransaction(db => db.Select(_source.GetType(), match, null, null).Rows.Count > 0
                ? db.Update(_source, match) : db.Insert(_source));
            foreach (PropertyInfo p in BaseEntity.Fields(_source.GetType()))
                p.SetValue(entity, p.GetValue(_source));
            return -count;
        }

        /// <summary>
        /// 从ToXml或ToXml_的文本读出字段，填入result
        /// </summary>
        public T FromXml(string xml)
        {
            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            foreach (XmlElement element in document.DocumentElement.ChildNodes.OfType<XmlElement>())
                _result.Set(element.Name, element.InnerText);
            return _result;
        }

        public T FromXmlFile(string filename)
        {
            return FromXml(File.ReadAllText(filename));
        }

        /// <summary>
        /// 从"┋"分隔的各字段值（依字段顺序，可缺末尾几个）填入result
        /// </summary>
        public T FromEntityString(string text)
        {
            string[] values = text.Split('┋');
            PropertyInfo[] fields = BaseEntity.Fields(_result.GetType());
            for (int i = 0; i < values.Length && i < fields.Length; i++)
                if (values[i] != "")
                    _result.Set(fields[i].Name, values[i]);
            return _result;
        }

        /// <summary>
        /// 从一个JSON名/值对象（名称与字符串值可带引号，可缺右花括号）填入result
        /// </summary>
        public T FromJSON(string json)
        {
            string text = json.Trim();
            int i = text.StartsWith("{") ? 1 : 0;
            while (i < text.Length)
            {
                bool quoted;
                string name = ReadJsonToken(text, ref i, ':', out quoted);
                i++;
                string value = ReadJsonToken(text, ref i, ',', out quoted);
                i++;
                _result.Set(name, !quoted && value == "null" ? null : value);
            }
            return _result;
        }

        public T FromJson(string json, JsonFormatting formatting)
        {
            return FromJSON(json);
        }

        /// <summary>
        /// 从与字段同名的列填入result，空值不变
        /// </summary>
        public T FromDataRow(DataRow row)
        {
            foreach (DataColumn column in row.Table.Columns)
                _result.Set(column.ColumnName, row[column]);
            return _result;
        }

        T Find(DbCore dbCore, IDictionary conditions)
        {
            DataTable table = dbCore.Select(_source.GetType(), conditions, null, null);
            return table.Rows.Count == 0 ? null : FromDataRow(table.Rows[0]);
        }

        static IDictionary Assigned(BaseEntity entity)
        {
            return entity.Conditions(p => BaseEntity.Value(p, entity) != null);
        }

        /// <summary>
        /// 读一个带引号的字符串（解开转义）或到stop、右花括号、结尾为止的裸值，停在其后
        /// </summary>
        static string ReadJsonToken(string text, ref int i, char stop, out bool quoted)
        {
            while (i < text.Length && char.IsWhiteSpace(text[i]))
                i++;
            quoted = i < text.Length && text[i] == '"';
            StringBuilder sb = new StringBuilder();
            if (!quoted)
            {
                while (i < text.Length && text[i] != stop && text[i] != '}')
                    sb.Append(text[i++]);
                return sb.ToString().Trim();
            }
            for (i++; i < text.Length && text[i] != '"'; i++)
            {
                char c = text[i];
                if (c == '\\' && ++i < text.Length)
                {
                    c = text[i];
                    if (c == 'u')
                    {
                        c = (char)Convert.ToInt32(text.Substring(i + 1, 4), 16);
                        i += 4;
                    }
                    else
                        c = c == 'n' ? '\n' : c == 'r' ? '\r' : c == 't' ? '\t' : c == 'b' ? '\b' : c == 'f' ? '\f' : c;
                }
                sb.Append(c);
            }
            for (i++; i < text.Length && text[i] != stop && text[i] != '}'; i++) { }
            return sb.ToString();
        }
    }

    /// <summary>
    /// 实体集合的映射：template给出实体类型，list为读入或写出的集合
    /// </summary>
    public class ORMaps<T, TList> where T : BaseEntity where TList : CollectionBase
    {
        readonly T _template;
        readonly IList _list;

        public ORMaps(T template, TList list)
        {
            _template = template;
            _list = list;
        }

        public void GetEntitys(ListDictionary conditions)
        {
            GetEntitys(conditions, new Operation[] { });
        }

        public void GetEntitys(ListDictionary conditions, Operation operate)
        {
            GetEntitys(conditions, new Operation[] { operate });
        }

        public void GetEntitys(ListDictionary conditions, Operation[] operates)
        {
            GetEntitys(conditions, operates, null);
        }

        public void GetEntitys(ListDictionary conditions, Operation[] operates, string[] orderColumns)
        {
            GetEntitys(conditions, operates, orderColumns, null);
        }

        public void GetEntitys(ListDictionary conditions, Operation[] operates, string[] orderColumns, OrderDirection[] orderDirections)
        {
            GetEntitys(DbCore.FromConfig(), conditions, operates, orderColumns, orderDirections);
        }

        /// <summary>
        /// 把满足条件（and连接；Operation只有等于）的记录依排序加入集合，不关闭连接
        /// </summary>
        public void GetEntitys(DbCore dbCore, ListDictionary conditions, Operation[] operates, string[] orderColumns, OrderDirection[] orderDirections)
        {
            foreach (DataRow row in dbCore.Select(_template.GetType(), conditions, orderColumns, orderDirections).Rows)
            {
                BaseEntity entity = (BaseEntity)Activator.CreateInstance(_template.GetType());
                new ORMap<BaseEntity>(entity).FromDataRow(row);
                _list.Add(entity);
            }
        }

        /// <summary>
        /// 集合转为数据表：每个字段一列，未赋值为空
        /// </summary>
        public DataTable ToDataTable()
        {
            PropertyInfo[] fields = BaseEntity.Fields(_template.GetType());
            DataTable table = new DataTable(_template.GetType().Name);
            foreach (PropertyInfo p in fields)
                table.Columns.Add(p.Name, p.PropertyType);
            foreach (BaseEntity entity in _list)
                table.Rows.Add(fields.Select(p => BaseEntity.Value(p, entity) ?? DBNull.Value).ToArray());
            return table;
        }

        /// <summary>
        /// 在一个事务中保存各实体（按主键更新，无此记录时插入）
        /// </summary>
        public int Save()
        {
            return DbCore.InTransaction(db => Entities.Sum(e => db.Save(e)));
        }

        public int SaveAll()
        {
            return Save();
        }

        public int SaveEx()
        {
            return Save();
        }

        /// <summary>
        /// 在一个事务中按主键删除各实体的记录
        /// </summary>
        public int Delete()
        {
            return DbCore.InTransaction(db => Entities.Sum(e => db.Delete(e, null)));
        }

        public int DelInsert()
        {
            return DelInsert((string[])null);
        }

        public int DelInsert(string conditionKey)
        {
            return DelInsert(new string[] { conditionKey });
        }

        /// <summary>
        /// 在一个事务中先依次删除与各实体conditionKeys字段值（null时为主键）相同的记录，再插入各实体
        /// </summary>
        /// <returns>删除与插入的行数之和；失败为0</returns>
        public int DelInsert(string[] conditionKeys)
        {
            return DbCore.InTransaction(db => Entities.Sum(e => db.Delete(e, conditionKeys)) + Entities.Sum(e => db.Insert(e)));
        }

        public int DelInsertEx()
        {
            return DelInsert();
        }

        public int DelInsertEx(string conditionKey)
        {
            return DelInsert(conditionKey);
        }

        public int DelInsertEx(string[] conditionKeys)
        {
            return DelInsert(conditionKeys);
        }

        public int DelInsertAll()
        {
            return DelInsert();
        }

        public int DelInsertAll(string conditionKey)
        {
            return DelInsert(conditionKey);
        }

        public int DelInsertAll(string[] conditionKeys)
        {
            return DelInsert(conditionKeys);
        }

        IEnumerable<BaseEntity> Entities
        {
            get { return _list.Cast<BaseEntity>(); }
        }
    }
}
