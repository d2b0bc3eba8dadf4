/*
 * A search form for 入庫予定 records. On first load it fills the category and 仕入先 dropdowns, and if
 * 入庫予定List.SessionCVO already holds criteria, it writes them back into the controls. The search
 * button builds a 入庫予定CVO from the inputs with CreateCVO and stores it in 入庫予定List.SessionCVO. It
 * then clears that page's stored paging and sorting and redirects to 入庫予定List.aspx. SetUpPage must
 * run before SetUpData, because a dropdown's SelectedValue can only be set once its items are
 * bound. The register button clears the session VO and opens the register page with a return path
 * back to this one.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Fenroto.Common.Data;
using Fenroto.Common.Util;
using Fenroto.Common.Web;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Common.Web;

namespace Fenroto.Logistics.Customer.Web.DueIn
{
    public partial class 入庫予定Search : BasePage
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
            {
                // Scroll position is kept on every postback; clbtn検索_Click turns this off when
                // validation fails so the page jumps back to the top.
                MaintainScrollPositionOnPostBack = true;    //検索に進んで戻ってきた時スクロールしない
            }
            else
            {
                SetUpPage();

                // The stored criteria exist only after an earlier search, so returning from the
                // list page shows the same conditions again.
                if (入庫予定List.SessionCVO != null)
                {
                    SetUpData(入庫予定List.SessionCVO);
                }
            }
        }


        #region クリック系
        //---------------------------------------------------------------------
        // 検索ボタンをクリックした時
        //---------------------------------------------------------------------
        protected void clbtn検索_Click(object sender, EventArgs e)
        {
            // Page.IsValid reflects the page's validators; on failure the criteria are not stored
            // and the user stays on this form.
            if (!this.Page.IsValid)
            {
                MessageAjax.SetError("エラーがあります");
                MaintainScrollPositionOnPostBack = false;       //画面の先頭にスクロールを戻す  
                return;
            }

            入庫予定List.SessionCVO = (入庫予定CVO)CreateCVO();
            // Paging and sort state from the previous search are dropped together with the new
            // criteria, so the list does not reuse the old page and order.
            入庫予定List.SessionPageInfo = null;
            入庫予定List.SessionSortInfo = null;

            PageTransfer page入庫予定List = new PageTransfer("入庫予定List.aspx");
            page入庫予定List.Redirect();
        }
        //---------------------------------------------------------------------
        // リセットボタンをクリックした時
        //---------------------------------------------------------------------
        protected void clbtnリセット_Click(object sender, EventArgs e)
        {
            // Index 0 is the blank item inserted by SetUpPage. Reset only clears the controls; the
            // criteria held in session are left as they are.
            ddl入庫予定_入庫予定明細_商品_カテゴリID.SelectedIndex = 0;
            txt入庫予定_入庫予定コード.Text = string.Empty;
            // An empty value selects the blank first item that SetUpPage inserts.
            ddl入庫予定_仕入先ID.SelectedValue = string.Empty;
            mdx入庫予定_予定日From.Value = null;
            mdx入庫予定_予定日To.Value = null;
            cddl入庫予定_ステータス.Clear();
            txt入庫予定_入庫予定明細_商品_商品コード.Text = string.Empty;
            txt入庫予定_入庫予定明細_商品_商品名.Text = string.Empty;
            txt入庫予定_入庫予定明細_商品_JANコード.Text = string.Empty;
        }
        //---------------------------------------------------------------------
        // 登録ボタンをクリックした時
        //---------------------------------------------------------------------
        protected void clbtn登録_Click(object sender, EventArgs e)
        {
            //入庫予定VOをクリアして、登録画面に飛ばす
            入庫予定List.Session入庫予定VO = null;
            // The register page is told to come back to this search form.
            入庫予定Register.SessionReturnPath = "入庫予定Search.aspx";

            PageTransfer page入庫予定Register = new PageTransfer("入庫予定Register.aspx");
            page入庫予定Register.Redirect();
        }
        #endregion


        #region ページセットアップ(DropDownListなど)系
        //---------------------------------------------------------------------
        // ページにあるドロップダウンリストの設定をする
        //---------------------------------------------------------------------
        private void SetUpPage()
        {
            // Both lists are bound only on first load; on later postbacks the items come back from
            // view state.
            SetUpPage_ddl入庫予定_入庫予定明細_商品_カテゴリID();
            SetUpPage_ddl入庫予定_仕入先ID();
        }
        //---------------------------------------
        //ddl入庫予定_商品カテゴリの設定
        //---------------------------------------
        private void SetUpPage_ddl入庫予定_入庫予定明細_商品_カテゴリID()
        {
            カテゴリLogic カテゴリLogic = new カテゴリLogic(SessionLoginUser);
            List<カテゴリLVO> カテゴリLVOList = カテゴリLogic.GetカテゴリLVOList(
                null,
                new SortInfo("カテゴリ.表示順", SortOrderType.Asc)
            );

            // With no categories, the whole placeholder is hidden instead of showing an empty
            // dropdown.
            if (カテゴリLVOList.Count == 0)
            {
                //論理削除直後の時
                plh入庫予定_入庫予定明細_商品_カテゴリID.Visible = false;
            }
            else
            {
                ddl入庫予定_入庫予定明細_商品_カテゴリID.DataTextField = "カテゴリ名";
                ddl入庫予定_入庫予定明細_商品_カテゴリID.DataValueField = "カテゴリID";
                ddl入庫予定_入庫予定明細_商品_カテゴリID.DataSource = カテゴリLVOList;
                ddl入庫予定_入庫予定明細_商品_カテゴリID.DataBind();
                // The blank item at index 0 lets the user leave the category unselected; its empty
                // value goes through StringUtil.TrimToNull in CreateCVO.
                ddl入庫予定_入庫予定明細_商品_カテゴリID.Items.Insert(0, new ListItem());
            }
        }
        //---------------------------------------
        //ddl入庫予定_仕入先IDの設定
        //---------------------------------------
        private void SetUpPage_ddl入庫予定_仕入先ID()
        {
            仕入先Logic 仕入Logic = new 仕入先Logic(SessionLoginUser);
            // Suppliers are sorted by name, whereas categories use their 表示順 column.
            List<仕入先LVO> 仕入先LVOList = 仕入Logic.Get仕入先LVOList(
                null,
                new SortInfo("仕入先.仕入先名", SortOrderType.Asc)
            );

            if (仕入先LVOList.Count == 0)
            {
                //論理削除直後の時
                plh入庫予定_仕入先ID.Visible = false;
            }
            else
            {
                ddl入庫予定_仕入先ID.DataTextField = "仕入先名";
                ddl入庫予定_仕入先ID.DataValueField = "仕入先ID";
                ddl入庫予定_仕入先ID.DataSource = 仕入先LVOList;
                ddl入庫予定_仕入先ID.DataBind();
                ddl入庫予定_仕入先ID.Items.Insert(0, new ListItem());
            }
        }
        #endregion

        #region データセットアップ(値取り戻し)系
        //---------------------------------------------------------------------
        // 入庫予定CVOの中身をページにセットする
        //---------------------------------------------------------------------
        private void SetUpData(入庫予定CVO 入庫予定CVO)
        {
            // Each control reads the same CVO property that CreateCVO writes: dropdowns use Equal,
            // text boxes LikeMiddle, and dates GreaterEqual/LessEqual. A stored CVO therefore
            // refills the form exactly.
            ddl入庫予定_入庫予定明細_商品_カテゴリID.SelectedValue = 入庫予定CVO.入庫予定明細.商品.カテゴリID.Equal;

            txt入庫予定_入庫予定コード.Text = 入庫予定CVO.入庫予定コード.LikeMiddle;
            ddl入庫予定_仕入先ID.SelectedValue = 入庫予定CVO.仕入先ID.Equal;
            mdx入庫予定_予定日From.Value = 入庫予定CVO.予定日.GreaterEqual;
            mdx入庫予定_予定日To.Value = 入庫予定CVO.予定日.LessEqual;
            cddl入庫予定_ステータス.SelectedValue = 入庫予定CVO.ステータス.Equal;
            txt入庫予定_入庫予定明細_商品_商品コード.Text = 入庫予定CVO.入庫予定明細.商品.商品コード.LikeMiddle;
            txt入庫予定_入庫予定明細_商品_商品名.Text = 入庫予定CVO.入庫予定明細.商品.商品名.LikeMiddle;
            txt入庫予定_入庫予定明細_商品_JANコード.Text = 入庫予定CVO.入庫予定明細.商品.JANコード.LikeMiddle;

        }
        #endregion

        #region CVO系
        //---------------------------------------------------------------------
        // ページに入力されている情報からCVOを作成する
        //---------------------------------------------------------------------
        private 入庫予定CVO CreateCVO()
        {
            // Text and dropdown values pass through StringUtil.TrimToNull; the date values are
            // copied unchanged.
            入庫予定CVO 入庫予定CVO = new 入庫予定CVO();

            入庫予定CVO.入庫予定明細.商品.カテゴリID.Equal = StringUtil.TrimToNull(ddl入庫予定_入庫予定明細_商品_カテゴリID.SelectedValue);
            入庫予定CVO.入庫予定コード.LikeMiddle = StringUtil.TrimToNull(txt入庫予定_入庫予定コード.Text);
            入庫予定CVO.仕入先ID.Equal = StringUtil.TrimToNull(ddl入庫予定_仕入先ID.SelectedValue);
            // The From date fills GreaterEqual and the To date fills LessEqual, matching how
            // SetUpData reads them back.
            入庫予定CVO.予定日.GreaterEqual = mdx入庫予定_予定日From.Value;
            入庫予定CVO.予定日.LessEqual = mdx入庫予定_予定日To.Value;
            入庫予定CVO.ステータス.Equal = StringUtil.TrimToNull(cddl入庫予定_ステータス.SelectedValue);
            入庫予定CVO.入庫予定明細.商品.商品コード.LikeMiddle = StringUtil.TrimToNull(txt入庫予定_入庫予定明細_商品_商品コード.Text);
            入庫予定CVO.入庫予定明細.商品.商品名.LikeMiddle = StringUtil.TrimToNull(txt入庫予定_入庫予定明細_商品_商品名.Text);
            入庫予定CVO.入庫予定明細.商品.JANコード.LikeMiddle = StringUtil.TrimToNull(txt入庫予定_入庫予定明細_商品_JANコード.Text);

            return 入庫予定CVO;
        }
        #endregion
    }
}
