/*
 * Lets a user enter product search conditions, turns them into a 商品CVO kept in 商品List.SessionCVO,
 * and redirects to 商品List.aspx. On the first request the category and supplier drop-downs are
 * bound from their logic classes, and then any conditions already in the session are copied back
 * into the fields, so the page shows the last search again. CreateCVO and SetUpData map the same
 * fields in opposite directions, so a field added to one must be added to the other.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Xml.XPath;
using System.Collections.Generic;

using Fenroto.Common.Util;
using Fenroto.Common.Util.Exception;
using Fenroto.Common.Web.Util;
using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Web;

using Fenroto.Logistics.Common.Web;

using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Logic.Base;

namespace Fenroto.Logistics.Customer.Web.Item
{
    /// <summary>
    /// 商品Searchクラス
    /// </summary>
    public partial class 商品Search : BasePage
    {
        /// <summary>
        /// Page_Load
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
            {
                // Scroll position is kept on ordinary postbacks; the search click turns it off
                // again when validation fails.
                MaintainScrollPositionOnPostBack = true;
            }
            else
            {
                // The drop-downs must be bound before SetUpData runs, so that the saved category
                // and supplier IDs can be matched against items that already exist in the lists.
                SetUpPage();

                if (商品List.SessionCVO != null)
                {
                    SetUpData(商品List.SessionCVO);
                }
            }
        }

        /// <summary>
        /// clbtn検索_Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected void clbtn検索_Click(object sender, EventArgs e)
        {
            // On a validation failure the session search state is left untouched, and the user
            // stays on this page with scroll restoring turned off.
            if (!Page.IsValid)
            {
                MessageAjax.SetError("エラーがあります");
                MaintainScrollPositionOnPostBack = false;
                return;
            }

            // Page and sort info are cleared so that the list starts the new search without
            // reusing the paging and ordering saved from an earlier one.
            商品List.SessionCVO = this.CreateCVO();
            商品List.SessionPageInfo = null;
            商品List.SessionSortInfo = null;
            new PageTransfer("商品List.aspx").Redirect();
        }

        /// <summary>
        /// clbtnリセット_Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected void clbtnリセット_Click(object sender, EventArgs e)
        {
            // Only the form fields are cleared here; the conditions in 商品List.SessionCVO stay as
            // they are until the next search replaces them.
            this.txt商品_商品コード.Text = string.Empty;
            this.ddl商品_カテゴリID.SelectedValue = string.Empty;
            this.txt商品_商品名.Text = string.Empty;
            this.txt商品_商品名カナ.Text = string.Empty;
            this.ddl商品_仕入先ID.SelectedValue = string.Empty;
            this.txt商品_型番.Text = string.Empty;
            this.txt商品_JANコード.Text = string.Empty;
            this.chk商品_表示.Checked = false;
        }

        /// <summary>
        /// clbtn登録_Click
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        protected void clbtn登録_Click(object sender, EventArgs e)
        {
            // Session商品VO is cleared so that no product VO from an earlier visit is left in the
            // session when moving to the register page, and the return path points back to this
            // search page.
            商品List.Session商品VO = null;
            商品Register.SessionReturnPath = "商品Search.aspx";
            new PageTransfer("商品Register.aspx").Redirect();
        }

        /// <summary>
        /// SetUpPage
        /// </summary>
        private void SetUpPage()
        {
            SetUpPage_ddl商品_カテゴリID();
            SetUpPage_ddl商品_仕入先ID();
        }

        /// <summary>
        /// SetUpPage_ddl商品_カテゴリID
        /// </summary>
        private void SetUpPage_ddl商品_カテゴリID()
        {
            カテゴリLogic カテゴリロジック = new カテゴリLogic(SessionLoginUser);

            // All categories are fetched, sorted by カテゴリ.表示順 ascending, to fill the category
            // drop-down.
            List<カテゴリLVO> カテゴリLVOList = カテゴリロジック.GetカテゴリLVOList(
                null,
                new SortInfo("カテゴリ.表示順", SortOrderType.Ascending),
                null,
                0,
                true,
                null
            );
            // With no categories the whole placeholder is hidden and the drop-down stays unbound,
            // so reset and SetUpData then work on an empty list.
            if (カテゴリLVOList.Count == 0)
            {
                this.plh商品_カテゴリID.Visible = false;
            }
            else 
            {
                this.ddl商品_カテゴリID.DataTextField = "カテゴリ名";
                this.ddl商品_カテゴリID.DataValueField = "カテゴリID";
                this.ddl商品_カテゴリID.DataSource = カテゴリLVOList;
                this.ddl商品_カテゴリID.DataBind();
                // A blank item with an empty value is put first, so the default selection hands an
                // empty string to TrimToNull for the カテゴリID condition in CreateCVO.
                this.ddl商品_カテゴリID.Items.Insert(0, new ListItem());
            }
        }

        /// <summary>
        /// SetUpPage_ddl商品_仕入先ID
        /// </summary>
        private void SetUpPage_ddl商品_仕入先ID()
        {
            仕入先Logic 仕入ロジック = new 仕入先Logic(SessionLoginUser);

            // Suppliers are sorted by name, unlike categories, which follow their 表示順.
            List<仕入先LVO> 仕入先LVOList = 仕入ロジック.Get仕入先LVOList(
                null,
                new SortInfo("仕入先.仕入先名", SortOrderType.Ascending),
                null,
                0,
                true,
                null
            );
            if (仕入先LVOList.Count == 0)
            {
                this.plh商品_仕入先ID.Visible = false;
            }
            else 
            {
                this.ddl商品_仕入先ID.DataTextField = "仕入先名";
                this.ddl商品_仕入先ID.DataValueField = "仕入先ID";
                this.ddl商品_仕入先ID.DataSource = 仕入先LVOList;
                this.ddl商品_仕入先ID.DataBind();
                // A blank first item is added in the same way as for categories, giving the 仕入先ID
                // condition an empty value by default.
                this.ddl商品_仕入先ID.Items.Insert(0, new ListItem());
            }
        }

        /// <summary>
        /// SetUpData
        /// </summary>
        /// <param name="商品CVO">商品CVO</param>
        private void SetUpData(
            商品CVO 商品CVO
        )
        {
            // The text fields are read from LikeMiddle and the two IDs from Equal, the same parts
            // that CreateCVO writes, so a saved search reappears as it was entered.
            this.txt商品_商品コード.Text = 商品CVO.商品コード.LikeMiddle;
            this.ddl商品_カテゴリID.SelectedValue = 商品CVO.カテゴリID.Equal;
            this.txt商品_商品名.Text = 商品CVO.商品名.LikeMiddle;
            this.txt商品_商品名カナ.Text = 商品CVO.商品名カナ.LikeMiddle;
            this.ddl商品_仕入先ID.SelectedValue = 商品CVO.仕入先ID.Equal;
            this.txt商品_型番.Text = 商品CVO.型番.LikeMiddle;
            this.txt商品_JANコード.Text = 商品CVO.JANコード.LikeMiddle;
            // This reverses CreateCVO: a null 表示 condition checks the box, and any value, for
            // example "1", leaves it unchecked.
            this.chk商品_表示.Checked = (商品CVO.表示.Equal != null ? false : true);
        }

        /// <summary>
        /// CreateCVO
        /// </summary>
        /// <returns>商品CVO</returns>
        private 商品CVO CreateCVO()
        {
            商品CVO CVO = new 商品CVO();

            CVO.商品コード.LikeMiddle = StringUtil.TrimToNull(this.txt商品_商品コード.Text);
            CVO.カテゴリID.Equal = StringUtil.TrimToNull(this.ddl商品_カテゴリID.SelectedValue);
            CVO.商品名.LikeMiddle = StringUtil.TrimToNull(this.txt商品_商品名.Text);
            CVO.商品名カナ.LikeMiddle = StringUtil.TrimToNull(this.txt商品_商品名カナ.Text);
            CVO.仕入先ID.Equal = StringUtil.TrimToNull(this.ddl商品_仕入先ID.SelectedValue);
            CVO.型番.LikeMiddle = StringUtil.TrimToNull(this.txt商品_型番.Text);
            CVO.JANコード.LikeMiddle = StringUtil.TrimToNull(this.txt商品_JANコード.Text);
            // A checked box sets no 表示 condition at all, while an unchecked box makes the search
            // require 表示 to equal "1".
            CVO.表示.Equal = (this.chk商品_表示.Checked ? null : "1");

            return CVO;
        }
    }
}
