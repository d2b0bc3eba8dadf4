using Fenroto.Common.Data;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Common.Logic
{
    /// <summary>The errors of a user's last upload (written by the check procedures).</summary>
    public partial class ファイルエラーLogic
    {
        public void DeleteBy更新ユーザID(string ユーザID)
        {
            DeleteBy更新ユーザID(DBUtil, "ファイルエラー", ユーザID);
        }

        public int CountBy更新ユーザID(string ユーザID, bool isLazy = true)
        {
            return Count(new ファイルエラーCVO { 更新ユーザID = ユーザID });
        }

        /// <summary>Deletes the rows of an upload table (errors, work rows) that the user wrote.</summary>
        internal static void DeleteBy更新ユーザID(DBUtil dbUtil, string table, string ユーザID)
        {
            var parameters = new Parameters();
            parameters.Add("@id", ユーザID);
            Use(dbUtil, db => db.ExecuteNonQuery("DELETE FROM " + table + " WHERE 更新ユーザID = @id", parameters));
        }
    }

    /// <summary>The work rows of the user's last order sheet upload.</summary>
    public partial class ワーク注文アップロードLogic
    {
        public void DeleteBy更新ユーザID(string ユーザID)
        {
            ファイルエラーLogic.DeleteBy更新ユーザID(DBUtil, "ワーク注文アップロード", ユーザID);
        }
    }

    /// <summary>The work rows of the user's last product sheet upload.</summary>
    public partial class ワーク商品アップロードLogic
    {
        public void DeleteBy更新ユーザID(string ユーザID)
        {
            ファイルエラーLogic.DeleteBy更新ユーザID(DBUtil, "ワーク商品アップロード", ユーザID);
        }
    }

    /// <summary>The work rows of the user's last expected-receipt sheet upload.</summary>
    public partial class ワーク入庫予定アップロードLogic
    {
        public void DeleteBy更新ユーザID(string ユーザID)
        {
            ファイルエラーLogic.DeleteBy更新ユーザID(DBUtil, "ワーク入庫予定アップロード", ユーザID);
        }
    }
}
