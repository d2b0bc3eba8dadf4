using System;

namespace Fenroto.Logistics.Common
{
    /// <summary>The logged-in user, kept in the session.</summary>
    [Serializable]
    public class LoginUser
    {
        public string ユーザID { get; set; }

        /// <summary>"運用ユーザ" or "顧客ユーザ".</summary>
        public string ユーザ区分 { get; set; }

        public string ユーザ名 { get; set; }

        public string 顧客権限 { get; set; }
    }
}
