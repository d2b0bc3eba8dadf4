/*
 * Shows every carrier once on the first request, with whether the customer uses it and, if so, the
 * customer's name for it and its display order. The grid is bound only on the first request, so
 * postbacks rely on view state for the rows. Clicking a row clears the edit page's session VO and
 * opens that page with the carrier's ID in the query string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;

using Fenroto.Common.Data;
using Fenroto.Common.Web.UI.Misc;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Logic.Base;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.Forwarder
{
    public partial class 運送事業者List : BasePage
    {
        private enum Columns
        {
            運送事業者_運送事業者ID,
            運送事業者_運送事業者名,
            利用運送事業者_利用,
            利用運送事業者_表示順
        }

        private class 運送事業者Data
        {
            public string 運送事業者_運送事業者ID { get; set; }
            public string 運送事業者_運送事業者名 { get; set; }
            public string 運送事業者_利用運送事業者_表示 { get; set; }
            public string 運送事業者_利用運送事業者_顧客運送事業者名 { get; set; }
            public string 運送事業者_利用運送事業者_表示順 { get; set; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack) {
                //パラメータを取得した時点でのみURIポストを行うため、それ以外のポストバック時は場所を維持する
                MaintainScrollPositionOnPostBack = true;
            }
        }

        protected void dgd運送事業者List_Load(object sender, EventArgs e)
        {
            if (IsPostBack) {
            }
            else Create運送事業者List();
        }

        private void Create運送事業者List()
        {
            運送事業者Logic logic = new 運送事業者Logic(SessionLoginUser);
            //存在チェック　データがList<LVO>の場合、最上位のVOにて存在チェックを行うとパフォーマンス悪すぎ。SQL直でCountを実行するべき。
            int count = logic.Count((運送事業者CVO)null);
            if (count == 0) {
                MessageAjax.SetWarning("データがありません");
                plh運送事業者List.Visible = false;
                return;
            }
            plh運送事業者List.Visible = true;
            lbl運送事業者AllCount.Text = count.ToString();
            List<運送事業者LVO> 運送事業者LVOList = logic.Get運送事業者LVOList((運送事業者CVO)null,
                new SortInfo(
                    //利用運送事業者の表示順, 運送事業者の表示順　両方nullの場合は運送事業者で昇順
                    //nullの場合は実際のクエリで0なので、nullの場合は1（大きい数）を入れている。
                    "CASE WHEN 利用運送事業者.表示順 IS NULL THEN 1 ELSE 0 END ASC, 利用運送事業者.表示順 ASC, 運送事業者.表示順 ASC"),
                null, 0, true,
                (運送事業者DAO joinDAO) =>
                joinDAO.LeftOuterJoin利用運送事業者());
            List<運送事業者Data> 運送事業者DataList = new List<運送事業者Data>();
            for (int i = 0; i < 運送事業者LVOList.Count; i++) {
                運送事業者LVO lvo = 運送事業者LVOList[i];
                運送事業者Data 運送事業者Data = new 運送事業者Data();
                運送事業者Data.運送事業者_運送事業者ID = lvo.運送事業者ID;
                運送事業者Data.運送事業者_運送事業者名 = lvo.運送事業者名;
                // A usage row means the carrier is shown with the customer's own name and order;
                // otherwise it is marked as not shown, and the name and order stay null.
                if (lvo.利用運送事業者.運送事業者ID.HasValue) {
                    運送事業者Data.運送事業者_利用運送事業者_表示 = "表示する";
                    運送事業者Data.運送事業者_利用運送事業者_顧客運送事業者名 = lvo.利用運送事業者.顧客運送事業者名;
                    運送事業者Data.運送事業者_利用運送事業者_表示順 = lvo.利用運送事業者.表示順.ToString();
                }
                else {
                    運送事業者Data.運送事業者_利用運送事業者_表示 = "表示しない";
                }
                運送事業者DataList.Add(運送事業者Data);
            }

            dgd運送事業者List.VirtualItemCount = count;
            dgd運送事業者List.DataSource = 運送事業者DataList;
            dgd運送事業者List.DataBind();
        }

        protected void dgd運送事業者List_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            // An ItemIndex of -1 means a header or footer row, which has no carrier ID.
            if (e.Item.ItemIndex == -1) return;

            // Cleared so the edit page does not start from a VO left in session by an earlier
            // edit.
            運送事業者Modify.Session運送事業者VO = null;

            new PageTransfer("運送事業者Modify.aspx")
                .AddParameter(運送事業者Modify.QueryStringKey_運送事業者ID, (string)e.CommandArgument)
                .Redirect();
        }
    }
}
