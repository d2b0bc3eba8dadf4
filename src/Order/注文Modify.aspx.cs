/*
 * Edits an existing order through an ASP.NET Web Forms page. On the first request it loads the
 * order, requester, delivery address, amounts and detail lines for Session注文ID into the session VO
 * held by 注文List, then fills the controls from that VO. Later postbacks copy control values back
 * into the same VO, both before saving and before redirecting to the detail register or modify
 * pages, so unsaved edits survive that round trip. The carrier, slip-type and time-slot drop-downs
 * cascade through their change handlers, and the order status decides which action buttons appear.
 * Every finishing action clears the session VO and redirects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Data.Generator.Value;
using Fenroto.Common.Util.Exception;
using Fenroto.Common.Web.UI.Code;
using Fenroto.Common.Web.UI.Date;
using Fenroto.Common.Web.UI.TextBox;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Constant;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Customer.Common.Orm.Base;
using Fenroto.Logistics.Customer.Web.Common.Controls;
using Fenroto.Logistics.Customer.Common.Logic.Base;
using Fenroto.Common.Data.Generator.CondValue;

namespace Fenroto.Logistics.Customer.Web.Order
{
	/// <summary>
	/// Order edit page. Its working state is the 注文VO in 注文List.Session注文VO rather than view state
	/// alone, so that VO must exist whenever a handler calls CreateVO or Create注文明細List.
	/// </summary>
	public class 注文Modify : BasePage
	{
		protected global::System.Web.UI.WebControls.TextBox txt注文_注文コード;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq注文_注文コード;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq注文_注文コード;
		protected global::System.Web.UI.WebControls.TextBox txt注文依頼主_依頼者名;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq注文依頼主_依頼者名;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq注文依頼主_依頼者名;
		/// <summary>
		/// Postal code entry split into two parts, read and written as 郵便番号1 and 郵便番号2.
		/// </summary>
		protected global::Fenroto.Logistics.Customer.Web.Common.Controls.SubControls.PostCodeAjax pst注文依頼主_郵便番号;
		protected global::Fenroto.Common.Web.UI.Code.CodeDropDownList cdl注文依頼主_都道府県;
		protected global::System.Web.UI.WebControls.TextBox txt注文依頼主_住所1;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq注文依頼主_住所1;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq注文依頼主_住所1;
		protected global::System.Web.UI.WebControls.TextBox txt注文依頼主_住所2;
		protected global::System.Web.UI.WebControls.TextBox txt注文依頼主_住所3;
		protected global::System.Web.UI.WebControls.TextBox txt注文依頼主_電話番号;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq注文依頼主_電話番号;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq注文依頼主_電話番号;
		protected global::System.Web.UI.WebControls.TextBox txt注文依頼主_FAX番号;
		protected global::System.Web.UI.WebControls.TextBox txt注文依頼主_メールアドレス;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn依頼主コピー;
		protected global::System.Web.UI.WebControls.PlaceHolder plh注文荷届先_得意先;
		/// <summary>
		/// Customer picker whose change event overwrites the delivery address fields with that
		/// customer's data.
		/// </summary>
		protected global::Fenroto.Logistics.Customer.Web.Common.Controls.SubControls.ClientSelect client注文荷届先_得意先ID;
		protected global::System.Web.UI.WebControls.TextBox txt注文荷届先_荷届先名;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq注文荷届先_荷届先名;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq注文荷届先_荷届先名;
		protected global::Fenroto.Logistics.Customer.Web.Common.Controls.SubControls.PostCodeAjax pst注文荷届先_郵便番号;
		protected global::Fenroto.Common.Web.UI.Code.CodeDropDownList cdl注文荷届先_都道府県;
		protected global::System.Web.UI.WebControls.TextBox txt注文荷届先_住所1;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq注文荷届先_住所1;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq注文荷届先_住所1;
		protected global::System.Web.UI.WebControls.TextBox txt注文荷届先_住所2;
		protected global::System.Web.UI.WebControls.TextBox txt注文荷届先_住所3;
		protected global::System.Web.UI.WebControls.TextBox txt注文荷届先_電話番号;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq注文荷届先_電話番号;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq注文荷届先_電話番号;
		protected global::System.Web.UI.WebControls.TextBox txt注文荷届先_FAX番号;
		protected global::System.Web.UI.WebControls.TextBox txt注文荷届先_メールアドレス;
		protected global::Fenroto.Common.Web.UI.Code.CodeDropDownList cdl注文_注文区分;
		protected global::Fenroto.Common.Web.UI.Code.CodeDropDownList cdl注文_支払方法;
		protected global::Fenroto.Common.Web.UI.Code.CodeRadioButtonList crl注文_ギフト区分;
		protected global::System.Web.UI.WebControls.DropDownList ddl注文_運送事業者ID;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq注文_運送事業者ID;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq注文_運送事業者ID;
		protected global::System.Web.UI.WebControls.DropDownList ddl注文_伝票種別ID;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq注文_伝票種別ID;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq注文_伝票種別ID;
		/// <summary>
		/// Delivery date entry, kept disabled unless the chosen slip type allows a delivery slot.
		/// </summary>
		protected global::Fenroto.Common.Web.UI.Date.MaskedDateBox mdx注文_配達指定日;
		protected global::System.Web.UI.WebControls.Label lbl配達指定日指定不可;
		protected global::System.Web.UI.WebControls.DropDownList ddl注文_配達指定時間帯ID;
		protected global::System.Web.UI.WebControls.TextBox txt注文_伝票品名;
		protected global::System.Web.UI.WebControls.TextBox txt注文_伝票備考;
		protected global::Fenroto.Common.Web.UI.TextBox.MultiLineTextBox txa注文_備考;
		protected global::System.Web.UI.WebControls.PlaceHolder plh注文明細List;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn注文明細登録;
		protected global::System.Web.UI.WebControls.Label lbl注文明細AllCount;
		protected global::System.Web.UI.WebControls.Label lbl注文明細CountUnit;
		protected global::System.Web.UI.WebControls.DataGrid dgd注文明細List;
		/// <summary>
		/// Fails when the order has no detail lines; see vcst注文明細List_ServerValidate.
		/// </summary>
		protected global::System.Web.UI.WebControls.CustomValidator vcst注文明細List;
		protected global::System.Web.UI.WebControls.TextBox txt注文金額_明細合計;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq注文金額_明細合計;
		protected global::System.Web.UI.WebControls.CompareValidator vcmp注文金額_明細合計;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq注文金額_明細合計;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vccmp注文金額_明細合計;
		protected global::System.Web.UI.WebControls.TextBox txt注文金額_送料;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq注文金額_送料;
		protected global::System.Web.UI.WebControls.CompareValidator vcmp注文金額_送料;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq注文金額_送料;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vccmp注文金額_送料;
		protected global::System.Web.UI.WebControls.TextBox txt注文金額_手数料;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq注文金額_手数料;
		protected global::System.Web.UI.WebControls.CompareValidator vcmp注文金額_手数料;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq注文金額_手数料;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vccmp注文金額_手数料;
		protected global::System.Web.UI.WebControls.TextBox txt注文金額_調整;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq注文金額_調整;
		protected global::System.Web.UI.WebControls.CompareValidator vcmp注文金額_調整;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq注文金額_調整;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vccmp注文金額_調整;
		protected global::System.Web.UI.WebControls.TextBox txt注文金額_消費税;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq注文金額_消費税;
		protected global::System.Web.UI.WebControls.CompareValidator vcmp注文金額_消費税;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq注文金額_消費税;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vccmp注文金額_消費税;
		protected global::System.Web.UI.WebControls.TextBox txt注文金額_合計;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq注文金額_合計;
		protected global::System.Web.UI.WebControls.CompareValidator vcmp注文金額_合計;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq注文金額_合計;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vccmp注文金額_合計;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn修正;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnリセット;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnキャンセル;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn出荷保留;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn出荷保留解除;
		protected global::System.Web.UI.WebControls.Label lblメッセージ;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn戻る;

		/// <summary>
		/// The order is loaded from the database only when no session VO exists. When the user
		/// comes back from a detail page, the existing VO is reused, so header edits and detail
		/// changes made there are kept. The controls are repopulated from the VO on every
		/// non-postback request.
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
		{
			if (IsPostBack)
			{
				// Postbacks restore the scroll position; clbtn修正_Click turns this off for a
				// response that fails validation.
				MaintainScrollPositionOnPostBack = true;
			}
			else
			{
				if (注文List.Session注文VO == null)
				{
					注文List.Session注文VO = new 注文Logic(SessionLoginUser).Get注文LVO(Session注文ID, true);
					if (注文List.Session注文VO.ステータス == (StringValue)"検品済")
						clbtnキャンセル.Visible = false;
					注文List.Session注文VO.注文依頼主 = new 注文依頼主Logic(SessionLoginUser).Get注文依頼主LVO(Session注文ID, true);
					注文List.Session注文VO.注文荷届先 = new 注文荷届先Logic(SessionLoginUser).Get注文荷届先LVO(Session注文ID, true);
					注文List.Session注文VO.注文金額 = new 注文金額Logic(SessionLoginUser).Get注文金額LVO(Session注文ID, true);
					// Detail lines are sorted by detail code and then by ID, ascending. The
					// delegate adds joins so that each line carries its 商品 fields and ステータスName,
					// which Create注文明細List reads.
					注文List.Session注文VO.注文明細List = new 注文明細Logic(SessionLoginUser).Get注文明細LVOListBy注文ID(Session注文ID, new SortInfo("注文明細.注文明細コード,注文明細.注文明細ID", SortOrderType.Asc), true, delegate(注文明細DAO 注文明細DAO)
						{
							注文明細DAO.Join商品(false, null);
							注文明細DAO.JoinName();
						}).ToList();
					// The grid's own Load handler also binds on every non-postback request, which
					// covers a VO that was already in session.
					Create注文明細List();
				}
				SetUpPage();
				SetUpData(注文List.Session注文VO);
			}
		}
		/// <summary>
		/// Copies the requester's name, address and contact fields into the delivery address
		/// fields; the delivery customer selection is left as it is.
		/// </summary>
		protected void clbtn依頼主コピー_Click(object sender, EventArgs e)
		{
			txt注文荷届先_荷届先名.Text = txt注文依頼主_依頼者名.Text;
			pst注文荷届先_郵便番号.郵便番号1 = pst注文依頼主_郵便番号.郵便番号1;
			pst注文荷届先_郵便番号.郵便番号2 = pst注文依頼主_郵便番号.郵便番号2;
			cdl注文荷届先_都道府県.SelectedValue = cdl注文依頼主_都道府県.SelectedValue;
			txt注文荷届先_住所1.Text = txt注文依頼主_住所1.Text;
			txt注文荷届先_住所2.Text = txt注文依頼主_住所2.Text;
			txt注文荷届先_住所3.Text = txt注文依頼主_住所3.Text;
			txt注文荷届先_電話番号.Text = txt注文依頼主_電話番号.Text;
			txt注文荷届先_FAX番号.Text = txt注文依頼主_FAX番号.Text;
			txt注文荷届先_メールアドレス.Text = txt注文依頼主_メールアドレス.Text;
		}
		/// <summary>
		/// Saves the current form into the session VO before leaving, so the detail register page
		/// can add to the same VO and nothing typed here is lost when it sends the user back to the
		/// path given.
		/// </summary>
		protected void clbtn注文明細登録_Click(object sender, EventArgs e)
		{
			CreateVO();
			注文明細Register.SessionReturnPath = "注文Modify.aspx";
			new PageTransfer("注文明細Register.aspx").Redirect();
		}
		/// <summary>
		/// The business call gets the VO with all form values applied. On a UserException the
		/// message is shown and the session VO is kept, so the user stays on the page with their
		/// edits.
		/// </summary>
		protected void clbtn修正_Click(object sender, EventArgs e)
		{
			if (!Page.IsValid)
			{
				MessageAjax.SetError("エラーがあります");
				MaintainScrollPositionOnPostBack = false;
				return;
			}

			try
			{
				new 注文Logic(SessionLoginUser).修正(CreateVO(), false);
			}
			catch (UserException ex)
			{
				MessageAjax.SetError(ex.Message);
				return;
			}
			MessageAjax.SetInfo("修正しました。");
			// Clearing the VO makes the next visit to either page reload fresh data from the
			// database.
			注文List.Session注文VO = null;
			new PageTransfer("注文List.aspx").Redirect();
		}
		/// <summary>
		/// Dropping the session VO and redirecting to this page makes Page_Load reload everything
		/// from the database, discarding unsaved header and detail edits.
		/// </summary>
		protected void clbtnリセット_Click(object sender, EventArgs e)
		{
			注文List.Session注文VO = null;
			new PageTransfer("注文Modify.aspx").Redirect();
		}
		/// <summary>
		/// Acts on the stored order ID only; values typed into the form are not saved first.
		/// </summary>
		protected void clbtnキャンセル_Click(object sender, EventArgs e)
		{
			try
			{
				new 注文Logic(SessionLoginUser).キャンセル(Session注文ID);
			}
			catch (UserException ex)
			{
				MessageAjax.SetError(ex.Message);
				return;
			}
			MessageAjax.SetInfo("キャンセルしました。");
			注文List.Session注文VO = null;
			new PageTransfer("注文List.aspx").Redirect();
		}
		/// <summary>
		/// Places the stored order on shipment hold, leaving form edits unsaved; errors keep the
		/// user on the page.
		/// </summary>
		protected void clbtn出荷保留_Click(object sender, EventArgs e)
		{
			try
			{
				new 注文Logic(SessionLoginUser).出荷保留(Session注文ID);
			}
			catch (UserException ex)
			{
				MessageAjax.SetError(ex.Message);
				return;
			}
			MessageAjax.SetInfo("出荷保留にしました。");
			注文List.Session注文VO = null;
			new PageTransfer("注文List.aspx").Redirect();
		}
		/// <summary>
		/// Releases the shipment hold on the stored order; handles errors and success the same way
		/// as the hold button.
		/// </summary>
		protected void clbtn出荷保留解除_Click(object sender, EventArgs e)
		{
			try
			{
				new 注文Logic(SessionLoginUser).出荷保留解除(Session注文ID);
			}
			catch (UserException ex)
			{
				MessageAjax.SetError(ex.Message);
				return;
			}
			MessageAjax.SetInfo("出荷保留を解除しました。");
			注文List.Session注文VO = null;
			new PageTransfer("注文List.aspx").Redirect();
		}
		/// <summary>
		/// Leaves without saving and clears the VO so that later visits reload from the database.
		/// </summary>
		protected void clbtn戻る_Click(object sender, EventArgs e)
		{
			注文List.Session注文VO = null;
			new PageTransfer("注文List.aspx").Redirect();
		}

		/// <summary>
		/// Initial control setup before data is applied. The carrier list is bound in display order
		/// with a blank first item. The slip-type and time-slot lists start disabled with a prompt
		/// item, and the delivery date starts disabled.
		/// </summary>
		private void SetUpPage()
		{
			mdx注文_配達指定日.Enabled = false;

			利用運送事業者Logic 利用運送事業者Logic = new 利用運送事業者Logic(SessionLoginUser);
			var 利用運送事業者LVOList = 利用運送事業者Logic.Get利用運送事業者LVOList(
                                null, new SortInfo("利用運送事業者.表示順", SortOrderType.Asc), null, 0, true);
			ddl注文_運送事業者ID.DataTextField = "顧客運送事業者名";
			ddl注文_運送事業者ID.DataValueField = "運送事業者ID";
			ddl注文_運送事業者ID.DataSource = 利用運送事業者LVOList;
			ddl注文_運送事業者ID.DataBind();
			ddl注文_運送事業者ID.Items.Insert(0, new ListItem());
			ddl注文_伝票種別ID.Items.Insert(0, new ListItem("-- 運送事業者を選択してください --", string.Empty));
			ddl注文_伝票種別ID.Enabled = false;
			ddl注文_配達指定時間帯ID.Items.Insert(0, new ListItem("-- 伝票種別を選択してください --", string.Empty));
			ddl注文_配達指定時間帯ID.Enabled = false;
			得意先Logic 得意先Logic = new 得意先Logic(SessionLoginUser);
			var 得意先LVOList = 得意先Logic.Get得意先LVOList(
                                null, new SortInfo("得意先.得意先名カナ", SortOrderType.Asc), null, 0, true);
			// When the customer query returns zero customers, the customer picker area is hidden.
			if (得意先LVOList.Count == 0)
				plh注文荷届先_得意先.Visible = false;
		}
		private void SetUpData(注文VO 注文VO)
		{
			txt注文_注文コード.Text = 注文VO.注文コード;
			cdl注文_注文区分.SelectedValue = 注文VO.注文区分;
			ddl注文_運送事業者ID.SelectedValue = 注文VO.運送事業者ID;
			ddl注文_運送事業者ID_SelectedIndexChanged(null, new EventArgs());
			ddl注文_伝票種別ID.SelectedValue = 注文VO.伝票種別ID;
			ddl注文_伝票種別ID_SelectedIndexChanged(null, new EventArgs());
			// The date is assigned after the slip-type handler has run, because that handler sets
			// the date to null when no slip type is selected.
			mdx注文_配達指定日.Value = 注文VO.配達指定日;
			ddl注文_配達指定時間帯ID.SelectedValue = 注文VO.配達指定時間帯ID;
			txt注文_伝票品名.Text = 注文VO.伝票品名;
			txt注文_伝票備考.Text = 注文VO.伝票備考;
			cdl注文_支払方法.SelectedValue = 注文VO.支払方法;
			crl注文_ギフト区分.SelectedValue = 注文VO.ギフト区分;
			txa注文_備考.Text = 注文VO.備考;
			txt注文依頼主_依頼者名.Text = 注文VO.注文依頼主.依頼者名;
			pst注文依頼主_郵便番号.郵便番号1 = 注文VO.注文依頼主.郵便番号1;
			pst注文依頼主_郵便番号.郵便番号2 = 注文VO.注文依頼主.郵便番号2;
			cdl注文依頼主_都道府県.SelectedValue = 注文VO.注文依頼主.都道府県;
			txt注文依頼主_住所1.Text = 注文VO.注文依頼主.住所1;
			txt注文依頼主_住所2.Text = 注文VO.注文依頼主.住所2;
			txt注文依頼主_住所3.Text = 注文VO.注文依頼主.住所3;
			txt注文依頼主_電話番号.Text = 注文VO.注文依頼主.電話番号;
			txt注文依頼主_FAX番号.Text = 注文VO.注文依頼主.FAX番号;
			txt注文依頼主_メールアドレス.Text = 注文VO.注文依頼主.メールアドレス;
			client注文荷届先_得意先ID.得意先ID = 注文VO.注文荷届先.得意先ID;
			txt注文荷届先_荷届先名.Text = 注文VO.注文荷届先.荷届先名;
			pst注文荷届先_郵便番号.郵便番号1 = 注文VO.注文荷届先.郵便番号1;
			pst注文荷届先_郵便番号.郵便番号2 = 注文VO.注文荷届先.郵便番号2;
			cdl注文荷届先_都道府県.SelectedValue = 注文VO.注文荷届先.都道府県;
			txt注文荷届先_住所1.Text = 注文VO.注文荷届先.住所1;
			txt注文荷届先_住所2.Text = 注文VO.注文荷届先.住所2;
			txt注文荷届先_住所3.Text = 注文VO.注文荷届先.住所3;
			txt注文荷届先_電話番号.Text = 注文VO.注文荷届先.電話番号;
			txt注文荷届先_FAX番号.Text = 注文VO.注文荷届先.FAX番号;
			txt注文荷届先_メールアドレス.Text = 注文VO.注文荷届先.メールアドレス;
			txt注文金額_明細合計.Text = 注文VO.注文金額.明細合計.ToString();
			txt注文金額_送料.Text = 注文VO.注文金額.送料.ToString();
			txt注文金額_手数料.Text = 注文VO.注文金額.手数料.ToString();
			txt注文金額_調整.Text = 注文VO.注文金額.調整.ToString();
			txt注文金額_消費税.Text = 注文VO.注文金額.消費税.ToString();
			txt注文金額_合計.Text = 注文VO.注文金額.合計.ToString();

			// Button visibility depends on the order status. Any status string not listed throws
			// ArgumentOutOfRangeException, so a new status value stops this page from loading.
			switch ((string)注文VO.ステータス)
			{
				case "入庫待ち":
				case "注文受付":
					clbtn注文明細登録.Visible = true;
					clbtn修正.Visible = true;
					clbtnリセット.Visible = true;
					clbtnキャンセル.Visible = true;
                    clbtn出荷保留.Visible = true;
                    clbtn出荷保留解除.Visible = false;
					lblメッセージ.Text = string.Empty;
					break;
                case "出荷保留":
					clbtn注文明細登録.Visible = true;
					clbtn修正.Visible = true;
					clbtnリセット.Visible = true;
					clbtnキャンセル.Visible = true;
                    clbtn出荷保留.Visible = false;
                    clbtn出荷保留解除.Visible = true;
					lblメッセージ.Text = string.Empty;
					break;
                case "出荷作業中":
                case "ピッキング済み":
					clbtn注文明細登録.Visible = false;
					clbtn修正.Visible = false;
					clbtnリセット.Visible = true;
                    clbtn出荷保留.Visible = false;
                    clbtn出荷保留解除.Visible = false;
					// In these in-progress statuses, cancelling is offered only when the system
					// setting's first value equals "する"; editing is never offered.
					if (システム設定Factory.GetInstance().注文修正画面キャンセルボタン表示.設定値1 == (StringValue)"する")
					{
						clbtnキャンセル.Visible = true;
						lblメッセージ.Text = "現在のステータスではキャンセルのみできます。";
					}
					else
					{
						clbtnキャンセル.Visible = false;
						lblメッセージ.Text = "現在のステータスでは修正・キャンセルはできません。";
					}
					break;
				// Inspected orders allow neither edits nor cancellation, but reset stays
				// available.
				case "検品済":
					clbtn注文明細登録.Visible = false;
					clbtn修正.Visible = false;
					clbtnリセット.Visible = true;
					clbtnキャンセル.Visible = false;
                    clbtn出荷保留.Visible = false;
                    clbtn出荷保留解除.Visible = false;
					lblメッセージ.Text = "現在のステータスでは修正・キャンセルはできません。";
					break;
				// Cancelled and shipped orders show no action buttons besides back.
				case "キャンセル":
				case "出荷済":
					clbtn注文明細登録.Visible = false;
					clbtn修正.Visible = false;
					clbtnリセット.Visible = false;
					clbtnキャンセル.Visible = false;
                    clbtn出荷保留.Visible = false;
                    clbtn出荷保留解除.Visible = false;
					lblメッセージ.Text = "現在のステータスでは修正・キャンセルはできません。";
					break;
				default:
					throw new ArgumentOutOfRangeException();
			}
		}
		/// <summary>
		/// Writes every header, requester, delivery and amount control into the session VO in place
		/// and returns that same instance, so callers and the session share one object. Detail
		/// lines are not touched here; they stay as the detail pages left them. Text becomes
		/// StringValue and amounts become IntValue through GeneratorUtil.
		/// </summary>
		private 注文VO CreateVO()
		{
			注文VO 注文VO = 注文List.Session注文VO;
			注文VO.注文コード = GeneratorUtil.ToStringValue(txt注文_注文コード.Text);
			注文VO.注文区分 = GeneratorUtil.ToStringValue(cdl注文_注文区分.SelectedValue);
			注文VO.運送事業者ID = GeneratorUtil.ToStringValue(ddl注文_運送事業者ID.SelectedValue);
			注文VO.伝票種別ID = GeneratorUtil.ToStringValue(ddl注文_伝票種別ID.SelectedValue);
			// The date is passed back as the string form of the date box's value.
			注文VO.配達指定日 = GeneratorUtil.ToDateTimeValue(mdx注文_配達指定日.Value.ToString());
			注文VO.配達指定時間帯ID = GeneratorUtil.ToStringValue(ddl注文_配達指定時間帯ID.SelectedValue);
			注文VO.伝票品名 = GeneratorUtil.ToStringValue(txt注文_伝票品名.Text);
			注文VO.伝票備考 = GeneratorUtil.ToStringValue(txt注文_伝票備考.Text);
			注文VO.支払方法 = GeneratorUtil.ToStringValue(cdl注文_支払方法.SelectedValue);
			注文VO.ギフト区分 = GeneratorUtil.ToStringValue(crl注文_ギフト区分.SelectedValue);
			注文VO.備考 = GeneratorUtil.ToStringValue(txa注文_備考.Text);
			注文VO.注文依頼主.依頼者名 = GeneratorUtil.ToStringValue(txt注文依頼主_依頼者名.Text);
			注文VO.注文依頼主.郵便番号1 = GeneratorUtil.ToStringValue(pst注文依頼主_郵便番号.郵便番号1);
			注文VO.注文依頼主.郵便番号2 = GeneratorUtil.ToStringValue(pst注文依頼主_郵便番号.郵便番号2);
			注文VO.注文依頼主.都道府県 = GeneratorUtil.ToStringValue(cdl注文依頼主_都道府県.SelectedValue);
			注文VO.注文依頼主.住所1 = GeneratorUtil.ToStringValue(txt注文依頼主_住所1.Text);
			注文VO.注文依頼主.住所2 = GeneratorUtil.ToStringValue(txt注文依頼主_住所2.Text);
			注文VO.注文依頼主.住所3 = GeneratorUtil.ToStringValue(txt注文依頼主_住所3.Text);
			注文VO.注文依頼主.電話番号 = GeneratorUtil.ToStringValue(txt注文依頼主_電話番号.Text);
			注文VO.注文依頼主.FAX番号 = GeneratorUtil.ToStringValue(txt注文依頼主_FAX番号.Text);
			注文VO.注文依頼主.メールアドレス = GeneratorUtil.ToStringValue(txt注文依頼主_メールアドレス.Text);
			注文VO.注文荷届先.得意先ID = GeneratorUtil.ToStringValue(client注文荷届先_得意先ID.得意先ID);
			注文VO.注文荷届先.荷届先名 = GeneratorUtil.ToStringValue(txt注文荷届先_荷届先名.Text);
			注文VO.注文荷届先.郵便番号1 = GeneratorUtil.ToStringValue(pst注文荷届先_郵便番号.郵便番号1);
			注文VO.注文荷届先.郵便番号2 = GeneratorUtil.ToStringValue(pst注文荷届先_郵便番号.郵便番号2);
			注文VO.注文荷届先.都道府県 = GeneratorUtil.ToStringValue(cdl注文荷届先_都道府県.SelectedValue);
			注文VO.注文荷届先.住所1 = GeneratorUtil.ToStringValue(txt注文荷届先_住所1.Text);
			注文VO.注文荷届先.住所2 = GeneratorUtil.ToStringValue(txt注文荷届先_住所2.Text);
			注文VO.注文荷届先.住所3 = GeneratorUtil.ToStringValue(txt注文荷届先_住所3.Text);
			注文VO.注文荷届先.電話番号 = GeneratorUtil.ToStringValue(txt注文荷届先_電話番号.Text);
			注文VO.注文荷届先.FAX番号 = GeneratorUtil.ToStringValue(txt注文荷届先_FAX番号.Text);
			注文VO.注文荷届先.メールアドレス = GeneratorUtil.ToStringValue(txt注文荷届先_メールアドレス.Text);
			注文VO.注文金額.明細合計 = GeneratorUtil.ToIntValue(txt注文金額_明細合計.Text);
			注文VO.注文金額.送料 = GeneratorUtil.ToIntValue(txt注文金額_送料.Text);
			注文VO.注文金額.手数料 = GeneratorUtil.ToIntValue(txt注文金額_手数料.Text);
			注文VO.注文金額.調整 = GeneratorUtil.ToIntValue(txt注文金額_調整.Text);
			注文VO.注文金額.消費税 = GeneratorUtil.ToIntValue(txt注文金額_消費税.Text);
			注文VO.注文金額.合計 = GeneratorUtil.ToIntValue(txt注文金額_合計.Text);
			return 注文VO;
		}



		/// <summary>
		/// Binds the detail grid only on the first request. On postbacks the grid comes back from
		/// view state, and detail changes come in through redirects, which are new requests.
		/// </summary>
		protected void dgd注文明細List_Load(object sender, EventArgs e)
		{
			if (IsPostBack)
				return;

			Create注文明細List();
		}

		/// <summary>
		/// The session key is the page's full type name plus a suffix. This keeps it apart from
		/// keys used by other pages in the same session.
		/// </summary>
		private static readonly string SessionKey_注文ID = typeof(注文Modify).FullName + ":注文ID";
		/// <summary>
		/// Must hold the order ID before the first non-postback request, since Page_Load passes it
		/// to every loader and the action buttons act on it.
		/// </summary>
		public static string Session注文ID
		{
			get { return (string)HttpContext.Current.Session[SessionKey_注文ID]; }
			set { HttpContext.Current.Session[SessionKey_注文ID] = value; }
		}

		/// <summary>
		/// Builds display rows from the session VO's detail lines, first replacing a missing list
		/// with an empty one so the count label shows 0. Values are formatted to strings here. "N0"
		/// gives whole numbers with group separators, so 1234 becomes "1,234" under a
		/// comma-grouping culture, and "C" uses the current culture's currency format. Rows are
		/// added in list order, so grid row i is detail line i.
		/// </summary>
		private void Create注文明細List()
		{
			if (!注文List.Session注文VO.Has注文明細List)
				注文List.Session注文VO.注文明細List = new List<注文明細VO>();

			List<注文明細VO> 注文明細List = 注文List.Session注文VO.注文明細List;

			lbl注文明細AllCount.Text = 注文明細List.Count.ToString();

			List<注文明細Data> 注文明細DataList = new List<注文明細Data>();
			for (int i = 0; i < 注文明細List.Count; i++)
			{
				注文明細VO 注文明細VO = 注文明細List[i];
				注文明細Data 注文明細Data = new 注文明細Data();
				注文明細Data.注文明細_汎用1 = 注文明細VO.汎用1;
				注文明細Data.注文明細_商品_商品コード = 注文明細VO.商品.商品コード;
				注文明細Data.注文明細_商品_商品名 = 注文明細VO.商品.商品名;
				注文明細Data.注文明細_数量 = 注文明細VO.数量.ToString("N0");
				注文明細Data.注文明細_販売価格 = 注文明細VO.販売価格.ToString("C");
				注文明細Data.注文明細_ステータス_名称コード = 注文明細VO.ステータス;
				注文明細Data.注文明細_ステータス_名称値1 = 注文明細VO.ステータスName.名称値1;
				注文明細Data.注文明細_商品_型番 = 注文明細VO.商品.型番;
				注文明細DataList.Add(注文明細Data);
			}
			dgd注文明細List.DataSource = 注文明細DataList;
			dgd注文明細List.DataBind();
		}
		/// <summary>
		/// An ItemIndex of -1 means a header or footer row was hit. Any other index is passed to
		/// the detail modify page as the position in 注文明細List; this relies on Create注文明細List
		/// keeping list order. The form is saved into the VO first so that header edits survive the
		/// trip.
		/// </summary>
		protected void dgd注文明細List_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			if (e.Item.ItemIndex == -1) return;
			CreateVO();
			注文明細Modify.SessionReturnPath = "注文Modify.aspx";
			注文明細Modify.SessionItemIndex = e.Item.ItemIndex;
			new PageTransfer("注文明細Modify.aspx").Redirect();
		}
		/// <summary>
		/// args.IsValid defaults to true and is only set false, which happens when the list is
		/// missing or has zero lines. This blocks 修正 on an order with no details.
		/// </summary>
		protected void vcst注文明細List_ServerValidate(object source, ServerValidateEventArgs args)
		{
			if (!注文List.Session注文VO.Has注文明細List || 注文List.Session注文VO.注文明細List.Count == 0)
				args.IsValid = false;
		}
		/// <summary>
		/// If the picker has no customer, an empty LVO is used, so the delivery fields are
		/// overwritten with its empty values rather than left unchanged.
		/// </summary>
		protected void client注文荷届先_得意先ID_SelectedClientChanged(object sender, EventArgs e)
		{
			得意先LVO 得意先LVO = client注文荷届先_得意先ID.得意先LVO ?? new 得意先LVO();
			txt注文荷届先_荷届先名.Text = 得意先LVO.得意先名;
			pst注文荷届先_郵便番号.郵便番号1 = 得意先LVO.郵便番号1;
			pst注文荷届先_郵便番号.郵便番号2 = 得意先LVO.郵便番号2;
			cdl注文荷届先_都道府県.SelectedValue = 得意先LVO.都道府県.ToString();
			txt注文荷届先_住所1.Text = 得意先LVO.住所1;
			txt注文荷届先_住所2.Text = 得意先LVO.住所2;
			txt注文荷届先_住所3.Text = 得意先LVO.住所3;
			txt注文荷届先_電話番号.Text = 得意先LVO.電話番号;
			txt注文荷届先_FAX番号.Text = 得意先LVO.FAX番号;
			txt注文荷届先_メールアドレス.Text = 得意先LVO.メールアドレス;
		}
		/// <summary>
		/// An empty carrier resets the slip-type list to its prompt item and disables it. Otherwise
		/// the list is rebound with that carrier's slip types in display order, with a blank first
		/// item. The slip-type handler is always called afterwards, so the time-slot and date
		/// controls always match the new slip-type state. For example, choosing the blank carrier
		/// empties the slip type, which clears the time slots and nulls the date.
		/// </summary>
		protected void ddl注文_運送事業者ID_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(ddl注文_運送事業者ID.SelectedValue))
			{
				ddl注文_伝票種別ID.Items.Clear();
				ddl注文_伝票種別ID.Items.Insert(0, new ListItem("-- 運送事業者を選択してください --", string.Empty));
				ddl注文_伝票種別ID.Enabled = false;
			}
			else
			{
				利用伝票種別CVO 利用伝票種別CVO = new 利用伝票種別CVO();
				// Filters slip types to the carrier just chosen.
				利用伝票種別CVO.伝票種別.運送事業者ID = ddl注文_運送事業者ID.SelectedValue;
				利用伝票種別Logic 利用伝票種別Logic = new 利用伝票種別Logic(SessionLoginUser);
				var 利用伝票種別LVOList = 利用伝票種別Logic.Get利用伝票種別LVOList(
					利用伝票種別CVO, new SortInfo("利用伝票種別.表示順", SortOrderType.Asc), null, 0, true);
				ddl注文_伝票種別ID.DataTextField = "顧客伝票種別名";
				ddl注文_伝票種別ID.DataValueField = "伝票種別ID";
				ddl注文_伝票種別ID.DataSource = 利用伝票種別LVOList;
				ddl注文_伝票種別ID.DataBind();
				ddl注文_伝票種別ID.Items.Insert(0, new ListItem());
				ddl注文_伝票種別ID.Enabled = true;
			}

			ddl注文_伝票種別ID_SelectedIndexChanged(sender, e);
		}
		/// <summary>
		/// An empty slip type clears the time-slot list to its prompt, nulls and disables the date,
		/// and hides the "cannot specify" label. Otherwise the list is rebound with that slip
		/// type's time slots. The date and time slot are then enabled only when the slip type's
		/// 配達指定時間帯設定 equals "可"; for any other value both are disabled and the label is shown.
		/// </summary>
		protected void ddl注文_伝票種別ID_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (string.IsNullOrEmpty(ddl注文_伝票種別ID.SelectedValue))
			{
				ddl注文_配達指定時間帯ID.Items.Clear();
				ddl注文_配達指定時間帯ID.Items.Insert(0, new ListItem("-- 伝票種別を選択してください --", string.Empty));
				mdx注文_配達指定日.Value = null;
				mdx注文_配達指定日.Enabled = false;
				ddl注文_配達指定時間帯ID.Enabled = false;
				lbl配達指定日指定不可.Visible = false;
			}
			else
			{
				配達指定時間帯Logic 配達指定時間帯Logic = new 配達指定時間帯Logic(SessionLoginUser);
				var 配達指定時間帯LVOList = 配達指定時間帯Logic.Get配達指定時間帯LVOListBy伝票種別ID(
					ddl注文_伝票種別ID.SelectedValue, new SortInfo("配達指定時間帯.表示順", SortOrderType.Asc), true);
				ddl注文_配達指定時間帯ID.DataTextField = "配達指定時間帯名";
				ddl注文_配達指定時間帯ID.DataValueField = "配達指定時間帯ID";
				ddl注文_配達指定時間帯ID.DataSource = 配達指定時間帯LVOList;
				ddl注文_配達指定時間帯ID.DataBind();
				// The blank first item lets a saved order with no time slot keep an empty
				// selection.
				ddl注文_配達指定時間帯ID.Items.Insert(0, new ListItem());

				伝票種別LVO 伝票種別LVO = new 伝票種別Logic(SessionLoginUser).Get伝票種別LVO(ddl注文_伝票種別ID.SelectedValue, true);

				if (伝票種別LVO.配達指定時間帯設定 == (StringValue)"可")
				{
					mdx注文_配達指定日.Enabled = true;
					ddl注文_配達指定時間帯ID.Enabled = true;
					lbl配達指定日指定不可.Visible = false;
				}
				else
				{
					mdx注文_配達指定日.Enabled = false;
					ddl注文_配達指定時間帯ID.Enabled = false;
					lbl配達指定日指定不可.Visible = true;
				}
			}
		}



		/// <summary>
		/// Display row for the detail grid. All values are preformatted strings, so the grid
		/// performs no formatting of its own.
		/// </summary>
		private class 注文明細Data
		{
			public string 注文明細_汎用1 { get; set; }
			public string 注文明細_商品_商品コード { get; set; }
			public string 注文明細_商品_商品名 { get; set; }
			public string 注文明細_数量 { get; set; }
			public string 注文明細_販売価格 { get; set; }
			public string 注文明細_ステータス_名称コード { get; set; }
			public string 注文明細_ステータス_名称値1 { get; set; }
			public string 注文明細_商品_型番 { get; set; }
		}
	}
}
