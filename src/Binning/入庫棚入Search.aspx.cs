/*
 * Search form for 棚入日別状態別入庫集計CVO criteria. On first load it fills the category list and, when
 * criteria are already stored in 入庫棚入List.SessionCVO, restores them into the controls. Searching
 * validates the page and builds a new criteria object through CreateCVO. It stores that object in
 * session, clears the stored paging and sort info, and redirects to 入庫棚入List.aspx. SetUpData and
 * CreateCVO map the same fields in opposite directions, so a field added to one must be added to
 * the other.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.Configuration;
using Fenroto.Common.Util;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Customer.Common.Orm.Base;
using Fenroto.Common.Data;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Logic.Base;
using Fenroto.Logistics.Common;
using Fenroto.Logistics.Customer.Common;

namespace Fenroto.Logistics.Customer.Web.Binning
{
    /// <summary>
    /// 入庫棚入検索画面クラス 
    /// </summary>
    public partial class 入庫棚入Search : BasePage
    {
        #region イベント
        /// <summary>
        /// ページ初期化処理
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントハンドラ</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // On postback the controls keep their items and values through view state. Returning
            // here skips rebinding the category list and restoring the session criteria, which
            // would overwrite what the user just entered.
            if (this.IsPostBack)
            {
                //ポスト・バック後はスクロールバーを現在の位置で維持する
                this.MaintainScrollPositionOnPostBack = true;
                return;
            }

            //画面コンポーネントのセットアップ
            SetUpPage();

            // SetUpPage must run first, because the category items have to exist before SetUpData
            // sets the dropdown's SelectedValue to a stored category ID.
            if (入庫棚入List.SessionCVO != null)
            {
                //データクラスから画面アイテムへのセットアップ
                SetUpData(入庫棚入List.SessionCVO);
            }
        }
        #endregion

        #region 画面コンポーネントのイベント


        /// <summary>
        /// 検索イベント
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントハンドラ</param>
        protected void clbtn検索_Click(object sender, EventArgs e)
        {
            if (!this.Page.IsValid)
            {
                //検証エラー
                MessageAjax.SetError("エラーがあります");
                // The failed postback is not restored to its earlier scroll position, unlike the
                // setting Page_Load makes for other postbacks.
                this.MaintainScrollPositionOnPostBack = false;
                return;
            }

            // The new criteria replace the stored ones, and the paging and sort info saved with an
            // earlier search is set to null.
            入庫棚入List.SessionCVO = CreateCVO();
            入庫棚入List.SessionPageInfo = null;
            入庫棚入List.SessionSortInfo = null;

            new PageTransfer("入庫棚入List.aspx").Redirect();
        }
        /// <summary>
        /// リセットイベント
        /// </summary>
        /// <param name="sender">イベント送信者</param>
        /// <param name="e">イベントハンドラ</param>
        protected void clbtnリセット_Click(object sender, EventArgs e)
        {
           // Only the controls are cleared; 入庫棚入List.SessionCVO is untouched, so the old criteria
           // come back on the next first load unless a new search replaces them.
           mdx棚入日別状態別入庫集計_棚入日From.Value = null;
            mdx棚入日別状態別入庫集計_棚入日To.Value = null;       
        　　txt棚入日別状態別入庫集計_商品_商品コード.Text = string.Empty;
           txt棚入日別状態別入庫集計_商品_商品名.Text = string.Empty;
            txt棚入日別状態別入庫集計_商品_型番.Text = string.Empty; 
　　　　　　txt棚入日別状態別入庫集計_商品_JANコード.Text = string.Empty;  
            cdl棚入日別状態別入庫集計_入庫_イレギュラー区分.Clear();
            ddl棚入日別状態別入庫集計_商品_カテゴリID.ClearSelection();
            cdl棚入日別状態別入庫集計_状態.Clear();
          
            
        }
        #endregion

        #region ユーザ定義メソッド

        /// <summary>
        /// 画面コンポーネントのセットアップ
        /// </summary>
        private void SetUpPage()
        {
          
            // All categories are fetched with null criteria, sort and join. The empty ListItem
            // inserted at index 0 after DataBind is the blank choice, and its empty value is what
            // CreateCVO passes to TrimToNull for the category filter.
            List<カテゴリLVO> valカテゴリLVOList = new カテゴリLogic(BasePage.SessionLoginUser, (DBUtil)null).GetカテゴリLVOList((カテゴリCVO)null, (SortInfo)null, null, 0, true, (BaseカテゴリLogic.Join)null);
            this.ddl棚入日別状態別入庫集計_商品_カテゴリID.DataTextField = "カテゴリ名";
            this.ddl棚入日別状態別入庫集計_商品_カテゴリID.DataValueField = "カテゴリID";
            this.ddl棚入日別状態別入庫集計_商品_カテゴリID.DataSource = valカテゴリLVOList;
            this.ddl棚入日別状態別入庫集計_商品_カテゴリID.DataBind();
            this.ddl棚入日別状態別入庫集計_商品_カテゴリID.Items.Insert(0, new ListItem());
              
        }

        /// <summary>
        /// データをセットアップ
        /// </summary>
        /// <param name="棚入日別状態別入庫集計CVO">棚入日別状態別入庫集計CVO</param>
        private void SetUpData(棚入日別状態別入庫集計CVO 棚入日別状態別入庫集計CVO)
        {        
                   
            // Each control gets back the field CreateCVO filled from it: the From and To dates are
            // the GreaterEqual and LessEqual bounds of 棚入日, the text boxes the LikeMiddle values,
            // and the dropdowns the Equal values.
            this.ddl棚入日別状態別入庫集計_商品_カテゴリID.SelectedValue = 棚入日別状態別入庫集計CVO.商品.カテゴリID.Equal;         
          
            this.mdx棚入日別状態別入庫集計_棚入日From.Value = 棚入日別状態別入庫集計CVO.棚入日.GreaterEqual;
            this.mdx棚入日別状態別入庫集計_棚入日To.Value = 棚入日別状態別入庫集計CVO.棚入日.LessEqual;

            this.cdl棚入日別状態別入庫集計_入庫_イレギュラー区分.SelectedValue = 棚入日別状態別入庫集計CVO.入庫.イレギュラー区分.Equal;

            this.txt棚入日別状態別入庫集計_商品_商品コード.Text = 棚入日別状態別入庫集計CVO.商品.商品コード.LikeMiddle;
            this.txt棚入日別状態別入庫集計_商品_商品名.Text = 棚入日別状態別入庫集計CVO.商品.商品名.LikeMiddle;
            this.txt棚入日別状態別入庫集計_商品_型番.Text = 棚入日別状態別入庫集計CVO.商品.型番.LikeMiddle;
            this.txt棚入日別状態別入庫集計_商品_JANコード.Text = 棚入日別状態別入庫集計CVO.商品.JANコード.LikeMiddle;

            this.cdl棚入日別状態別入庫集計_状態.SelectedValue = 棚入日別状態別入庫集計CVO.状態.Equal;       
        }
        /// <summary>
        /// Builds a fresh criteria object from the current control values, passing each text and
        /// selection through TrimToNull. For example, the blank first category item sends its empty
        /// value through TrimToNull into 商品.カテゴリID.Equal.
        /// </summary>
        private 棚入日別状態別入庫集計CVO CreateCVO()
        {
            棚入日別状態別入庫集計CVO val棚入日別状態別入庫集計CVO = new 棚入日別状態別入庫集計CVO();

            val棚入日別状態別入庫集計CVO.商品.カテゴリID.Equal = StringUtil.TrimToNull(this.ddl棚入日別状態別入庫集計_商品_カテゴリID.SelectedValue);
          
            val棚入日別状態別入庫集計CVO.棚入日.GreaterEqual = this.mdx棚入日別状態別入庫集計_棚入日From.Value;
            val棚入日別状態別入庫集計CVO.棚入日.LessEqual = this.mdx棚入日別状態別入庫集計_棚入日To.Value;

            val棚入日別状態別入庫集計CVO.入庫.イレギュラー区分.Equal = StringUtil.TrimToNull(this.cdl棚入日別状態別入庫集計_入庫_イレギュラー区分.SelectedValue);

            val棚入日別状態別入庫集計CVO.商品.商品コード.LikeMiddle = StringUtil.TrimToNull(this.txt棚入日別状態別入庫集計_商品_商品コード.Text);
            val棚入日別状態別入庫集計CVO.商品.商品名.LikeMiddle = StringUtil.TrimToNull(this.txt棚入日別状態別入庫集計_商品_商品名.Text);
            val棚入日別状態別入庫集計CVO.商品.型番.LikeMiddle = StringUtil.TrimToNull(this.txt棚入日別状態別入庫集計_商品_型番.Text);
            val棚入日別状態別入庫集計CVO.商品.JANコード.LikeMiddle = StringUtil.TrimToNull(this.txt棚入日別状態別入庫集計_商品_JANコード.Text);
       
            val棚入日別状態別入庫集計CVO.状態.Equal = StringUtil.TrimToNull(this.cdl棚入日別状態別入庫集計_状態.SelectedValue);

          
              return val棚入日別状態別入庫集計CVO;
        }
        #endregion
    }
}
