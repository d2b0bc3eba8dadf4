/*
 * Turns the set parts of a search condition on one column into WHERE fragments, each with its
 * value as a numbered parameter. AppendSql adds one fragment per set part to the caller's list,
 * which joins them with AND, so parts set together must all hold. A part left null adds nothing,
 * so a condition with no parts set does not filter.
 */
using System;

namespace Fenroto.Common.Data.Generator.CondValue
{
    /// <summary>A search condition on one column; only the parts that are set become SQL.</summary>
    [Serializable]
    public abstract class BaseCondValue
    {
        /// <summary>Appends "alias.column op @p" for each part that is set.</summary>
        public abstract void AppendSql(System.Collections.Generic.List<string> where, Parameters parameters, string column);

        protected static string Add(Parameters parameters, object value)
        {
            string name = "@p" + parameters.Count;
            parameters.Add(name, value);
            return name;
        }
    }

    [Serializable]
    public class StringCondValue : BaseCondValue
    {
        public string Equal { get; set; }
        public string NotEqual { get; set; }
        public string LikeMiddle { get; set; }
        public string LikeForward { get; set; }
        public string[] In { get; set; }

        /// <summary>
        /// Lets a plain string be used as an equality condition; a null string gives a condition
        /// with no parts, which filters nothing.
        /// </summary>
        public static implicit operator StringCondValue(string equal) { return new StringCondValue { Equal = equal }; }
        public static explicit operator StringCondValue(Value.StringValue equal) { return new StringCondValue { Equal = equal }; }

        public override void AppendSql(System.Collections.Generic.List<string> where, Parameters parameters, string column)
        {
            if (Equal != null) where.Add(column + " = " + Add(parameters, Equal));
            // SQL "<>" is unknown on NULL, so without the IS NULL test rows whose column is null
            // would drop out of a not-equal search.
            if (NotEqual != null) where.Add("(" + column + " IS NULL OR " + column + " <> " + Add(parameters, NotEqual) + ")");
            // "50%" becomes the pattern "%50\%%", matching text that contains "50%" literally,
            // because backslash is the LIKE escape character in PostgreSQL.
            if (LikeMiddle != null) where.Add(column + " LIKE " + Add(parameters, "%" + Escape(LikeMiddle) + "%"));
            if (LikeForward != null) where.Add(column + " LIKE " + Add(parameters, Escape(LikeForward) + "%"));
            // The whole array goes in one parameter, and = ANY matches any element; an empty array
            // matches no rows.
            if (In != null) where.Add(column + " = ANY(" + Add(parameters, In) + ")");
        }

        private static string Escape(string s)
        {
            // Backslashes are doubled first, so the backslashes added before % and _ are not
            // doubled again.
            return s.Replace("\\", "\\\\").Replace("%", "\\%").Replace("_", "\\_");
        }
    }

    [Serializable]
    public class DateTimeCondValue : BaseCondValue
    {
        public DateTime? Equal { get; set; }
        public DateTime? GreaterEqual { get; set; }
        public DateTime? Greater { get; set; }
        public DateTime? Less { get; set; }
        public DateTime? LessEqual { get; set; }

        public override void AppendSql(System.Collections.Generic.List<string> where, Parameters parameters, string column)
        {
            if (Equal != null) where.Add(column + " = " + Add(parameters, Equal));
            if (GreaterEqual != null) where.Add(column + " >= " + Add(parameters, GreaterEqual));
            if (Greater != null) where.Add(column + " > " + Add(parameters, Greater));
            if (Less != null) where.Add(column + " < " + Add(parameters, Less));
            if (LessEqual != null) where.Add(column + " <= " + Add(parameters, LessEqual));
        }
    }

    [Serializable]
    public class IntCondValue : BaseCondValue
    {
        public int? Equal { get; set; }
        public int? GreaterEqual { get; set; }
        public int? LessEqual { get; set; }

        public static implicit operator IntCondValue(int equal) { return new IntCondValue { Equal = equal }; }

        public override void AppendSql(System.Collections.Generic.List<string> where, Parameters parameters, string column)
        {
            if (Equal != null) where.Add(column + " = " + Add(parameters, Equal));
            if (GreaterEqual != null) where.Add(column + " >= " + Add(parameters, GreaterEqual));
            if (LessEqual != null) where.Add(column + " <= " + Add(parameters, LessEqual));
        }
    }
}
