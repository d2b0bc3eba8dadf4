using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using Npgsql;

namespace Fenroto.Common.Data
{
    /// <summary>
    /// A connection to the database named by the "Default" connection string, with one transaction
    /// unless it is made with autoCommit true.
    /// </summary>
    public class DBUtil : IDisposable
    {
        private readonly NpgsqlConnection connection;
        private NpgsqlTransaction transaction;
        private NpgsqlDataReader reader;

        public DBUtil() : this(false)
        {
        }

        public DBUtil(bool autoCommit)
        {
            connection = new NpgsqlConnection(ConfigurationManager.ConnectionStrings["Default"].ConnectionString);
            connection.Open();
            if (!autoCommit) transaction = connection.BeginTransaction();
        }

        /// <summary>The database's current time.</summary>
        public DateTime Now
        {
            get { return (DateTime)ExecuteScalar("SELECT LOCALTIMESTAMP", null); }
        }

        public NpgsqlCommand CreateCommand(string sql, Parameters parameters)
        {
            CloseReader();
            var command = new NpgsqlCommand(sql, connection, transaction);
            if (parameters != null)
            {
                foreach (var p in parameters)
                {
                    command.Parameters.AddWithValue(p.Key.TrimStart('@'), p.Value ?? DBNull.Value);
                }
            }
            return command;
        }

        /// <summary>Runs a query; Read() then moves through its rows.</summary>
        public void ExecuteQuery(string sql, Parameters parameters)
        {
            reader = CreateCommand(sql, parameters).ExecuteReader();
        }

        public bool Read()
        {
            return reader.Read();
        }

        public int? GetInt(string column)
        {
            object value = reader[column];
            return value == DBNull.Value ? (int?)null : Convert.ToInt32(value);
        }

        public object ExecuteScalar(string sql, Parameters parameters)
        {
            using (var command = CreateCommand(sql, parameters))
            {
                object value = command.ExecuteScalar();
                return value == DBNull.Value ? null : value;
            }
        }

        public int ExecuteNonQuery(string sql, Parameters parameters)
        {
            using (var command = CreateCommand(sql, parameters))
            {
                return command.ExecuteNonQuery();
            }
        }

        /// <summary>Runs a stored function with the parameters as named arguments; returns its status (0 = OK).</summary>
        public int ExecuteProcedure(string procedureName, Parameters parameters)
        {
            var args = new List<string>();
            if (parameters != null)
            {
                foreach (var p in parameters) args.Add(p.Key.TrimStart('@') + " => @" + p.Key.TrimStart('@'));
            }
            object result = ExecuteScalar(string.Format("SELECT {0}({1})", procedureName, string.Join(", ", args)), parameters);
            return result == null ? 0 : Convert.ToInt32(result);
        }

        /// <summary>Reads every row of a query as column name to value (null for DBNull).</summary>
        public List<object[]> Select(string sql, Parameters parameters)
        {
            var rows = new List<object[]>();
            using (var command = CreateCommand(sql, parameters))
            using (var r = command.ExecuteReader())
            {
                while (r.Read())
                {
                    var row = new object[r.FieldCount];
                    r.GetValues(row);
                    for (int i = 0; i < row.Length; i++) if (row[i] == DBNull.Value) row[i] = null;
                    rows.Add(row);
                }
            }
            return rows;
        }

        public void Commit()
        {
            CloseReader();
            if (transaction != null)
            {
                transaction.Commit();
                transaction = connection.BeginTransaction();
            }
        }

        public void Rollback()
        {
            CloseReader();
            if (transaction != null)
            {
                transaction.Rollback();
                transaction = connection.BeginTransaction();
            }
        }

        private void CloseReader()
        {
            if (reader != null)
            {
                reader.Dispose();
                reader = null;
            }
        }

        public void Dispose()
        {
            CloseReader();
            if (transaction != null) transaction.Dispose();
            connection.Dispose();
        }
    }

    /// <summary>Named parameters of a SQL statement ("@name", value).</summary>
    public class Parameters : List<KeyValuePair<string, object>>
    {
        public void Add(string name, object value)
        {
            Add(new KeyValuePair<string, object>(name, value));
        }
    }

    /// <summary>Sort order; the code names each order in several spellings.</summary>
    public enum SortOrderType
    {
        None = 0,
        Asc = 1, Ascending = Asc, ASC = Asc, Ascend = Asc, AESC = Asc, OrderByASC = Asc,
        Desc = 2, DESC = Desc, Descend = Desc, DESCENDING = Desc, OrderByDESC = Desc,
    }

    /// <summary>A sort key (an ORDER BY fragment such as "仕入先.仕入先コード") and its order.</summary>
    [Serializable]
    public class SortInfo
    {
        public string SortKey { get; set; }
        public SortOrderType SortOrder { get; set; }

        /// <summary>A key with no order added: it may be a whole ORDER BY list with its own ASC/DESC.</summary>
        public SortInfo(string sortKey) : this(sortKey, SortOrderType.None)
        {
        }

        public SortInfo(string sortKey, SortOrderType sortOrder)
        {
            SortKey = sortKey;
            SortOrder = sortOrder;
        }

        /// <summary>Sorting by the same key again turns the order round; another key starts ascending.</summary>
        public void NextOrder(string sortKey)
        {
            if (SortKey == sortKey && SortOrder == SortOrderType.Asc)
            {
                SortOrder = SortOrderType.Desc;
            }
            else
            {
                SortKey = sortKey;
                SortOrder = SortOrderType.Asc;
            }
        }

        public string ToSql()
        {
            if (string.IsNullOrEmpty(SortKey)) return null;
            switch (SortOrder)
            {
                case SortOrderType.Asc: return SortKey + " ASC";
                case SortOrderType.Desc: return SortKey + " DESC";
                default: return SortKey;
            }
        }
    }
}
