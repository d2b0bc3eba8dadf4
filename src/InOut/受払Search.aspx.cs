/*
 * Builds the search form for 受払 records and passes its criteria to 受払List.aspx through session
 * state. On the first request the category dropdown is bound, and any earlier search held in
 * 受払List.SessionCVO is written back into the controls. A valid search turns the controls into a
 * 受払CVO, stores it in that slot, clears the list's stored paging and sort info, and redirects.
 * Reset clears only the controls and leaves the session as it was.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Fenroto.Common.Data;
using Fenroto.Common.Util;
using Fenroto.Common.Web.UI.Code;
using Fenroto.Common.Web.UI.Date;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Customer.Common.Orm.Base;
using Fenroto.Logistics.Common.Web;

namespace Fenroto.Logistics.Customer.Web.InOut
{
	public class 受払Search : BasePage
	{
		protected DropDownList ddl商品_カテゴリID;
		protected CodeDropDownList cddl受払_受払区分;
		protected MaskedDateBox mdx受払_受払日From;
		protected MaskedDateBox mdx受払_受払日To;
		protected TextBox txt受払_商品_商品コード;
		protected TextBox txt受払_商品_型番;
		protected TextBox txt受払_商品_商品名;
		protected TextBox txt受払_商品_JANコード;
		protected CodeDropDownList cddl受払_状態;
		protected CoolButton clbtn検索;
		protected CoolButton clbtnリセット;

		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Postbacks return early so the category list is not rebound and restored criteria do
			// not overwrite what the user has entered.
			if (IsPostBack)
			{
				MaintainScrollPositionOnPostBack = true;
				return;
			}
			else
			{
				SetUpPage();

				if (受払List.SessionCVO != null)
				{
					/*** 前回の検索条件を復元 ***/
					SetUpData(受払List.SessionCVO);
				}
			}
		}

		protected void clbtn検索_Click(object sender, EventArgs e)
		{
			// Only a valid page replaces the session criteria; with errors, the previous CVO,
			// paging and sort info stay as they were and the form shows a message.
			if (Page.IsValid == false)
			{
				MessageAjax.SetError("エラーがあります");
				MaintainScrollPositionOnPostBack = false;
			}
			else
			{
				/*** CVOを作って、セッションへ保存 ***/
				受払List.SessionCVO = CreateCVO();

				/*** ページング情報は、クリアする ***/
				受払List.SessionPageInfo = null;

				/*** ソート情報は、クリアする ***/
				受払List.SessionSortInfo = null;

				/*** 一覧画面へGO ***/
				new PageTransfer("受払List.aspx").Redirect();
			}
		}

		/// <summary>リセット</summary>
		protected void clbtnリセット_Click(object sender, System.EventArgs e)
		{
			// Index 0 is the blank item inserted in SetUpPage, so this selects no category.
			ddl商品_カテゴリID.SelectedIndex = 0;
			cddl受払_受払区分.Clear();
			mdx受払_受払日From.Value = null;
			mdx受払_受払日To.Value = null;

			txt受払_商品_商品コード.Text = string.Empty;
			txt受払_商品_商品名.Text = string.Empty;
			txt受払_商品_JANコード.Text = string.Empty;
			cddl受払_状態.Clear();
			txt受払_商品_型番.Text = string.Empty;
		}

		/// <summary>ページの初期化（最初だけ）</summary>
		private void SetUpPage()
		{
			/*** ドロップダウン　データバインド ***/
			var logic = new カテゴリLogic(SessionLoginUser, null);
			var caList = logic.GetカテゴリLVOList(null, null, null, 0, true, null);
			ddl商品_カテゴリID.DataTextField = "カテゴリ名";
			ddl商品_カテゴリID.DataValueField = "カテゴリID";
			ddl商品_カテゴリID.DataSource = caList;
			ddl商品_カテゴリID.DataBind();
			// Inserted after DataBind, which replaces the list's items; CreateCVO reads this
			// item's empty value when no category is chosen.
			ddl商品_カテゴリID.Items.Insert(0, new ListItem());
		}

		/// <summary>セットアップデータ</summary>
		private void SetUpData(受払CVO cvo)
		{
			// Mirrors CreateCVO condition by condition, so a field added to one must be added to
			// the other for restored searches to match.
			ddl商品_カテゴリID.SelectedValue = cvo.商品.カテゴリID.Equal;
			cddl受払_受払区分.SelectedValue = cvo.受払区分.Equal;
			mdx受払_受払日From.Value = cvo.受払日.GreaterEqual;
			mdx受払_受払日To.Value = cvo.受払日.LessEqual;
			txt受払_商品_商品コード.Text = cvo.商品.商品コード.LikeMiddle;
			txt受払_商品_商品名.Text = cvo.商品.商品名.LikeMiddle;
			txt受払_商品_JANコード.Text = cvo.商品.JANコード.LikeMiddle;
			cddl受払_状態.SelectedValue = cvo.状態.Equal;
			txt受払_商品_型番.Text = cvo.商品.型番.LikeMiddle;
		}

		/// <summary>CVOの生成</summary>
		private 受払CVO CreateCVO()
		{
			var cvo = new 受払CVO();
			// Dropdown codes go into Equal conditions and typed texts into LikeMiddle conditions;
			// the date range goes unchanged into GreaterEqual and LessEqual.
			cvo.商品.カテゴリID.Equal = StringUtil.TrimToNull(ddl商品_カテゴリID.SelectedValue);
			cvo.受払区分.Equal = StringUtil.TrimToNull(cddl受払_受払区分.SelectedValue);
			cvo.受払日.GreaterEqual = mdx受払_受払日From.Value;
			cvo.受払日.LessEqual = mdx受払_受払日To.Value;
			cvo.商品.商品コード.LikeMiddle = StringUtil.TrimToNull(txt受払_商品_商品コード.Text);
			cvo.商品.商品名.LikeMiddle = StringUtil.TrimToNull(txt受払_商品_商品名.Text);
			cvo.商品.JANコード.LikeMiddle = StringUtil.TrimToNull(txt受払_商品_JANコード.Text);
			cvo.状態.Equal = StringUtil.TrimToNull(cddl受払_状態.SelectedValue);
			cvo.商品.型番.LikeMiddle = StringUtil.TrimToNull(txt受払_商品_型番.Text);
			return cvo;
		}
	}
}
