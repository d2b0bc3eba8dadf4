using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Fenroto.Common.Data.Generator.CondValue;
using Fenroto.Common.Data.Generator.Value;

namespace Fenroto.Common.Data.Generator
{
    /// <summary>
    /// Holds its properties by name and makes each on first read, so that a row's values, its 1:1
    /// rows, its joined rows, its child lists and a condition's parts are never null.
    /// </summary>
    [Serializable]
    public abstract class BaseBag
    {
        private readonly Dictionary<string, object> values = new Dictionary<string, object>();

        protected T Get<T>([CallerMemberName] string name = null) where T : class, new()
        {
            object value;
            if (!values.TryGetValue(name, out value) || value == null)
            {
                value = new T();
                values[name] = value;
            }
            return (T)value;
        }

        protected void Set(object value, [CallerMemberName] string name = null)
        {
            values[name] = value;
        }

        internal IEnumerable<KeyValuePair<string, object>> SetValues
        {
            get { return values.Where(v => v.Value != null); }
        }
    }

    /// <summary>A row of a table: XVO (columns, 1:1 rows, child lists) and XLVO (plus joined rows and code names).</summary>
    [Serializable]
    public abstract class BaseRow : BaseBag
    {
        /// <summary>True when the joined or 1:1 row was found, or the child list has rows.</summary>
        protected bool Has(string name)
        {
            object value = GetType().GetProperty(name).GetValue(this, null);
            var list = value as IList;
            if (list != null) return list.Count > 0;
            var row = value as BaseRow;
            return row != null && TableMeta.Of(row.GetType()).GetKey(row).HasValue;
        }
    }

    /// <summary>Search conditions of a table: one condition per column, one nested CVO per related table.</summary>
    [Serializable]
    public abstract class BaseCVO : BaseBag
    {
        /// <summary>
        /// Adds to where the conditions that are set, columns as alias.column, related tables on the alias
        /// joined gives them (the alias of a parent's property), else as EXISTS.
        /// </summary>
        internal void AppendWhere(List<string> where, Parameters parameters, string alias, TableMeta meta, Func<string, string, string> joined = null)
        {
            foreach (var entry in SetValues)
            {
                var cond = entry.Value as BaseCondValue;
                if (cond != null)
                {
                    cond.AppendSql(where, parameters, alias + "." + entry.Key);
                    continue;
                }
                var nested = entry.Value as BaseCVO;
                if (nested == null) continue;
                var child = TableMeta.OfFamily(TableMeta.FamilyName(nested.GetType()));
                string joinedAlias = joined == null ? null : joined(alias, entry.Key);
                if (joinedAlias != null)
                {
                    nested.AppendWhere(where, parameters, joinedAlias, child, joined);
                    continue;
                }
                string childAlias = alias + "_" + where.Count;
                var sub = new List<string>();
                nested.AppendWhere(sub, parameters, childAlias, child);
                if (sub.Count == 0) continue;
                var relation = TableMeta.Relation(meta, GetType().GetProperty(entry.Key), child);
                sub.Insert(0, childAlias + "." + relation.Item2 + " = " + alias + "." + relation.Item1);
                where.Add("EXISTS (SELECT 1 FROM " + child.Table + " " + childAlias + " WHERE " + string.Join(" AND ", sub) + ")");
            }
        }
    }

    /// <summary>Names the column pair that relates a joined table to its parent where the names do not tell it.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class RelationAttribute : Attribute
    {
        public string ParentColumn { get; private set; }
        public string ChildColumn { get; private set; }

        public RelationAttribute(string parentColumn, string childColumn)
        {
            ParentColumn = parentColumn;
            ChildColumn = childColumn;
        }
    }

    /// <summary>Names the code list (名称種別コード) of a code name property when it is not the column's name.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class CodeAttribute : Attribute
    {
        public string Kind { get; private set; }

        public CodeAttribute(string kind)
        {
            Kind = kind;
        }
    }

