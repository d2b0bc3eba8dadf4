/*
 * Reads and writes a table family's rows by reflection over its row types. A DAO records the joins
 * asked for; Select turns them into a depth-first list of nodes giving the FROM clause, the column
 * order, and how each result row spreads over the row and its joined rows, then fills code names
 * from NameCache. Insert, Update and Delete stamp audit columns and can replace child rows through
 * SaveChildren, each run on the caller's DBUtil or a committing connection of its own.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using Fenroto.Common.Data.Generator.Value;
using Fenroto.Common.Data.Sequence;
using Fenroto.Logistics.Common;

namespace Fenroto.Common.Data.Generator
{
    /// <summary>The joins of a query: each JoinY/LeftOuterJoinY method adds the row property Y of the LVO.</summary>
    public abstract class BaseDAO
    {
        /// <summary>
        /// The type the Join methods look up: TLVO for the root DAO, the joined property's type for
        /// each DAO Join creates.
        /// </summary>
        internal Type RowType;
        /// <summary>
        /// The alias asked for, else the property name; AddJoins may lengthen the node's copy.
        /// </summary>
        internal string Alias;
        /// <summary>
        /// Per join: the joined DAO, the RowType property it fills, and whether it is a LEFT JOIN.
        /// </summary>
        internal readonly List<Tuple<BaseDAO, PropertyInfo, bool>> Joins = new List<Tuple<BaseDAO, PropertyInfo, bool>>();

        protected T Join<T>(bool useLeftJoin, string alias, [CallerMemberName] string method = null) where T : BaseDAO, new()
        {
            // The property name is the calling method's name without its prefix: LeftOuterJoinX or
            // JoinX looks up property X.
            string name = method.StartsWith("LeftOuterJoin") ? method.Substring("LeftOuterJoin".Length) : method.Substring("Join".Length);
            PropertyInfo property = RowType.GetProperty(name);
            // Asking again for the same property and alias returns the recorded DAO, keeping its
            // first LEFT or inner choice.
            var existing = Joins.FirstOrDefault(j => j.Item2 == property && j.Item1.Alias == (alias ?? name));
            if (existing != null) return (T)existing.Item1;
            // The new DAO's RowType is the property's type, so its own Join methods resolve there
            // and joins nest.
            var dao = new T { RowType = property.PropertyType, Alias = alias ?? name };
            Joins.Add(Tuple.Create((BaseDAO)dao, property, useLeftJoin));
            return dao;
        }

        /// <summary>Asks for the code names (…Name) of the rows; they are always filled.</summary>
        public void JoinName()
        {
        }
    }

    public abstract class BaseDAO<TLVO> : BaseDAO
    {
        protected BaseDAO()
        {
            RowType = typeof(TLVO);
        }
    }

    /// <summary>The code lists (名称 rows of a 名称種別コード), read once and kept until reloaded.</summary>
    public static class NameCache
    {
        /// <summary>
        /// Keyed by 名称種別コード; rows as column name to value in 表示順, 名称コード order, with the dictionary
        /// itself as the lock.
        /// </summary>
        private static readonly Dictionary<string, List<Dictionary<string, object>>> lists = new Dictionary<string, List<Dictionary<string, object>>>();

        public static List<Dictionary<string, object>> Get(string kind, DBUtil dbUtil)
        {
            lock (lists)
            {
                List<Dictionary<string, object>> list;
                // The lock is not held during the read, so two threads missing one kind may both
                // query; the later store wins.
                if (lists.TryGetValue(kind, out list)) return list;
            }
            var parameters = new Parameters();
            parameters.Add("@kind", kind);
            var meta = TableMeta.OfFamily("名称");
            // With a dbUtil given, the read runs inside the caller's transaction; with null, Use
            // opens its own.
            var rows = BaseLogic.Use(dbUtil, db => db.Select("SELECT " + string.Join(", ", meta.Columns.Select(c => c.Name))
                + " FROM 名称 WHERE 名称種別コード = @kind ORDER BY 表示順, 名称コード", parameters));
            // Values pair with names by position, which holds because the SELECT lists
            // meta.Columns in that order.
            var result = rows.Select(r => meta.Columns.Select((c, i) => new { c.Name, Value = r[i] }).ToDictionary(x => x.Name, x => x.Value)).ToList();
            lock (lists)
            {
                lists[kind] = result;
            }
            return result;
        }

        public static void Reload(string kind)
        {
            lock (lists)
            {
                lists.Remove(kind);
            }
        }
    }

    /// <summary>Reads and writes rows of any family by reflection over its VO, LVO, CVO and DAO.</summary>
    public abstract class BaseLogic
    {
        /// <summary>
        /// Source of ユーザID for the stamps; when null the user columns get null.
        /// </summary>
        protected LoginUser LoginUser { get; private set; }
        protected DBUtil DBUtil { get; private set; }

        protected BaseLogic(LoginUser loginUser, DBUtil dbUtil)
        {
            LoginUser = loginUser;
            DBUtil = dbUtil;
        }

        /// <summary>Runs work on the given DBUtil, or on a connection of its own that commits at the end.</summary>
        public static R Use<R>(DBUtil dbUtil, Func<DBUtil, R> work)
        {
            // On the caller's DBUtil nothing is committed here; if work throws on own, Commit is
            // never reached.
            if (dbUtil != null) return work(dbUtil);
            using (var own = new DBUtil())
            {
                R result = work(own);
                own.Commit();
                return result;
            }
        }

        protected R Use<R>(Func<DBUtil, R> work)
        {
            return Use(DBUtil, work);
        }

        /// <summary>
        /// One FROM table: its meta, unique alias, the node whose row holds it, and the property of
        /// that row.
        /// </summary>
        private class Node
        {
            public TableMeta Meta;
            public string Alias;
            public Node Parent;
            public PropertyInfo Property;
        }

        /// <summary>
        /// Root first, then each join followed at once by its own joins; Select's column order and
        /// fill loop rely on this.
        /// </summary>
        private static List<Node> Nodes(Type rowType, BaseDAO dao, out string from)
        {
            var root = new Node { Meta = TableMeta.Of(rowType) };
            root.Alias = root.Meta.Table;
            var nodes = new List<Node> { root };
            from = root.Meta.Table + " " + root.Alias;
            if (dao != null) AddJoins(nodes, root, dao, ref from);
            return nodes;
        }

        private static void AddJoins(List<Node> nodes, Node parent, BaseDAO dao, ref string from)
        {
            foreach (var join in dao.Joins)
            {
                // A taken alias gets "_" appended until free: two joins aliased A become A and A_.
                var node = new Node { Meta = TableMeta.Of(join.Item2.PropertyType), Parent = parent, Property = join.Item2, Alias = join.Item1.Alias };
                while (nodes.Any(n => n.Alias == node.Alias)) node.Alias += "_";
                var relation = TableMeta.Relation(parent.Meta, join.Item2, node.Meta);
                // E.g. " LEFT JOIN C A ON A.childCol = P.parentCol", from Relation's (parentCol,
                // childCol).
                from += string.Format(" {0}JOIN {1} {2} ON {2}.{3} = {4}.{5}", join.Item3 ? "LEFT " : "",
                    node.Meta.Table, node.Alias, relation.Item2, parent.Alias, relation.Item1);
                nodes.Add(node);
                AddJoins(nodes, node, join.Item1, ref from);
            }
        }

        private static string Where(BaseCVO cvo, List<Node> nodes, Parameters parameters, string column, object value)
        {
            var where = new List<string>();
            var root = nodes[0];
            if (column != null)
            {
                where.Add(root.Alias + "." + column + " = @key");
                parameters.Add("@key", value);
            }
            // A nested CVO of a joined table takes its conditions on the joined rows.
            if (cvo != null) cvo.AppendWhere(where, parameters, root.Alias, root.Meta, (alias, property) => nodes
                .Where(n => n.Parent != null && n.Parent.Alias == alias && n.Property.Name == property).Select(n => n.Alias).FirstOrDefault());
            return where.Count == 0 ? "" : " WHERE " + string.Join(" AND ", where);
        }

        /// <summary>SELECT of the rows that meet the conditions (and column = value), with the DAO's joins, sorted and paged.</summary>
        protected List<T> Select<T>(BaseCVO cvo, SortInfo sortInfo, int? maxRows, int startRow, BaseDAO dao, string column = null, object value = null) where T : BaseRow, new()
        {
            string from;
            var nodes = Nodes(typeof(T), dao, out from);
            var parameters = new Parameters();
            var sql = "SELECT " + string.Join(", ", nodes.SelectMany(n => n.Meta.Columns.Select(c => n.Alias + "." + c.Name)))
                + " FROM " + from + Where(cvo, nodes, parameters, column, value);
            string order = sortInfo == null ? null : sortInfo.ToSql();
            // Every node's key follows the caller's sort, so rows equal on the sort key keep a
            // fixed order and pages neither repeat nor skip rows.
            sql += " ORDER BY " + (order == null ? "" : order + ", ") + string.Join(", ", nodes.Select(n => n.Alias + "." + n.Meta.Key.Name));
            if (maxRows.HasValue) sql += " LIMIT " + maxRows.Value;
            // maxRows 20 and startRow 40 give "LIMIT 20 OFFSET 40", the third page of twenty;
            // startRow 0 adds no OFFSET.
            if (startRow > 0) sql += " OFFSET " + startRow;
            return Use(db =>
            {
                var result = new List<T>();
                foreach (var raw in db.Select(sql, parameters))
                {
                    var row = new T();
                    var objects = new Dictionary<Node, BaseRow>();
                    int i = 0;
                    foreach (var node in nodes)
                    {
                        // The root fills the new row; a joined node fills what its parent's
                        // property returns, which Get makes on first read, and the parent is
                        // already in objects since it comes earlier.
                        BaseRow target = node.Parent == null ? row : (BaseRow)node.Property.GetValue(objects[node.Parent], null);
                        objects[node] = target;
                        // i runs across all nodes in turn, matching the SELECT's column order.
                        foreach (var c in node.Meta.Columns) c.SetValue(target, BaseValue.Create(c.PropertyType, raw[i++]), null);
                    }
                    foreach (var target in objects.Values) FillNames(target, db);
                    result.Add(row);
                }
                return result;
            });
        }

        /// <summary>
        /// Same FROM and WHERE as Select without ORDER BY, LIMIT or OFFSET, so it counts every
        /// match; an inner join with no match drops that row.
        /// </summary>
        protected int CountRows(Type rowType, BaseCVO cvo, BaseDAO dao)
        {
            string from;
            var nodes = Nodes(rowType, dao, out from);
            var parameters = new Parameters();
            string sql = "SELECT COUNT(*) FROM " + from + Where(cvo, nodes, parameters, null, null);
            return Use(db => Convert.ToInt32(db.ExecuteScalar(sql, parameters)));
        }

        /// <summary>Fills each code name property (XName) with the 名称 row of the column X's value.</summary>
        public static void FillNames(BaseRow row, DBUtil dbUtil)
        {
            var meta = TableMeta.Of(row.GetType());
            foreach (var property in row.GetType().GetProperties())
            {
                // A column X holding "01" fills property XName with the entry whose 名称コード is "01"
                // in kind X, or in the kind a CodeAttribute names.
                if (!property.Name.EndsWith("Name") || !typeof(BaseRow).IsAssignableFrom(property.PropertyType)) continue;
                var column = meta.Column(property.Name.Substring(0, property.Name.Length - 4));
                if (column == null) continue;
                // A null or non-string value gives no name.
                string code = ((BaseValue)column.GetValue(row, null)).RawValue as string;
                if (code == null) continue;
                var attribute = property.GetCustomAttribute<CodeAttribute>();
                var found = NameCache.Get(attribute != null ? attribute.Kind : column.Name, dbUtil)
                    .FirstOrDefault(n => (string)n["名称コード"] == code);
                if (found == null) continue;
                var name = (BaseRow)Activator.CreateInstance(property.PropertyType);
                // Copied by column name, so every column of the name row type must be a column of
                // 名称.
                foreach (var c in TableMeta.Of(property.PropertyType).Columns) c.SetValue(name, BaseValue.Create(c.PropertyType, found[c.Name]), null);
                property.SetValue(row, name, null);
            }
        }

        private void Stamp(BaseRow row, TableMeta meta, bool insert)
        {
            // The time comes from the application's clock, not the database's.
            var now = new DateTimeValue(DateTime.Now);
            var user = new StringValue(LoginUser == null ? null : LoginUser.ユーザID);
            foreach (var c in meta.Columns)
            {
                // A registration date already set (a 1:1 row saved again with its parent) is kept.
                if (c.Name == "更新日" || (insert && c.Name == "登録日" && !((BaseValue)c.GetValue(row, null)).HasValue)) c.SetValue(row, now, null);
                // The user stamps are set even on insert, so a 登録ユーザID already set is replaced,
                // unlike 登録日.
                if (c.Name == "更新ユーザID" || (insert && c.Name == "登録ユーザID")) c.SetValue(row, user, null);
            }
        }

        /// <summary>INSERT of a row (its key from the sequence named table + "ID" when empty), and of its children.</summary>
        protected void Insert(DBUtil db, BaseRow row, bool withChildren)
        {
            var meta = TableMeta.Of(row.GetType());
            // Only an empty string-typed key is drawn, e.g. table T uses sequence "TID"; a set key
            // is kept.
            if (!meta.GetKey(row).HasValue && meta.Key.PropertyType == typeof(StringValue))
            {
                meta.Key.SetValue(row, new StringValue(SequenceUtil.Nextval(meta.Table + "ID", db)), null);
            }
            // Stamping comes before the column list so the stamped columns are written.
            Stamp(row, meta, true);
            // Empty columns are left out, so the table's defaults apply.
            var columns = meta.Columns.Where(c => ((BaseValue)c.GetValue(row, null)).HasValue).ToList();
            var parameters = new Parameters();
            foreach (var c in columns) parameters.Add("@" + c.Name, ((BaseValue)c.GetValue(row, null)).RawValue);
            db.ExecuteNonQuery(string.Format("INSERT INTO {0} ({1}) VALUES ({2})", meta.Table,
                string.Join(", ", columns.Select(c => c.Name)), string.Join(", ", columns.Select(c => "@" + c.Name))), parameters);
            if (withChildren) SaveChildren(db, row, meta, (string)(StringValue)meta.GetKey(row));
        }

        /// <summary>UPDATE of a row's assigned columns (all but its key and registration stamps) by key, and of its children.</summary>
        protected void Update(DBUtil db, BaseRow row, string key, bool withChildren)
        {
            var meta = TableMeta.Of(row.GetType());
            Stamp(row, meta, false);
            // Only columns the bag holds are written, including any read once, since Get stores
            // what it makes; untouched columns keep their stored values.
            var set = row.SetValues.Select(v => v.Key).ToList();
            var columns = meta.Columns.Skip(1).Where(c => c.Name != "登録日" && c.Name != "登録ユーザID" && set.Contains(c.Name)).ToList();
            var parameters = new Parameters();
            foreach (var c in columns) parameters.Add("@" + c.Name, ((BaseValue)c.GetValue(row, null)).RawValue);
            // The row is found by the key argument, not the key held in the row.
            parameters.Add("@key", key);
            db.ExecuteNonQuery(string.Format("UPDATE {0} SET {1} WHERE {2} = @key", meta.Table,
                string.Join(", ", columns.Select(c => c.Name + " = @" + c.Name)), meta.Key.Name), parameters);
            if (withChildren) SaveChildren(db, row, meta, key);
        }

        /// <summary>DELETE of a row by key, its children first.</summary>
        protected void Delete(DBUtil db, Type rowType, string key, bool withChildren)
        {
            var meta = TableMeta.Of(rowType);
            // A blank instance serves because deleteOnly visits every child property; only direct
            // child tables are cleared, before the parent.
            if (withChildren) SaveChildren(db, (BaseRow)Activator.CreateInstance(rowType), meta, key, true);
            var parameters = new Parameters();
            parameters.Add("@key", key);
            db.ExecuteNonQuery(string.Format("DELETE FROM {0} WHERE {1} = @key", meta.Table, meta.Key.Name), parameters);
        }

        /// <summary>
        /// Makes the child lists (YList) and 1:1 rows the VO holds the rows of their tables that carry the
        /// parent's key: the old rows are removed and the VO's rows written. A child the VO never held (a page
        /// that does not edit it) is left as it is; a delete removes every child.
        /// </summary>
        private void SaveChildren(DBUtil db, BaseRow row, TableMeta meta, string key, bool deleteOnly = false)
        {
            // Reading a child property once puts it here, because Get stores what it makes.
            var held = row.SetValues.Select(v => v.Key).ToList();
            foreach (var property in row.GetType().GetProperties())
            {
                // Joined rows declared on the LVO, code names and read-only properties are never
                // children.
                if (property.DeclaringType.Name.EndsWith("LVO") || property.Name.EndsWith("Name") || !property.CanWrite) continue;
                if (!deleteOnly && !held.Contains(property.Name)) continue;
                Type type = property.PropertyType;
                bool isList = type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) && typeof(BaseRow).IsAssignableFrom(type.GetGenericArguments()[0]);
                if (!isList && !typeof(BaseRow).IsAssignableFrom(type)) continue;
                var child = TableMeta.Of(isList ? type.GetGenericArguments()[0] : type);
                // A child table links by a column named as the parent's key; a table without one
                // is skipped.
                var link = child.Column(meta.Key.Name);
                if (link == null) continue;
                var parameters = new Parameters();
                parameters.Add("@key", key);
                // Old child rows are deleted and the VO's rows inserted anew, with fresh stamps
                // and, where empty, new keys.
                db.ExecuteNonQuery(string.Format("DELETE FROM {0} WHERE {1} = @key", child.Table, link.Name), parameters);
                if (deleteOnly) continue;
                object value = property.GetValue(row, null);
                IEnumerable children = isList ? (IEnumerable)value : new[] { value };
                foreach (BaseRow c in children)
                {
                    // A 1:1 row with nothing set beyond its key is not inserted, so an untouched
                    // one only removes the old row.
                    if (!isList && !child.Columns.Skip(1).Any(p => ((BaseValue)p.GetValue(c, null)).HasValue)) continue;
                    link.SetValue(c, new StringValue(key), null);
                    Insert(db, c, true);
                }
            }
        }
    }

    /// <summary>The queries and writes every family's Logic offers, typed for the family.</summary>
    public abstract class BaseLogic<TVO, TLVO, TCVO, TDAO> : BaseLogic
        where TVO : BaseRow
        where TLVO : TVO, new()
        where TCVO : BaseCVO
        where TDAO : BaseDAO, new()
    {
        public delegate void Join(TDAO dao);

        protected BaseLogic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// With no callback the DAO has no joins and the query reads the root table alone.
        /// </summary>
        protected static TDAO Dao(Join join)
        {
            var dao = new TDAO();
            if (join != null) join(dao);
            return dao;
        }

        protected List<TLVO> GetList(TCVO cvo, SortInfo sortInfo, int? maxRows, int startRow, Join join)
        {
            return Select<TLVO>(cvo, sortInfo, maxRows, startRow, Dao(join));
        }

        protected TLVO GetByPK(string key, Join join)
        {
            var meta = TableMeta.Of(typeof(TLVO));
            // A lookup on the root's key column; null when no row matches.
            return Select<TLVO>(null, null, null, 0, Dao(join), meta.Key.Name, key).FirstOrDefault();
        }

        protected LVOList<TLVO, TVO> GetListBy(string column, string value, SortInfo sortInfo, Join join)
        {
            return new LVOList<TLVO, TVO>(Select<TLVO>(null, sortInfo, null, 0, Dao(join), column, value));
        }

        public int Count(TCVO cvo, bool isLazy = true, Join join = null)
        {
            return CountRows(typeof(TLVO), cvo, Dao(join));
        }

        public TVO Register(TVO vo, bool withChildren = false)
        {
            return Use(db => { Insert(db, vo, withChildren); return vo; });
        }

        public void Register(List<TVO> list, bool withChildren = false)
        {
            // All rows go in one Use, so on an own connection they commit together at the end, or
            // none does if an insert throws.
            Use(db => { foreach (var vo in list) Insert(db, vo, withChildren); return 0; });
        }

        public void ModifyByPK(TVO vo, string key, bool withChildren = false)
        {
            Use(db => { Update(db, vo, key, withChildren); return 0; });
        }

        public void DeleteByPK(string key, object unused = null, bool withChildren = false)
        {
            Use(db => { Delete(db, typeof(TVO), key, withChildren); return 0; });
        }
    }
}
