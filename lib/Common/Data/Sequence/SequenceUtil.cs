/*
 * Asks PostgreSQL's nextval for the caller's sequence, passing its name as a parameter.
 */
namespace Fenroto.Common.Data.Sequence
{
    public static class SequenceUtil
    {
        /// <summary>The next value of a database sequence, as text.</summary>
        public static string Nextval(string sequenceName, DBUtil dbUtil)
        {
            var parameters = new Parameters();
            parameters.Add("@name", sequenceName);
            // The name goes through text to regclass, so the sequence is looked up by name when
            // the query runs.
            return Generator.BaseLogic.Use(dbUtil, db => db.ExecuteScalar("SELECT nextval(CAST(CAST(@name AS text) AS regclass))", parameters).ToString());
        }
    }
}
