using System.Linq;
using Fenroto.Logistics.Common;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class ユーザLogic
    {
        /// <summary>
        /// The user (運用ユーザ or 顧客ユーザ, from the ユーザ view) whose login ID and password match, or null.
        /// </summary>
        public static LoginUser 認証_顧客サイト_運用ユーザ(string loginId, string password)
        {
            var cvo = new ユーザCVO();
            cvo.ログインID.Equal = loginId ?? "";
            cvo.パスワード.Equal = password ?? "";
            var user = new ユーザLogic(null).GetユーザLVOList(cvo).FirstOrDefault();
            if (!顧客ユーザLogic.ログイン記録(loginId, user != null) || user == null) return null;
            return new LoginUser
            {
                ユーザID = user.ユーザID,
                ユーザ区分 = user.ユーザ区分,
                ユーザ名 = string.Format("{0} {1}", user.姓, user.名).Trim(),
                顧客権限 = user.顧客権限,
            };
        }
    }
}
