/*
 * Edits one product record that is held across requests in session. The product ID sits in
 * Session商品ID, and the working copy sits in 商品List.Session商品VO together with its price, reorder
 * point, keyword, set and image lists; the list page and the child register and modify pages also
 * read and write that copy. The first request loads the copy only if it is absent, fills the
 * dropdowns, then copies it into the controls, while each grid's Load handler projects a list into
 * small row classes for binding. Before leaving for a child page, CreateVO writes the form back
 * into the same session object, so unsaved edits survive the round trip and Page_Load reuses them
 * on return. Saving checks JANコード uniqueness, calls 修正, and clears the session copy before
 * returning to the list, as do delete and back; reset reloads everything from storage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Util.Exception;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Logic.Base;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.Item
{
	/// <summary>
	/// 商品修正ページを表す
	/// </summary>
	public class 商品Modify:BasePage
	{
		/// <summary>
		/// ASP.NET wires these protected fields to the controls with matching IDs in the page
		/// markup. Each editable value has its input control, and most also have one or more
		/// validators with callout extenders.
		/// </summary>
		protected TextBox txt商品_商品コード;
		protected RequiredFieldValidator vreq商品_商品コード;
		protected ValidatorCalloutExtender vcreq商品_商品コード;
		protected TextBox txt商品_商品名;
		protected RequiredFieldValidator vreq商品_商品名;
		protected ValidatorCalloutExtender vcreq商品_商品名;
		protected TextBox txt商品_商品名カナ;
		protected PlaceHolder plh商品_仕入先ID;
		protected DropDownList ddl商品_仕入先ID;
		protected RequiredFieldValidator vreq商品_仕入先ID;
		protected ValidatorCalloutExtender vcreq商品_仕入先ID;
		protected TextBox txt商品_型番;
		protected TextBox txt商品_JANコード;
		protected PlaceHolder plh商品_カテゴリID;
		protected DropDownList ddl商品_カテゴリID;
		protected RequiredFieldValidator vreq商品_カテゴリID;
		protected ValidatorCalloutExtender vcreq商品_カテゴリID;
		protected TextBox txt商品_色;
		protected TextBox txt商品_サイズ;
		protected Fenroto.Common.Web.UI.Code.CodeRadioButtonList crl商品_割れ物;
		protected Fenroto.Common.Web.UI.TextBox.MultiLineTextBox txa商品_備考;
		protected Label lbl商品_商品ID;
		protected Label lbl商品_更新日;
		protected Fenroto.Common.Web.UI.Code.CodeRadioButtonList crl商品_表示;
		protected Fenroto.Common.Web.UI.Code.CodeRadioButtonList crl商品_単価管理;
		protected PlaceHolder plh商品_単価管理;
		protected TextBox txt商品単価_仕入単価;
		protected RequiredFieldValidator vreq商品単価_仕入単価;
		protected ValidatorCalloutExtender vcreq商品単価_仕入単価;
		protected CompareValidator vcmp商品単価_仕入単価;
		protected ValidatorCalloutExtender vccmp商品単価_仕入単価;
		protected TextBox txt商品単価_販売単価;
		protected RequiredFieldValidator vreq商品単価_販売単価;
		protected ValidatorCalloutExtender vcreq商品単価_販売単価;
		protected CompareValidator vcmp商品単価_販売単価;
		protected ValidatorCalloutExtender vccmp商品単価_販売単価;
		protected Fenroto.Common.Web.UI.Code.CodeDropDownList cdl商品単価_税区分;
		protected TextBox txt商品単価_消費税;
		protected RequiredFieldValidator vreq商品単価_消費税;
		protected ValidatorCalloutExtender vcreq商品単価_消費税;
		protected CompareValidator vcmp商品単価_消費税;
		protected ValidatorCalloutExtender vccmp商品単価_消費税;
		protected Label lbl商品管理情報メッセージ;
		protected Fenroto.Common.Web.UI.Code.CodeRadioButtonList crl商品_在庫管理;
		protected Fenroto.Common.Web.UI.Code.CodeRadioButtonList crl商品_ロット管理;
		protected Fenroto.Common.Web.UI.Code.CodeRadioButtonList crl商品_有効期限管理;
		protected Fenroto.Common.Web.UI.Code.CodeRadioButtonList crl商品_状態管理;
		protected Fenroto.Common.Web.UI.Code.CodeRadioButtonList crl商品_シリアル管理;
		protected Fenroto.Common.Web.UI.Code.CodeRadioButtonList crl商品_ラベル出力;
		protected Fenroto.Common.Web.UI.Code.CodeRadioButtonList crl商品_ピッキングリスト印字;
		protected Fenroto.Common.Web.UI.Code.CodeRadioButtonList crl商品_納品書印字;
		protected PlaceHolder plh簡易表示1;
		protected Fenroto.Common.Web.UI.Code.CodeDropDownList cdl商品_入庫単位;
		protected TextBox txt商品_入数;
		protected RequiredFieldValidator vreq商品_入数;
		protected CompareValidator vcmp商品_入数;
		protected ValidatorCalloutExtender vcreq商品_入数;
		protected ValidatorCalloutExtender vccmp商品_入数;
		protected Fenroto.Common.Web.UI.Code.CodeDropDownList cdl商品_出荷単位;
		protected TextBox txt商品_出荷単位数;
		protected RequiredFieldValidator vreq商品_出荷単位数;
		protected CompareValidator vcmp商品_出荷単位数;
		protected ValidatorCalloutExtender vcreq商品_出荷単位数;
		protected ValidatorCalloutExtender vccmp商品_出荷単位数;
		protected Fenroto.Common.Web.UI.Code.CodeRadioButtonList crl商品_発注点管理;
		protected PlaceHolder plh商品_商品発注点;
		protected TextBox txt商品発注点_発注点;
		protected RequiredFieldValidator vreq商品発注点_発注点;
		protected ValidatorCalloutExtender vcreq商品発注点_発注点;
		protected CompareValidator vcmp商品発注点_発注点;
		protected ValidatorCalloutExtender vccmp商品発注点_発注点;
		protected TextBox txt商品発注点_発注数;
		protected RequiredFieldValidator vreq商品発注点_発注数;
		protected ValidatorCalloutExtender vcreq商品発注点_発注数;
		protected CompareValidator vcmp商品発注点_発注数;
		protected ValidatorCalloutExtender vccmp商品発注点_発注数;
		protected TextBox txt商品発注点_発注ロット;
		protected RequiredFieldValidator vreq商品発注点_発注ロット;
		protected ValidatorCalloutExtender vcreq商品発注点_発注ロット;
		protected CompareValidator vcmp商品発注点_発注ロット;
		protected ValidatorCalloutExtender vccmp商品発注点_発注ロット;
		protected Fenroto.Common.Web.UI.Code.CodeDropDownList cdl商品発注点_発注単位;
		protected PlaceHolder plh簡易表示2;
		protected Fenroto.Common.Web.UI.Code.CodeRadioButtonList crl商品_セット管理;
		protected PlaceHolder plh商品セットList;
		protected CoolButton clbtn商品セット登録;
		protected Label lbl商品セットAllCount;
		protected Label lbl商品セットCountUnit;
		protected DataGrid dgd商品セットList;
		protected PlaceHolder plh関連商品キーワードList;
		protected CoolButton clbtn関連商品キーワード登録;
		protected Label lbl関連商品キーワードAllCount;
		protected Label lbl関連商品キーワードCountUnit;
		protected DataGrid dgd関連商品キーワードList;
		protected PlaceHolder plh商品画像List;
		protected CoolButton clbtn商品画像登録;
		protected Label lbl商品画像AllCount;
		protected Label lbl商品画像CountUnit;
		protected DataGrid dgd商品画像List;
		protected CoolButton clbtn修正;
		protected CoolButton clbtnリセット;
		protected CoolButton clbtn削除;
		protected CoolButton clbtn戻る;

		/// <summary>
		/// SessionKey_商品ID
		/// </summary>
		private static readonly string SessionKey_商品ID = string.Format("{0}:商品ID", typeof(商品Modify).FullName);

		/// <summary>
		/// Session商品ID
		/// </summary>
		public static string Session商品ID
		{
			// The key is built from this class's full name plus ":商品ID", so it is scoped to this
			// page. If nothing was stored, the session indexer yields null and the cast returns
			// null.
			get
			{
				return (string)System.Web.HttpContext.Current.Session[SessionKey_商品ID];
			}
			set
			{
				System.Web.HttpContext.Current.Session[SessionKey_商品ID] = value;
			}
		}

		/// <summary>
		/// Page_Load
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">EventArgs</param>
		protected void Page_Load(object sender, EventArgs e)
		{
			//-----------------------------------------
			if (this.IsPostBack == true)
			{
				// Only postbacks keep the scroll position. The save handler turns this off again
				// on an error, so that response does not restore it.
				this.MaintainScrollPositionOnPostBack = true;
			}
			else
			{
				//-----------------------------------------
				if (商品List.Session商品VO == null)
				{
					// Data is loaded only when no working copy exists. When the user returns from
					// a child page, the copy that CreateVO filled is kept, so unsaved edits and
					// child-page changes are shown instead of the stored values.
					商品List.Session商品VO = new 商品Logic(SessionLoginUser).Get商品LVO(Session商品ID, false);

					// The price and reorder point objects are fetched separately and attached
					// here. SetUpData and CreateVO read through both without null checks, so both
					// must be present before those methods run.
					商品List.Session商品VO.商品単価 = new 商品単価Logic(SessionLoginUser).Get商品単価LVO(Session商品ID, true);
					商品List.Session商品VO.商品発注点 = new 商品発注点Logic(SessionLoginUser).Get商品発注点LVO(Session商品ID, true);

					// The delegate adds a join on the DAO so that each keyword VO carries its
					// 商品キーワード. Create関連商品キーワードList reads that object's name for the grid.
					商品List.Session商品VO.関連商品キーワードList = new 関連商品キーワードLogic(SessionLoginUser).Get関連商品キーワードLVOListBy商品ID(Session商品ID, null, true,
																										delegate(関連商品キーワードDAO 関連商品キーワードDAO)
																										{
																											関連商品キーワードDAO.Join商品キーワード();
																										}).ToList();

					// Joins the component product onto each set row, although the grid itself
					// shows only the IDs and 数量.
					商品List.Session商品VO.商品セットList = new 商品セットLogic(SessionLoginUser).Get商品セットLVOListBy商品ID(Session商品ID, null, true,
																							delegate(商品セットDAO 商品セットDAO)
																							{
																								商品セットDAO.Join構成商品();
																							}).ToList();
					
					// Setting Getファイル大 on the DAO asks for the large-file data with each image.
					// The grid binds only ファイル大名.
					商品List.Session商品VO.商品画像List = new 商品画像Logic(SessionLoginUser).Get商品画像LVOListBy商品ID(Session商品ID, null, true,
																							delegate(商品画像DAO 商品画像DAO)
																							{
																								商品画像DAO.Getファイル大 = true;
																							}).ToList();
				}

				// Binds the dropdown items before SetUpData selects the stored IDs in them.
				this.SetUpPage();

				this.SetUpData(商品List.Session商品VO);
			}
		}

		/// <summary>
		/// crl商品_在庫管理_SelectedIndexChanged
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">EventArgs</param>
		protected void crl商品_在庫管理_SelectedIndexChanged(object sender, EventArgs e)
		{
			//-----------------------------------------
			if (this.crl商品_在庫管理.SelectedValue == "する")
			{
				// When stock management is on, the seven dependent options become editable again.
				// Their earlier values are not restored; they stay at whatever was last selected,
				// which is しない if the else branch ran.
				this.crl商品_ロット管理.Enabled = true;
				this.crl商品_有効期限管理.Enabled = true;
				this.crl商品_状態管理.Enabled = true;
				this.crl商品_シリアル管理.Enabled = true;
				this.crl商品_ラベル出力.Enabled = true;
				this.crl商品_セット管理.Enabled = true;
				this.crl商品_発注点管理.Enabled = true;
			}
			else
			{
				//-----------------------------------------
				this.crl商品_ロット管理.SelectedValue = "しない";
				// Each dependent option is set to しない and then disabled, so CreateVO will save しない
				// for all seven. ピッキングリスト印字 and 納品書印字 are not touched by this handler.
				this.crl商品_ロット管理.Enabled = false;

				this.crl商品_有効期限管理.SelectedValue = "しない";
				this.crl商品_有効期限管理.Enabled = false;

				this.crl商品_状態管理.SelectedValue = "しない";
				this.crl商品_状態管理.Enabled = false;

				this.crl商品_シリアル管理.SelectedValue = "しない";
				this.crl商品_シリアル管理.Enabled = false;

				this.crl商品_ラベル出力.SelectedValue = "しない";
				this.crl商品_ラベル出力.Enabled = false;

				// Forcing 発注点管理 to しない makes its PreRender handler hide the reorder point panel on
				// this same response.
				this.crl商品_発注点管理.SelectedValue = "しない";
				this.crl商品_発注点管理.Enabled = false;

				// Likewise, セット管理 set to しない hides the set list panel in PreRender.
				this.crl商品_セット管理.SelectedValue = "しない";
				this.crl商品_セット管理.Enabled = false;
			}
		}

		/// <summary>
		/// clbtn関連商品キーワード登録_Click
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">EventArgs</param>
		protected void clbtn関連商品キーワード登録_Click(object sender, EventArgs e)
		{
			//-----------------------------------------
			if (this.Page.IsValid == false)
			{
				// The register buttons stop silently on invalid input, unlike 修正, which reports an
				// error.
				return;
			}

			//-----------------------------------------
			this.CreateVO();

			// CreateVO has just copied the form into the session product, so the register page
			// works on current values. The return path sends the user back here, where Page_Load
			// finds the session copy and does not reload it.
			関連商品キーワードRegister.SessionReturnPath = "商品Modify.aspx";
			new PageTransfer("関連商品キーワードRegister.aspx").Redirect();
		}

		/// <summary>
		/// clbtn商品セット登録_Click
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">EventArgs</param>
		protected void clbtn商品セット登録_Click(object sender, EventArgs e)
		{
			//-----------------------------------------
			if (this.Page.IsValid == false)
			{
				return;
			}

			//-----------------------------------------
			this.CreateVO();

			// Same pattern as the keyword button: form saved into the session copy, return path
			// set, then redirect.
			商品セットRegister.SessionReturnPath = "商品Modify.aspx";
			new PageTransfer("商品セットRegister.aspx").Redirect();
		}

		/// <summary>
		/// clbtn商品画像登録_Click
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">EventArgs</param>
		protected void clbtn商品画像登録_Click(object sender, EventArgs e)
		{
			//-----------------------------------------
			if (this.Page.IsValid == false)
			{
				return;
			}

			//-----------------------------------------
			this.CreateVO();

			// Same pattern again, for the image register page.
			商品画像Register.SessionReturnPath = "商品Modify.aspx";
			new PageTransfer("商品画像Register.aspx").Redirect();
		}

		/// <summary>
		/// clbtn修正_Click
		/// </summary>
		protected void clbtn修正_Click(object sender, EventArgs e)
		{
			//-----------------------------------------
			if (this.Page.IsValid == false)
			{
				// Only a generic error is set here. Scroll restore is turned off for this
				// response.
				MessageAjax.SetError("エラーがあります");
				this.MaintainScrollPositionOnPostBack = false;
				return;
			}

			//-----------------------------------------
			try
			{
				// The JAN check works on the VO that CreateVO has just filled. Any exception it
				// throws, not only UserException, is shown as a message and stops the save before
				// 修正 is called.
				this.CheckJANコード(this.CreateVO());
			}
			catch (System.Exception exception)
			{
				MessageAjax.SetError(exception.Message);
				this.MaintainScrollPositionOnPostBack = false;
				return;
			}

			//-----------------------------------------
			try
			{
				// CreateVO runs again and returns the same session object, rewriting it from the
				// same form values. 修正 therefore receives the data just checked together with its
				// child lists. Only UserException is caught; any other failure propagates.
				new 商品Logic(SessionLoginUser).修正(this.CreateVO(), Session商品ID);
			}
			catch (UserException exception)
			{
				MessageAjax.SetError(exception.Message);
				return;
			}

			// After a successful save the session copy is dropped, so the next visit to this page
			// loads fresh data from storage.
			MessageAjax.SetInfo("修正しました。");
            //-----------------------------------------
			商品List.Session商品VO = null;
			new PageTransfer("商品List.aspx").Redirect();
        }

		/// <summary>
		/// clbtnリセット_Click
		/// </summary>
		protected void clbtnリセット_Click(object sender, EventArgs e)
		{
			//-----------------------------------------
			商品List.Session商品VO = new 商品Logic(SessionLoginUser).Get商品LVO(商品List.Session商品VO.商品ID, true,
																					delegate(商品DAO 商品DAO)
																					{
																						// Reloads the product with left outer joins to its
																						// price and reorder point. This replaces the session
																						// copy and discards every unsaved edit, including
																						// changes made on child pages.
																						商品DAO.LeftOuterJoin商品単価();
																						商品DAO.LeftOuterJoin商品発注点();
																					});

			// Form fields are refilled first. Each list is then reloaded and rebound explicitly,
			// because the grid Load handlers bind only on the first request and this is a
			// postback.
			this.SetUpData(商品List.Session商品VO);

			//-----------------------------------------
			商品List.Session商品VO.関連商品キーワードList = new 関連商品キーワードLogic(SessionLoginUser).Get関連商品キーワードLVOListBy商品ID(Session商品ID, null, true,
																								delegate(関連商品キーワードDAO 関連商品キーワードDAO)
																								{
																									関連商品キーワードDAO.Join商品キーワード();
																								}).ToList();

			// Rebinds the keyword grid and its count label from the freshly loaded list.
			this.Create関連商品キーワードList();

			//-----------------------------------------
			商品List.Session商品VO.商品セットList = new 商品セットLogic(SessionLoginUser).Get商品セットLVOListBy商品ID(Session商品ID, null, true,
																				delegate(商品セットDAO 商品セットDAO)
																				{
																					商品セットDAO.Join構成商品();
																				}).ToList();
			
			// Rebinds the set grid from the reloaded set list.
			this.Create商品セットList();

			//-----------------------------------------
			商品List.Session商品VO.商品画像List = new 商品画像Logic(SessionLoginUser).Get商品画像LVOListBy商品ID(Session商品ID, null, true,
																				delegate(商品画像DAO 商品画像DAO)
																				{
																					商品画像DAO.Getファイル大 = true;
																				}).ToList();

			// Rebinds the image grid from the reloaded image list.
			this.Create商品画像List();
		}

		/// <summary>
		/// clbtn削除_Click
		/// </summary>
		protected void clbtn削除_Click(object sender, EventArgs e)
		{
			//-----------------------------------------
			try
			{
				// Deletes by Session商品ID, passing null as the second argument. A UserException
				// from the logic layer is shown, and the page stays open with its session copy
				// intact.
				new 商品Logic(SessionLoginUser).削除(Session商品ID, null);
			}
			catch (UserException exception)
			{
				MessageAjax.SetError(exception.Message);
				return;
			}

			// As after saving, the session copy is cleared so that a later visit loads from
			// storage.
			MessageAjax.SetInfo("削除しました。");
            //-----------------------------------------
			商品List.Session商品VO = null;
			new PageTransfer("商品List.aspx").Redirect();
        }

		/// <summary>
		/// clbtn戻る_Click
		/// </summary>
		protected void clbtn戻る_Click(object sender, EventArgs e)
		{
            //-----------------------------------------
			商品List.Session商品VO = null;
			// Going back discards the working copy, including unsaved changes made here or on
			// child pages, before returning to the list.
			new PageTransfer("商品List.aspx").Redirect();
		}

		/// <summary>
		//// ページをセットアップする
		/// </summary>
		private void SetUpPage()
		{
			// Categories first, then suppliers. Each method hides its placeholder when there is
			// nothing to choose.
			this.SetUpPage_ddl商品_カテゴリ();
			this.SetUpPage_ddl商品_仕入先();
		}

		/// <summary>
		//// ページにddl商品_カテゴリをセットアップする
		/// </summary>
		private void SetUpPage_ddl商品_カテゴリ()
		{
			//-----------------------------------------
			var _カテゴリLVOList = new カテゴリLogic(SessionLoginUser).GetカテゴリLVOList(null, new Fenroto.Common.Data.SortInfo("カテゴリ.表示順", Fenroto.Common.Data.SortOrderType.ASC), null, 0, true);

			// Categories come sorted by 表示順 ascending. When there are none, the whole category
			// placeholder is hidden and the dropdown stays unbound.
			if (_カテゴリLVOList.Count == 0)
			{
				this.plh商品_カテゴリID.Visible = false;
			}
			else
			{
				//-----------------------------------------
				this.ddl商品_カテゴリID.DataTextField = "カテゴリ名";
				this.ddl商品_カテゴリID.DataValueField = "カテゴリID";
				this.ddl商品_カテゴリID.DataSource = _カテゴリLVOList;
				this.ddl商品_カテゴリID.DataBind();
				// A blank first item lets an unset カテゴリID select nothing. It is inserted after
				// DataBind because binding replaces the item collection.
				this.ddl商品_カテゴリID.Items.Insert(0, new ListItem());
			}
		}

		/// <summary>
		//// ページにddl商品_仕入先をセットアップする
		/// </summary>
		private void SetUpPage_ddl商品_仕入先()
		{
			//-----------------------------------------
			var _仕入先LVOList = new 仕入先Logic(SessionLoginUser).Get仕入先LVOList(null, new Fenroto.Common.Data.SortInfo("仕入先.仕入先名", Fenroto.Common.Data.SortOrderType.ASC), null, 0, true);

			// Suppliers come sorted by 仕入先名 ascending. When there are none, the supplier
			// placeholder is hidden.
			if (_仕入先LVOList.Count == 0)
			{
				this.plh商品_仕入先ID.Visible = false;
			}
			else
			{
				//-----------------------------------------
				this.ddl商品_仕入先ID.DataTextField = "仕入先名";
				this.ddl商品_仕入先ID.DataValueField = "仕入先ID";
				this.ddl商品_仕入先ID.DataSource = _仕入先LVOList;
				this.ddl商品_仕入先ID.DataBind();
				// Adds a blank first item, as for categories, so an unset 仕入先ID selects nothing.
				this.ddl商品_仕入先ID.Items.Insert(0, new ListItem());
			}
		}

		/// <summary>
		//// 画面に商品VOをセットアップする
		/// </summary>
		private void SetUpData(商品VO 商品VO)
		{
			// Copies every field of the VO into its control. Numeric fields go through ToString,
			// so a zero shows as 0, not blank. Both 商品単価 and 商品発注点 must be non-null here.
			this.lbl商品_商品ID.Text = 商品VO.商品ID;
			this.crl商品_表示.SelectedValue = 商品VO.表示;
            // The update time is shown to the minute; seconds are dropped.
            this.lbl商品_更新日.Text = 商品VO.更新日.ToString("yyyy/MM/dd HH:mm");
			this.txt商品_商品コード.Text = 商品VO.商品コード;
			this.txt商品_商品名.Text = 商品VO.商品名;
			this.txt商品_商品名カナ.Text = 商品VO.商品名カナ;
			this.ddl商品_仕入先ID.SelectedValue = 商品VO.仕入先ID;
			this.txt商品_型番.Text = 商品VO.型番;
			this.txt商品_JANコード.Text = 商品VO.JANコード;
			this.ddl商品_カテゴリID.SelectedValue = 商品VO.カテゴリID;
			this.txt商品_色.Text = 商品VO.色;
			this.txt商品_サイズ.Text = 商品VO.サイズ;
			this.crl商品_割れ物.SelectedValue = 商品VO.割れ物;
			this.crl商品_在庫管理.SelectedValue = 商品VO.在庫管理;
			this.crl商品_ロット管理.SelectedValue = 商品VO.ロット管理;
			this.crl商品_有効期限管理.SelectedValue = 商品VO.有効期限管理;
			this.crl商品_状態管理.SelectedValue = 商品VO.状態管理;
			this.crl商品_シリアル管理.SelectedValue = 商品VO.シリアル管理;
			this.crl商品_ラベル出力.SelectedValue = 商品VO.ラベル出力;
			this.crl商品_ピッキングリスト印字.SelectedValue = 商品VO.ピッキングリスト印字;
			this.crl商品_納品書印字.SelectedValue = 商品VO.納品書印字;
			this.txa商品_備考.Text = 商品VO.備考;
			this.cdl商品_入庫単位.SelectedValue = 商品VO.入庫単位;
			this.txt商品_入数.Text = 商品VO.入数.ToString();
			this.cdl商品_出荷単位.SelectedValue = 商品VO.出荷単位;
			this.txt商品_出荷単位数.Text = 商品VO.出荷単位数.ToString();
			this.crl商品_単価管理.SelectedValue = 商品VO.単価管理;
			this.crl商品_発注点管理.SelectedValue = 商品VO.発注点管理;
			this.crl商品_セット管理.SelectedValue = 商品VO.セット管理;
			// The price and reorder fields are filled even when their management option is しない.
			// Whether their panels show is decided later, in PreRender.
			this.txt商品単価_仕入単価.Text = 商品VO.商品単価.仕入単価.ToString();
			this.txt商品単価_販売単価.Text = 商品VO.商品単価.販売単価.ToString();
			this.cdl商品単価_税区分.SelectedValue = 商品VO.商品単価.税区分;
			this.txt商品単価_消費税.Text = 商品VO.商品単価.消費税.ToString();
			this.txt商品発注点_発注点.Text = 商品VO.商品発注点.発注点.ToString();
			this.txt商品発注点_発注数.Text = 商品VO.商品発注点.発注数.ToString();
			this.txt商品発注点_発注ロット.Text = 商品VO.商品発注点.発注ロット.ToString();
			this.cdl商品発注点_発注単位.SelectedValue = 商品VO.商品発注点.発注単位;
		}

		/// <summary>
		//// 画面の入力情報から商品VOを作成する
		/// </summary>
		private 商品VO CreateVO()
		{
			//-----------------------------------------
			var _商品VO = 商品List.Session商品VO;

			//-----------------------------------------
			_商品VO.表示 = GeneratorUtil.ToStringValue(this.crl商品_表示.SelectedValue);
			// Fields are overwritten on the session product in place rather than on a new object.
			// The child lists already on it are kept, and the returned object is the very instance
			// stored in session.
			_商品VO.商品コード = GeneratorUtil.ToStringValue(this.txt商品_商品コード.Text);
			_商品VO.商品名 = GeneratorUtil.ToStringValue(this.txt商品_商品名.Text);
			_商品VO.商品名カナ = GeneratorUtil.ToStringValue(this.txt商品_商品名カナ.Text);
			_商品VO.仕入先ID = GeneratorUtil.ToStringValue(this.ddl商品_仕入先ID.SelectedValue);
			_商品VO.型番 = GeneratorUtil.ToStringValue(this.txt商品_型番.Text);
			_商品VO.JANコード = GeneratorUtil.ToStringValue(this.txt商品_JANコード.Text);
			_商品VO.カテゴリID = GeneratorUtil.ToStringValue(this.ddl商品_カテゴリID.SelectedValue);
			_商品VO.色 = GeneratorUtil.ToStringValue(this.txt商品_色.Text);
			_商品VO.サイズ = GeneratorUtil.ToStringValue(this.txt商品_サイズ.Text);
			_商品VO.割れ物 = GeneratorUtil.ToStringValue(this.crl商品_割れ物.SelectedValue);
			_商品VO.在庫管理 = GeneratorUtil.ToStringValue(this.crl商品_在庫管理.SelectedValue);
			_商品VO.ロット管理 = GeneratorUtil.ToStringValue(this.crl商品_ロット管理.SelectedValue);
			_商品VO.有効期限管理 = GeneratorUtil.ToStringValue(this.crl商品_有効期限管理.SelectedValue);
			_商品VO.状態管理 = GeneratorUtil.ToStringValue(this.crl商品_状態管理.SelectedValue);
			_商品VO.シリアル管理 = GeneratorUtil.ToStringValue(this.crl商品_シリアル管理.SelectedValue);
			_商品VO.ラベル出力 = GeneratorUtil.ToStringValue(this.crl商品_ラベル出力.SelectedValue);
			_商品VO.ピッキングリスト印字 = GeneratorUtil.ToStringValue(this.crl商品_ピッキングリスト印字.SelectedValue);
			_商品VO.納品書印字 = GeneratorUtil.ToStringValue(this.crl商品_納品書印字.SelectedValue);
			_商品VO.備考 = GeneratorUtil.ToStringValue(this.txa商品_備考.Text);
			_商品VO.入庫単位 = GeneratorUtil.ToStringValue(this.cdl商品_入庫単位.SelectedValue);
			// Count and price fields are converted from text with ToIntValue. Dropdown and radio
			// values are stored as strings.
			_商品VO.入数 = GeneratorUtil.ToIntValue(this.txt商品_入数.Text.ToString());
			_商品VO.出荷単位 = GeneratorUtil.ToStringValue(this.cdl商品_出荷単位.SelectedValue);
			_商品VO.出荷単位数 = GeneratorUtil.ToIntValue(this.txt商品_出荷単位数.Text.ToString());
			_商品VO.単価管理 = GeneratorUtil.ToStringValue(this.crl商品_単価管理.SelectedValue);
            _商品VO.発注点管理 = GeneratorUtil.ToStringValue(this.crl商品_発注点管理.SelectedValue);
            _商品VO.セット管理 = GeneratorUtil.ToStringValue(this.crl商品_セット管理.SelectedValue);
            // Writes into the attached price and reorder point objects, so both must have been
            // loaded by Page_Load or by reset.
            _商品VO.商品単価.仕入単価 = GeneratorUtil.ToIntValue(this.txt商品単価_仕入単価.Text.ToString());
			_商品VO.商品単価.販売単価 = GeneratorUtil.ToIntValue(this.txt商品単価_販売単価.Text.ToString());
			_商品VO.商品単価.税区分 = GeneratorUtil.ToStringValue(this.cdl商品単価_税区分.SelectedValue);
			_商品VO.商品単価.消費税 = GeneratorUtil.ToIntValue(this.txt商品単価_消費税.Text.ToString());
            _商品VO.商品発注点.発注点 = GeneratorUtil.ToIntValue(this.txt商品発注点_発注点.Text.ToString());
            _商品VO.商品発注点.発注数 = GeneratorUtil.ToIntValue(this.txt商品発注点_発注数.Text.ToString());
            _商品VO.商品発注点.発注ロット = GeneratorUtil.ToIntValue(this.txt商品発注点_発注ロット.Text.ToString());
			_商品VO.商品発注点.発注単位 = GeneratorUtil.ToStringValue(this.cdl商品発注点_発注単位.SelectedValue);

			// Several callers ignore this return value. They rely only on the side effect: the
			// session object now holds the form's current values.
			return _商品VO;
		}

		/// <summary>
		/// dgd関連商品キーワードList_Load
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">EventArgs</param>
		protected void dgd関連商品キーワードList_Load(object sender, EventArgs e)
		{
			//-----------------------------------------
			if (this.IsPostBack == true)
			{
			}
			else
			{
				// The grid binds only on the first request. On postbacks its rows come back from
				// view state, and reset rebinds it directly.
				this.Create関連商品キーワードList();
			}
		}

		/// <summary>
		//// 画面の入力情報から商品VOの関連商品キーワードListを作成する
		/// </summary>
		private void Create関連商品キーワードList()
		{
			//-----------------------------------------
			if (商品List.Session商品VO.Has関連商品キーワードList == false)
			{
				// A missing list is replaced by an empty one stored back on the session product.
				// With no keywords, the count shows 0 and the grid binds no rows.
				商品List.Session商品VO.関連商品キーワードList = new List<関連商品キーワードVO>();
			}
			var _関連商品キーワードVOList = 商品List.Session商品VO.関連商品キーワードList;

			// The count label shows the number of VOs, which equals the number of grid rows.
			this.lbl関連商品キーワードAllCount.Text = _関連商品キーワードVOList.Count.ToString();

			//-----------------------------------------
			var _関連商品キーワードDataList = new List<関連商品キーワードData>();

			for (int _件数 = 0; _件数 < _関連商品キーワードVOList.Count; _件数++)
			{
				//-----------------------------------------
				var _関連商品キーワードVO = _関連商品キーワードVOList[_件数];

				//-----------------------------------------
				var _関連商品キーワードData = new 関連商品キーワードData();

				// Each VO becomes one row holding only the properties the grid binds by name. Rows
				// keep list order, so a grid ItemIndex is also an index into 関連商品キーワードList.
				_関連商品キーワードData.関連商品キーワード_商品キーワードID = _関連商品キーワードVO.商品キーワードID;
				// Requires 商品キーワード to be loaded on each VO; the join added in Page_Load and reset
				// provides it.
				_関連商品キーワードData.関連商品キーワード_商品キーワード_商品キーワード名 = _関連商品キーワードVO.商品キーワード.商品キーワード名;

				_関連商品キーワードDataList.Add(_関連商品キーワードData);
			}

			// Binding replaces the grid's rows with the freshly built list.
			this.dgd関連商品キーワードList.DataSource = _関連商品キーワードDataList;
			this.dgd関連商品キーワードList.DataBind();
		}

		/// <summary>
		/// 関連商品キーワードDataを表す
		/// </summary>
		private class 関連商品キーワードData
		{
			/// <summary>
			/// 関連商品キーワード_商品キーワードID
			/// </summary>
			public string 関連商品キーワード_商品キーワードID
			{
				get;
				set;
			}

			/// <summary>
			/// 関連商品キーワード_商品キーワード_商品キーワード名
			/// </summary>
			public string 関連商品キーワード_商品キーワード_商品キーワード名
			{
				get;
				set;
			}
		}

		/// <summary>
		/// dgd関連商品キーワードList_ItemCommand
		/// </summary>
		/// <param name="source">object</param>
		/// <param name="e">DataGridCommandEventArgs</param>
		protected void dgd関連商品キーワードList_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			//-----------------------------------------
			if (e.Item.ItemIndex == -1)
			{
				// ItemIndex is -1 for header, footer and pager items, which have no row to open.
				return;
			}

			//-----------------------------------------
			this.CreateVO();

			// The clicked row's index is passed through session. It matches the position in the
			// session keyword list because rows were built in list order, and CreateVO above has
			// already saved the form edits.
			関連商品キーワードModify.SessionReturnPath = "商品Modify.aspx";
			関連商品キーワードModify.SessionItemIndex = e.Item.ItemIndex;
			new PageTransfer("関連商品キーワードModify.aspx").Redirect();
		}

		/// <summary>
		/// dgd商品セットList_Load
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">EventArgs</param>
		protected void dgd商品セットList_Load(object sender, EventArgs e)
		{
			//-----------------------------------------
			if (this.IsPostBack == true)
			{
			}
			else
			{
				// Bound on the first request only, like the keyword grid; reset rebinds it
				// directly.
				this.Create商品セットList();
			}
		}

		/// <summary>
		//// 画面の入力情報から商品VOの商品セットListを作成する
		/// </summary>
		private void Create商品セットList()
		{
			//-----------------------------------------
			if (商品List.Session商品VO.Has商品セットList == false)
			{
				// A missing set list becomes an empty list on the session copy, giving a count of
				// 0 and no rows.
				商品List.Session商品VO.商品セットList = new List<商品セットVO>();
			}
			var _商品セットVOList = 商品List.Session商品VO.商品セットList;

			this.lbl商品セットAllCount.Text = _商品セットVOList.Count.ToString();

			//-----------------------------------------
			var _商品セットDataList = new List<商品セットData>();

			for (int _件数 = 0; _件数 < _商品セットVOList.Count; _件数++)
			{
				//-----------------------------------------
				var _商品セットVO = _商品セットVOList[_件数];

				//-----------------------------------------
				var _商品セットData = new 商品セットData();

				// Only IDs and the quantity are shown. 数量 is turned into a string for display, so
				// a quantity of 3 appears as "3".
				_商品セットData.商品セット_商品ID = _商品セットVO.商品ID;
				_商品セットData.商品セット_構成商品ID = _商品セットVO.構成商品ID;
				_商品セットData.商品セット_数量 = _商品セットVO.数量.ToString();

				_商品セットDataList.Add(_商品セットData);
			}

			// Rows follow the session list's order, which the set modify handler relies on.
			this.dgd商品セットList.DataSource = _商品セットDataList;
			this.dgd商品セットList.DataBind();
		}

		/// <summary>
		/// 商品セットDataを表す
		/// </summary>
		private class 商品セットData
		{
			/// <summary>
			/// 商品セット_商品ID
			/// </summary>
			public string 商品セット_商品ID
			{
				get;
				set;
			}

			/// <summary>
			/// 商品セット_構成商品ID
			/// </summary>
			public string 商品セット_構成商品ID
			{
				get;
				set;
			}

			/// <summary>
			/// 商品セット_数量
			/// </summary>
			public string 商品セット_数量
			{
				get;
				set;
			}
		}

		/// <summary>
		/// dgd商品セットList_ItemCommand
		/// </summary>
		/// <param name="source">object</param>
		/// <param name="e">DataGridCommandEventArgs</param>
		protected void dgd商品セットList_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			//-----------------------------------------
			if (e.Item.ItemIndex == -1)
			{
				// Header, footer and pager items (index -1) carry no set row.
				return;
			}

			//-----------------------------------------
			this.CreateVO();

			// Passes the row index, which is also the index into 商品セットList, after CreateVO has
			// saved the form.
			商品セットModify.SessionReturnPath = "商品Modify.aspx";
			商品セットModify.SessionItemIndex = e.Item.ItemIndex;
			new PageTransfer("商品セットModify.aspx").Redirect();
		}

		/// <summary>
		/// dgd商品画像List_Load
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">EventArgs</param>
		protected void dgd商品画像List_Load(object sender, EventArgs e)
		{
			//-----------------------------------------
			if (this.IsPostBack == true)
			{
			}
			else
			{
				// Bound on the first request only; reset rebinds it directly.
				this.Create商品画像List();
			}
		}

		/// <summary>
		//// 画面の入力情報から商品VOの商品画像Listを作成する
		/// </summary>
		private void Create商品画像List()
		{
			//-----------------------------------------
			if (商品List.Session商品VO.Has商品画像List == false)
			{
				// A missing image list becomes an empty list on the session copy.
				商品List.Session商品VO.商品画像List = new List<商品画像VO>();
			}
			var _商品画像VOList = 商品List.Session商品VO.商品画像List;

			this.lbl商品画像AllCount.Text = _商品画像VOList.Count.ToString();

			//-----------------------------------------
			var _商品画像DataList = new List<商品画像Data>();

			for (int _件数 = 0; _件数 < _商品画像VOList.Count; _件数++)
			{
				//-----------------------------------------
				var _商品画像VO = _商品画像VOList[_件数];

				//-----------------------------------------
				var _商品画像Data = new 商品画像Data();

				// Each row copies only the large file's name from its VO.
				_商品画像Data.商品画像_ファイル大名 = _商品画像VO.ファイル大名;

				_商品画像DataList.Add(_商品画像Data);
			}

			// Rows follow list order, matching the index used by the image modify handler.
			this.dgd商品画像List.DataSource = _商品画像DataList;
			this.dgd商品画像List.DataBind();
		}

		/// <summary>
		/// 商品画像Dataを表す
		/// </summary>
		private class 商品画像Data
		{
			/// <summary>
			/// 商品画像_ファイル大名
			/// </summary>
			public string 商品画像_ファイル大名
			{
				get;
				set;
			}

			/// <summary>
			/// 商品画像_ファイル大
			/// </summary>
			public string 商品画像_ファイル大
			{
				get;
				set;
			}
		}

		/// <summary>
		/// dgd商品画像List_ItemCommand
		/// </summary>
		/// <param name="source">object</param>
		/// <param name="e">DataGridCommandEventArgs</param>
		protected void dgd商品画像List_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			//-----------------------------------------
			if (e.Item.ItemIndex == -1)
			{
				// Header, footer and pager items (index -1) carry no image row.
				return;
			}

			//-----------------------------------------
			this.CreateVO();

			// Passes the row index into 商品画像List through session after CreateVO has saved the
			// form.
			商品画像Modify.SessionReturnPath = "商品Modify.aspx";
			商品画像Modify.SessionItemIndex = e.Item.ItemIndex;
			new PageTransfer("商品画像Modify.aspx").Redirect();
		}

		/// <summary>
		/// crl商品_単価管理_PreRender
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">EventArgs</param>
		protected void crl商品_単価管理_PreRender(object sender, EventArgs e)
		{
			//-----------------------------------------
			if (this.crl商品_単価管理.SelectedValue == "する")
			{
				// Runs on every request just before rendering, after the postback events. The
				// price panel therefore follows the current radio value, including a value set by
				// SetUpData or reset.
				this.plh商品_単価管理.Visible = true;
			}
			else
			{
				//-----------------------------------------
				this.plh商品_単価管理.Visible = false;
			}
		}

		/// <summary>
		/// crl商品_発注点管理_PreRender
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">EventArgs</param>
		protected void crl商品_発注点管理_PreRender(object sender, EventArgs e)
		{
			//-----------------------------------------
			if (this.crl商品_発注点管理.SelectedValue == "する")
			{
				// The reorder point panel shows only for する, including after the stock handler has
				// forced 発注点管理 to しない.
				this.plh商品_商品発注点.Visible = true;
			}
			else
			{
				//-----------------------------------------
				this.plh商品_商品発注点.Visible = false;
			}
		}

		/// <summary>
		/// crl商品_セット管理_PreRender
		/// </summary>
		/// <param name="sender">object</param>
		/// <param name="e">EventArgs</param>
		protected void crl商品_セット管理_PreRender(object sender, EventArgs e)
		{
			//-----------------------------------------
			if (this.crl商品_セット管理.SelectedValue == "する")
			{
				// The set list and its register button show only when セット管理 is する.
				this.plh商品セットList.Visible = true;
			}
			else
			{
				//-----------------------------------------
				this.plh商品セットList.Visible = false;
			}
		}

		/// <summary>
		/// JANコードをチェックする
		/// </summary>
		public void CheckJANコード(商品VO 商品VO)
		{
			//-----------------------------------------
			var _CVO = new 商品CVO();

			// Excludes the product being edited, so keeping its own JANコード does not count as a
			// duplicate.
			_CVO.商品ID.NotEqual = Session商品ID;
			_CVO.JANコード.Equal = 商品VO.JANコード;

			// Any match among the other products raises a UserException, which the save handler
			// catches and shows as an error message. An empty JANコード matches nothing.
			var _件数 = new 商品Logic(SessionLoginUser).Count(_CVO, true);

			if (商品VO.JANコード.HasValue && _件数 > 0)
			{
				throw new UserException("入力されたJANコードは既に登録されています。");
			}
		}
	}
}
