using System;
using System.Linq;
using Fenroto.Common.Util.Exception;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 顧客ユーザLogic
    {
        public void 登録(顧客ユーザVO vo)
        {
            CheckログインID(vo.ログインID, null);
            // A new user is shown, not locked, with no failed log-in.
            vo.ロック = "0";
            vo.ログイン失敗回数 = 0;
            vo.表示 = "1";
            Register(vo);
        }

        /// <summary>Updates the columns the VO carries (パスワード only when typed).</summary>
        public void 修正(顧客ユーザVO vo, string id)
        {
            CheckログインID(vo.ログインID, id);
            ModifyByPK(vo, id);
        }

        /// <summary>A login ID is used by one user only (operators included).</summary>
        private static void CheckログインID(string loginId, string id)
        {
            var cvo = new ユーザCVO();
            cvo.ログインID.Equal = loginId;
            if (new ユーザLogic(null).GetユーザLVOList(cvo).Any(u => u.ユーザID != id)) throw new UserException("ログインIDは既に使われています。");
        }

        /// <summary>
        /// Records a log-in of the customer user with the login ID, if there is one: a failure counts,
        /// a success sets 最終ログイン日時. False when the user is locked.
        /// </summary>
        public static bool ログイン記録(string loginId, bool succeeded)
        {
            var cvo = new 顧客ユーザCVO();
            cvo.ログインID.Equal = loginId ?? "";
            var logic = new 顧客ユーザLogic(null);
            var user = logic.Get顧客ユーザLVOList(cvo).FirstOrDefault();
            if (user == null) return true;
            if (user.ロック == "1") return false;
            var vo = new 顧客ユーザVO();
            if (succeeded) vo.最終ログイン日時 = DateTime.Now;
            else vo.ログイン失敗回数 = (user.ログイン失敗回数.Nullable ?? 0) + 1;
            logic.ModifyByPK(vo, user.顧客ユーザID);
            return true;
        }
    }
}