    /// <summary>What reflection tells of a table's family: its name, columns and key (the first column).</summary>
    public class TableMeta
    {
        private static readonly Dictionary<Type, TableMeta> cache = new Dictionary<Type, TableMeta>();
        private static readonly Dictionary<string, Type> families = new Dictionary<string, Type>();

        public string Table { get; private set; }
        public Type Type { get; private set; }
        public List<PropertyInfo> Columns { get; private set; }
        public PropertyInfo Key { get { return Columns[0]; } }

        public static string FamilyName(Type type)
        {
            string name = type.Name;
            if (name.StartsWith("Base")) name = name.Substring(4);
            foreach (string suffix in new[] { "LVO", "CVO", "VO", "DAO", "Logic" })
            {
                // A family whose name ends in "C" (商品JASC) makes its VO end in "CVO" too.
                if (name.EndsWith(suffix) && (suffix != "CVO" || typeof(BaseCVO).IsAssignableFrom(type))) return name.Substring(0, name.Length - suffix.Length);
            }
            return name;
        }

        public static TableMeta Of(Type type)
        {
            lock (cache)
            {
                TableMeta meta;
                if (!cache.TryGetValue(type, out meta))
                {
                    meta = new TableMeta
                    {
                        Type = type,
                        Table = FamilyName(type),
                        Columns = type.GetProperties()
                            .Where(p => typeof(BaseValue).IsAssignableFrom(p.PropertyType))
                            .OrderBy(p => Depth(p.DeclaringType)).ThenBy(p => p.MetadataToken).ToList(),
                    };
                    cache[type] = meta;
                    families[meta.Table] = type;
                }
                return meta;
            }
        }

        /// <summary>The row type of a family, found among the types beside the CVO or DAO that names it.</summary>
        public static TableMeta OfFamily(string family)
        {
            Type type;
            lock (cache)
            {
                families.TryGetValue(family, out type);
            }
            if (type == null)
            {
                type = AppDomain.CurrentDomain.GetAssemblies().Where(a => a.FullName.StartsWith("Fenroto"))
                    .SelectMany(a => a.GetTypes()).First(t => t.Name == family + "VO" && typeof(BaseRow).IsAssignableFrom(t));
            }
            return Of(type);
        }

        private static int Depth(Type type)
        {
            int depth = 0;
            for (; type != null; type = type.BaseType) depth++;
            return depth;
        }

        public PropertyInfo Column(string name)
        {
            return Columns.FirstOrDefault(c => c.Name == name);
        }

        public BaseValue GetKey(BaseRow row)
        {
            return (BaseValue)Key.GetValue(row, null);
        }

        /// <summary>The (parent column, child column) pair relating a joined table to its parent.</summary>
        public static Tuple<string, string> Relation(TableMeta parent, PropertyInfo property, TableMeta child)
        {
            var attribute = property == null ? null : property.GetCustomAttribute<RelationAttribute>();
            if (attribute != null) return Tuple.Create(attribute.ParentColumn, attribute.ChildColumn);
            string childKey = child.Key.Name;
            if (parent.Column(childKey) != null) return Tuple.Create(childKey, childKey);
            if (property != null && parent.Column(property.Name + "ID") != null) return Tuple.Create(property.Name + "ID", childKey);
            string parentKey = parent.Key.Name;
            if (child.Column(parentKey) != null) return Tuple.Create(parentKey, parentKey);
            throw new InvalidOperationException(string.Format("No relation from {0} to {1}", parent.Table, child.Table));
        }
    }

    /// <summary>An LVO list that also serves where the VO list is wanted.</summary>
    public class LVOList<TLVO, TVO> : List<TLVO> where TLVO : TVO
    {
        public LVOList(IEnumerable<TLVO> items) : base(items)
        {
        }

        public LVOList<TLVO, TVO> ToList()
        {
            return new LVOList<TLVO, TVO>(this);
        }

        public static implicit operator List<TVO>(LVOList<TLVO, TVO> list)
        {
            return list == null ? null : list.Cast<TVO>().ToList();
        }
    }
}
