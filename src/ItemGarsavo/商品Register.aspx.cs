/*
 * Code-behind for a product registration page that keeps a product being entered in
 * 商品List.Session商品VO across several pages. On first load it fills the supplier and category lists,
 * then either starts a new session VO or copies the stored one back into the form. Before leaving
 * for the keyword, set or image pages, CreateVO writes the form into that same VO, and the target
 * page's SessionReturnPath is set to this page. Registration validates the form, rejects a JAN
 * code that is already registered, calls 商品Logic.Register, clears the session VO and redirects to
 * the list. PreRender handlers show or hide sections from the current radio selections.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using Fenroto.Common.Data;
using Fenroto.Common.Util;
using Fenroto.Common.Web.Util;
using Fenroto.Common.Util.Exception;
using Fenroto.Common.Web;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Constant;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Data.Generator.Value;
using Fenroto.Common.Web.UI.Code;

namespace Fenroto.Logistics.Customer.Web.ItemGarsavo
{
	/// <summary>
	/// 商品Register.aspx の概要の説明です。
	/// </summary>
	public partial class 商品Register : BasePage
	{
		/// <summary>
		/// The key is built from the class's full name, so it does not collide with the same-named
		/// keys of the other pages' SessionReturnPath properties.
		/// </summary>
		private static readonly string SessionKey_ReturnPath = string.Format("{0}:ReturnPath", typeof(商品Register).FullName);

		/// <summary>
		/// Set by whichever page opens this one and read only by the back button; it is null if no
		/// page has set it in this session.
		/// </summary>
		public static string SessionReturnPath
		{
			set { HttpContext.Current.Session[SessionKey_ReturnPath] = value; }
			get { return (string)HttpContext.Current.Session[SessionKey_ReturnPath]; }
		}

		#region ユーザ コントロールをＳＴＡＲＴ

        /// <summary>
        /// On postbacks only scroll restoring is switched on, because the controls keep their own
        /// state. The first request binds the drop-down lists before any values are selected.
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
        	if (IsPostBack)
			{
				MaintainScrollPositionOnPostBack = true;
				return;
			}

        	// This must run before SetUpData, because SetUpData selects supplier and category
        	// values that only exist once these lists are bound.
        	this.SetUpPage();

	        // Null means a fresh registration. Non-null means a return from a sub-page, after
	        // CreateVO stored the earlier input in this object.
	        if (商品List.Session商品VO == null)
	        {
	        	商品List.Session商品VO = new 商品VO();

	        	// 入数、出荷単位数の初期値(1)の設定
	        	this.txt商品_入数.Text = "1";
	        	this.txt商品_出荷単位数.Text = "1";
	        }
	        else
	        {
	        	// This restores the input written by CreateVO before the redirect, together with
	        	// any keyword, set or image lists the sub-pages changed.
	        	SetUpData(商品List.Session商品VO);
	        }
        }

	    /// <summary>
	    /// If stock management is "する", the dependent options are enabled again. Otherwise each
	    /// option is forced to "しない" and locked, so CreateVO cannot save one as active while stock
	    /// management is off.
	    /// </summary>
	    protected void crl商品_在庫管理_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (crl商品_在庫管理.SelectedValue == "する")
			{
				crl商品_ロット管理.Enabled = true;
				crl商品_有効期限管理.Enabled = true;
				crl商品_状態管理.Enabled = true;
				crl商品_シリアル管理.Enabled = true;
				crl商品_ラベル出力.Enabled = true;
				crl商品_セット管理.Enabled = true;
				crl商品_発注点管理.Enabled = true;
			}
			else
			{
				// クリア＋選択不可
				// ロット管理
				crl商品_ロット管理.SelectedValue = "しない";
				crl商品_ロット管理.Enabled = false;

				// 有効期限管理
				crl商品_有効期限管理.SelectedValue = "しない";
				crl商品_有効期限管理.Enabled = false;

				// 状態管理
				crl商品_状態管理.SelectedValue = "しない";
				crl商品_状態管理.Enabled = false;

			    // シリアル管理
				crl商品_シリアル管理.SelectedValue = "しない";
				crl商品_シリアル管理.Enabled = false;

				// ラベル出力
				crl商品_ラベル出力.SelectedValue = "しない";
				crl商品_ラベル出力.Enabled = false;

				// 発注点管理
				crl商品_発注点管理.SelectedValue = "しない";
				crl商品_発注点管理.Enabled = false;

				// With セット管理 forced to "しない", crl商品_セット管理_PreRender also hides the set list for
				// this response.
				crl商品_セット管理.SelectedValue = "しない";
				crl商品_セット管理.Enabled = false;
			}
		}

		/// <summary>
		/// The same pattern is used by the set and image buttons. The input is kept in the session
		/// VO so it survives the redirect, and it is restored by Page_Load when the sub-page sends
		/// the user back.
		/// </summary>
		protected void clbtn関連商品キーワード登録_Click(object sender, EventArgs e)
		{
			if (!this.Page.IsValid) { return; }

			// SessionへPOSTされたデータを入れる
			this.CreateVO();

			// This tells the sub-page where its own back button should go.
			関連商品キーワードRegister.SessionReturnPath = "商品Register.aspx";

			new PageTransfer("関連商品キーワードRegister.aspx").Redirect();
		}

		protected void clbtn商品セット登録_Click(object sender, EventArgs e)
		{
			if (!this.Page.IsValid) { return; }

			// SessionへPOSTされたデータを入れる
			this.CreateVO();

			商品セットRegister.SessionReturnPath = "商品Register.aspx";

			new PageTransfer("商品セットRegister.aspx").Redirect();
		}

		protected void clbtn商品画像登録_Click(object sender, EventArgs e)
		{
			if (!this.Page.IsValid) { return; }

			// SessionへPOSTされたデータを入れる
			this.CreateVO();

			商品画像Register.SessionReturnPath = "商品Register.aspx";

			new PageTransfer("商品画像Register.aspx").Redirect();
		}

		/// <summary>
		/// Steps run in this order: validation, the JAN duplicate check, registration, then
		/// clearing the session. An error at any step leaves the session VO and the page as they
		/// are, so the user can correct the input and retry.
		/// </summary>
		protected void clbtn登録_Click(object sender, EventArgs e)
		{
			if (!this.Page.IsValid)
			{
				MessageAjax.SetError("エラーがあります");
				// The error response is shown from the top of the page instead of at the earlier
				// scroll position.
				this.MaintainScrollPositionOnPostBack = false;
				return;
			}

			
			// チェック
			// JANコード
			try
			{
				// CreateVO fills the session VO in place, so it is called again below on the same
				// object. This catch takes any exception, including one from the count query, and
				// shows its message.
				CheckJANコード(CreateVO());
			}
			catch (Exception ce)
			{
				MessageAjax.SetError(ce.Message);
				return;
			}
			

			// 登録
			try
			{
				// Only UserException is turned into a message here; any other exception from
				// Register propagates.
				new 商品Logic(SessionLoginUser).Register(CreateVO());
			}
			catch (UserException ue)
			{
				MessageAjax.SetError(ue.Message);
				return;
			}

			// 成功メッセージ
			MessageAjax.SetInfo("登録しました。");

			//Sessionを解放する
			商品List.Session商品VO = null;

			// ページ遷移
			new PageTransfer("商品List.aspx").Redirect();
		}

		/// <summary>
		/// Clears every input control and sets 入数 and 出荷単位数 back to the default of 1 used in
		/// Page_Load. The session VO and its keyword, set and image lists are not touched, so the
		/// grids still show their rows.
		/// </summary>
		protected void clbtnリセット_Click(object sender, EventArgs e)
		{
			// クリア＋編集可
			this.txt商品_商品コード.Text = string.Empty;

			// クリア＋編集可
			this.txt商品_商品名.Text = string.Empty;
			this.txt商品_商品名カナ.Text = string.Empty;

			// クリア＋編集可
			this.ddl商品_仕入先ID.SelectedValue = string.Empty;

			// クリア＋編集可
			this.txt商品_型番.Text = string.Empty;

			// クリア＋編集可
			this.txt商品_JANコード.Text = string.Empty;

			// クリア＋編集可
			this.ddl商品_カテゴリID.SelectedValue = string.Empty;

			// クリア＋編集可
			this.txt商品_色.Text = string.Empty;
			this.txt商品_サイズ.Text = string.Empty;
			this.crl商品_割れ物.Clear();

			// クリア＋編集可
			this.crl商品_在庫管理.Clear();
			this.crl商品_ロット管理.Clear();
			this.crl商品_有効期限管理.Clear();
			this.crl商品_状態管理.Clear();
			this.crl商品_シリアル管理.Clear();

			// クリア＋編集可
			this.crl商品_ラベル出力.Clear();
			this.crl商品_ピッキングリスト印字.Clear();
			this.crl商品_納品書印字.Clear();

			// クリア＋編集可
			this.txa商品_備考.Text = String.Empty;

			// クリア＋編集可
			this.cdl商品_入庫単位.Clear();

			// クリア＋編集可
			txt商品_入数.Text = "1";

			// クリア＋編集可
			this.cdl商品_出荷単位.Clear();
			
			// クリア＋編集可
			this.txt商品_出荷単位数.Text = "1";

			// クリア＋編集可
			this.crl商品_単価管理.Clear();
			this.crl商品_発注点管理.Clear();

			// クリア＋編集可
			this.crl商品_セット管理.Clear();

			// クリア＋編集可
			txt商品単価_仕入単価.Text = String.Empty;

			// クリア＋編集可
			txt商品単価_販売単価.Text = String.Empty;

			// クリア＋編集可
			cdl商品単価_税区分.Clear();

			// クリア＋編集可
			txt商品単価_消費税.Text = String.Empty;

			// クリア＋編集可
			txt商品発注点_発注点.Text = String.Empty;

			// クリア＋編集可
			txt商品発注点_発注数.Text = String.Empty;

			// クリア＋編集可
			txt商品発注点_発注ロット.Text = String.Empty;

			// クリア＋編集可
			cdl商品発注点_発注単位.Clear();




			
			// クリア＋編集可
			txt商品_商品JASC_副題名.Text = string.Empty;

			// クリア＋編集可
			txt商品_商品JASC_ファイル区分.Text = string.Empty;

			// クリア＋編集可
			txt商品_商品JASC_部課コード.Text = string.Empty;

			// クリア＋編集可
			txt商品_商品JASC_フィルム区分1.Text = string.Empty;

			// クリア＋編集可
			txt商品_商品JASC_フィルム区分2.Text = string.Empty;

			// クリア＋編集可
			txt商品_商品JASC_倉庫フィルム番号.Text = string.Empty;

			// クリア＋編集可
			txt商品_商品JASC_枝番.Text = string.Empty;

			// クリア＋編集可
			txt商品_商品JASC_お客様フィルム番号1.Text = string.Empty;

			// クリア＋編集可
			txt商品_商品JASC_お客様フィルム番号2.Text = string.Empty;

			// クリア＋編集可
			txt商品_商品JASC_スポンサー番号.Text = string.Empty;

			// クリア＋編集可
			txt商品_商品JASC_スポンサー名.Text = string.Empty;

			// クリア＋編集可
			txt商品_商品JASC_代理店番号.Text = string.Empty;

			// クリア＋編集可
			txt商品_商品JASC_代理店名.Text = string.Empty;

			// クリア＋編集可
			txt商品_商品JASC_種別.Text = string.Empty;

			// クリア＋編集可
			txt商品_商品JASC_メディア.Text = string.Empty;

			// クリア＋編集可
			txt商品_商品JASC_形状タイプ.Text = string.Empty;

			// クリア＋編集可
			mdx商品_商品JASC_制作日日付型.Value = null;

			// クリア＋編集可
			txt商品_商品JASC_制作日.Text = string.Empty;

			// クリア＋編集可
			mdx商品_商品JASC_廃棄予定日日付型.Value = null;

			// クリア＋編集可
			txt商品_商品JASC_廃棄予定日.Text = string.Empty;

			// クリア＋編集可
			mdx商品_商品JASC_入庫日日付型.Value = null;

			// クリア＋編集可
			txt商品_商品JASC_入庫日.Text = string.Empty;

			// クリア＋編集可
			txt商品_商品JASC_放送日.Text = string.Empty;

			// クリア＋編集可
			txt商品_商品JASC_担当者名1.Text = string.Empty;

			// クリア＋編集可
			txt商品_商品JASC_担当者名2.Text = string.Empty;

			// クリア＋編集可
			txt商品_商品JASC_担当者.Text = string.Empty;

			// クリア＋編集可
			txt商品_商品JASC_記入者.Text = string.Empty;

			// クリア＋編集可
			txt商品_商品JASC_再利用.Text = string.Empty;

			// クリア＋編集可
			txt商品_商品JASC_出所.Text = string.Empty;

			// クリア＋編集可
			txt商品_商品JASC_FLG1.Text = string.Empty;

			// クリア＋編集可
			txt商品_商品JASC_FLG2.Text = string.Empty;

			// クリア＋編集可
			txt商品_商品JASC_FLG3.Text = string.Empty;

			// クリア＋編集可
			txt商品_商品JASC_番号.Text = string.Empty;

			// クリア＋編集可
			txt商品_商品JASC_データ取込日.Text = string.Empty;

			// クリア＋編集可
			txt商品_商品JASC_更新FLG.Text = string.Empty;

			// クリア＋編集可
			txt商品_商品JASC_取込FLG.Text = string.Empty;

			
			
			// クリア＋編集可
			this.txt商品_商品JASC_内部用備考.Text = String.Empty;

			// クリア＋編集可
			this.txt商品_商品JASC_テープ番号.Text = String.Empty;
		}

		/// <summary>
		/// Only the redirect happens here; the session VO keeps its data, so coming back to this
		/// page restores the earlier input.
		/// </summary>
		protected void clbtn戻る_Click(object sender, EventArgs e)
		{
			new PageTransfer(SessionReturnPath).Redirect();
		}

		#endregion ユーザ コントロールをＳＴＡＲＴ

		#region Page Build Method

		private void SetUpPage()
		{
			this.SetUpPage_txt商品_商品コード();
			this.SetUpPage_ddl商品_仕入先();
			this.SetUpPage_ddl商品_カテゴリ();
		}

		/// <summary>
		/// When the system setting value equals "0", only the product-code area is hidden. CreateVO
		/// still reads the text box, which is empty unless the value was restored from the session
		/// VO.
		/// </summary>
		private void SetUpPage_txt商品_商品コード()
		{
			// システム設定より(Service依存)
			if (システム設定Factory.GetInstance().顧客商品コード管理.設定値1 == "0")
			{
				// 非表示
				this.plh商品_商品コード.Visible = false;
			}
		}

		/// <summary>
		/// Loads every supplier sorted by name, with no filter (null condition) and no row limit.
		/// </summary>
		private void SetUpPage_ddl商品_仕入先()
		{
			仕入先Logic logic = new 仕入先Logic(SessionLoginUser);
			List<仕入先LVO> lvos;
			{
				仕入先CVO cvo = null; // 仕入先
				SortInfo sortInfo = new SortInfo("仕入先.仕入先名"); // ORDER BY
			 	int? maximumRows = null; // 最大行数
			 	int startRowIndex = 0; // 開始行インデックス
			 	bool isLazy = true; //最適化戦略(true:可能ならLAZYで取得、false:常にEAGERで取得)

				lvos = logic.Get仕入先LVOList(cvo, sortInfo, maximumRows, startRowIndex, isLazy, null);
			}

			// 仕入先が無い時は、選択エリアを非表示にする
			if (lvos.Count == 0)
			{
				this.plh商品_仕入先ID.Visible = false;
				return;
			}

			this.ddl商品_仕入先ID.DataTextField = "仕入先名";
			this.ddl商品_仕入先ID.DataValueField = "仕入先ID";
			this.ddl商品_仕入先ID.DataSource = lvos;
			this.ddl商品_仕入先ID.DataBind();
			// The blank first item allows "no supplier"; SelectedValue set to an empty string, as
			// in reset, selects it.
			ddl商品_仕入先ID.Items.Insert(0, new ListItem());
		}

		/// <summary>
		/// Same steps as the supplier list, but sorted by the category display order.
		/// </summary>
		private void SetUpPage_ddl商品_カテゴリ()
		{
			カテゴリLogic logic = new カテゴリLogic(SessionLoginUser);
			List<カテゴリLVO> lvos;
			{
				カテゴリCVO cvo = null; // カテゴリ
				SortInfo sortInfo = new SortInfo("カテゴリ.表示順"); // ORDER BY
			 	int? maximumRows = null; // 最大行数
			 	int startRowIndex = 0; // 開始行インデックス
			 	bool isLazy = true; //最適化戦略(true:可能ならLAZYで取得、false:常にEAGERで取得)

				lvos = logic.GetカテゴリLVOList(cvo, sortInfo, maximumRows, startRowIndex, isLazy, null);
			}

			// カテゴリが無い時は、選択エリアを非表示にする
			if (lvos.Count == 0)
			{
				this.plh商品_カテゴリID.Visible = false;
				return;
			}

			this.ddl商品_カテゴリID.DataTextField = "カテゴリ名";
			this.ddl商品_カテゴリID.DataValueField = "カテゴリID";
			this.ddl商品_カテゴリID.DataSource = lvos;
			this.ddl商品_カテゴリID.DataBind();
			ddl商品_カテゴリID.Items.Insert(0, new ListItem());
		}

		/// <summary>
		/// Copies the session VO into the form. Number fields are shown with ToString, and the
		/// 商品単価, 商品発注点 and 商品JASC sub-objects are read directly, so they must exist on the VO.
		/// </summary>
		private void SetUpData(商品VO 商品VO)
		{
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

			// 商品単価情報
			txt商品単価_仕入単価.Text = 商品VO.商品単価.仕入単価.ToString();
			txt商品単価_販売単価.Text = 商品VO.商品単価.販売単価.ToString();
			cdl商品単価_税区分.SelectedValue = 商品VO.商品単価.税区分;
			txt商品単価_消費税.Text = 商品VO.商品単価.消費税.ToString();

			// 商品発注点情報
			txt商品発注点_発注点.Text = 商品VO.商品発注点.発注点.ToString();
			txt商品発注点_発注数.Text = 商品VO.商品発注点.発注数.ToString();
			txt商品発注点_発注ロット.Text = 商品VO.商品発注点.発注ロット.ToString();
			cdl商品発注点_発注単位.SelectedValue = 商品VO.商品発注点.発注単位;



			
			// JASC情報
			txt商品_商品JASC_副題名.Text = 商品VO.商品JASC.副題名;
			txt商品_商品JASC_ファイル区分.Text = 商品VO.商品JASC.ファイル区分;
			txt商品_商品JASC_部課コード.Text = 商品VO.商品JASC.部課コード;
			txt商品_商品JASC_フィルム区分1.Text = 商品VO.商品JASC.フィルム区分1;
			txt商品_商品JASC_フィルム区分2.Text = 商品VO.商品JASC.フィルム区分2;
			txt商品_商品JASC_倉庫フィルム番号.Text = 商品VO.商品JASC.倉庫フィルム番号;
			txt商品_商品JASC_枝番.Text = 商品VO.商品JASC.枝番;
			txt商品_商品JASC_お客様フィルム番号1.Text = 商品VO.商品JASC.お客様フィルム番号1;
			txt商品_商品JASC_お客様フィルム番号2.Text = 商品VO.商品JASC.お客様フィルム番号2;
			txt商品_商品JASC_スポンサー番号.Text = 商品VO.商品JASC.スポンサー番号;
			txt商品_商品JASC_スポンサー名.Text = 商品VO.商品JASC.スポンサー名;
			txt商品_商品JASC_代理店番号.Text = 商品VO.商品JASC.代理店番号;
			txt商品_商品JASC_代理店名.Text = 商品VO.商品JASC.代理店名;
			txt商品_商品JASC_種別.Text = 商品VO.商品JASC.種別;
			txt商品_商品JASC_メディア.Text = 商品VO.商品JASC.メディア;
			txt商品_商品JASC_形状タイプ.Text = 商品VO.商品JASC.形状タイプ;

			this.mdx商品_商品JASC_制作日日付型.Value = mdx商品_商品JASC_制作日日付型.Value = 商品VO.商品JASC.制作日日付型;
			txt商品_商品JASC_制作日.Text = 商品VO.商品JASC.制作日;

			this.mdx商品_商品JASC_廃棄予定日日付型.Value = mdx商品_商品JASC_廃棄予定日日付型.Value = 商品VO.商品JASC.廃棄予定日日付型;
			txt商品_商品JASC_廃棄予定日.Text = 商品VO.商品JASC.廃棄予定日;

			this.mdx商品_商品JASC_入庫日日付型.Value = mdx商品_商品JASC_入庫日日付型.Value = 商品VO.商品JASC.入庫日日付型;
			txt商品_商品JASC_入庫日.Text = 商品VO.商品JASC.入庫日;

			txt商品_商品JASC_放送日.Text = 商品VO.商品JASC.放送日;
			txt商品_商品JASC_担当者名1.Text = 商品VO.商品JASC.担当者名1;
			txt商品_商品JASC_担当者名2.Text = 商品VO.商品JASC.担当者名2;
			txt商品_商品JASC_担当者.Text = 商品VO.商品JASC.担当者;
			txt商品_商品JASC_記入者.Text = 商品VO.商品JASC.記入者;
			txt商品_商品JASC_再利用.Text = 商品VO.商品JASC.再利用;
			txt商品_商品JASC_出所.Text = 商品VO.商品JASC.出所;
			txt商品_商品JASC_FLG1.Text = 商品VO.商品JASC.FLG1;
			txt商品_商品JASC_FLG2.Text = 商品VO.商品JASC.FLG2;
			txt商品_商品JASC_FLG3.Text = 商品VO.商品JASC.FLG3;
			txt商品_商品JASC_番号.Text = 商品VO.商品JASC.番号;
			txt商品_商品JASC_データ取込日.Text = 商品VO.商品JASC.データ取込日;
			txt商品_商品JASC_更新FLG.Text = 商品VO.商品JASC.更新FLG;
			txt商品_商品JASC_取込FLG.Text = 商品VO.商品JASC.取込FLG;



			this.txt商品_商品JASC_内部用備考.Text = 商品VO.商品JASC.内部用備考;
			this.txt商品_商品JASC_テープ番号.Text = 商品VO.商品JASC.テープ番号;
		}

		/// <summary>
		/// 入力データをVOに変換して返す
		/// </summary>
		private 商品VO CreateVO()
		{
			商品VO 商品VO = 商品List.Session商品VO;

			商品VO.商品コード = this.txt商品_商品コード.Text.ToStringValue();

			商品VO.商品名 = this.txt商品_商品名.Text.ToStringValue();
			商品VO.商品名カナ = this.txt商品_商品名カナ.Text.ToStringValue();
			
			商品VO.仕入先ID = this.ddl商品_仕入先ID.SelectedValue.ToStringValue();
			商品VO.型番 = this.txt商品_型番.Text.ToStringValue();
			商品VO.JANコード = this.txt商品_JANコード.Text.ToStringValue();
			商品VO.カテゴリID = this.ddl商品_カテゴリID.SelectedValue.ToStringValue();
			商品VO.色 = this.txt商品_色.Text.ToStringValue();
			商品VO.サイズ = this.txt商品_サイズ.Text.ToStringValue();

			商品VO.割れ物 = this.crl商品_割れ物.SelectedValue.ToStringValue();
			商品VO.在庫管理 = this.crl商品_在庫管理.SelectedValue.ToStringValue();
			商品VO.ロット管理 = this.crl商品_ロット管理.SelectedValue.ToStringValue();
			商品VO.有効期限管理 = this.crl商品_有効期限管理.SelectedValue.ToStringValue();
			商品VO.状態管理 = this.crl商品_状態管理.SelectedValue.ToStringValue();
			商品VO.シリアル管理 = this.crl商品_シリアル管理.SelectedValue.ToStringValue();
			商品VO.ラベル出力 = this.crl商品_ラベル出力.SelectedValue.ToStringValue();
			商品VO.ピッキングリスト印字 = this.crl商品_ピッキングリスト印字.SelectedValue.ToStringValue();
			商品VO.納品書印字 = this.crl商品_納品書印字.SelectedValue.ToStringValue();

			商品VO.備考 = this.txa商品_備考.Text.ToStringValue();
	
			商品VO.入庫単位 = this.cdl商品_入庫単位.SelectedValue.ToStringValue();
			商品VO.入数 = this.txt商品_入数.Text.ToIntValue();
			商品VO.出荷単位 = this.cdl商品_出荷単位.SelectedValue.ToStringValue();
			商品VO.出荷単位数 = this.txt商品_出荷単位数.Text.ToIntValue();

			商品VO.単価管理 = this.crl商品_単価管理.SelectedValue.ToStringValue();
			商品VO.発注点管理 = this.crl商品_発注点管理.SelectedValue.ToStringValue();
			
			商品VO.セット管理 = this.crl商品_セット管理.SelectedValue.ToStringValue();

			// 商品単価情報
			商品VO.商品単価.仕入単価 = txt商品単価_仕入単価.Text.ToIntValue();
			商品VO.商品単価.販売単価 = txt商品単価_販売単価.Text.ToIntValue();
			商品VO.商品単価.税区分 = cdl商品単価_税区分.SelectedValue.ToStringValue();
			商品VO.商品単価.消費税 = txt商品単価_消費税.Text.ToIntValue();

			// 商品発注点情報
			商品VO.商品発注点.発注点 = txt商品発注点_発注点.Text.ToIntValue();
			商品VO.商品発注点.発注数 = txt商品発注点_発注数.Text.ToIntValue();
			商品VO.商品発注点.発注ロット = txt商品発注点_発注ロット.Text.ToIntValue();
			商品VO.商品発注点.発注単位 = cdl商品発注点_発注単位.SelectedValue.ToStringValue();

			
			
			// JASC情報

			商品VO.商品JASC.副題名 = txt商品_商品JASC_副題名.Text.ToStringValue();
			商品VO.商品JASC.ファイル区分 = txt商品_商品JASC_ファイル区分.Text.ToStringValue();
			商品VO.商品JASC.部課コード = txt商品_商品JASC_部課コード.Text.ToStringValue();
			商品VO.商品JASC.フィルム区分1 = txt商品_商品JASC_フィルム区分1.Text.ToStringValue();
			商品VO.商品JASC.フィルム区分2 = txt商品_商品JASC_フィルム区分2.Text.ToStringValue();
			商品VO.商品JASC.倉庫フィルム番号 = txt商品_商品JASC_倉庫フィルム番号.Text.ToStringValue();
			商品VO.商品JASC.枝番 = txt商品_商品JASC_枝番.Text.ToStringValue();
			商品VO.商品JASC.お客様フィルム番号1 = txt商品_商品JASC_お客様フィルム番号1.Text.ToStringValue();
			商品VO.商品JASC.お客様フィルム番号2 = txt商品_商品JASC_お客様フィルム番号2.Text.ToStringValue();
			商品VO.商品JASC.スポンサー番号 = txt商品_商品JASC_スポンサー番号.Text.ToStringValue();
			商品VO.商品JASC.スポンサー名 = txt商品_商品JASC_スポンサー名.Text.ToStringValue();
			商品VO.商品JASC.代理店番号 = txt商品_商品JASC_代理店番号.Text.ToStringValue();
			商品VO.商品JASC.代理店名 = txt商品_商品JASC_代理店名.Text.ToStringValue();
			商品VO.商品JASC.種別 = txt商品_商品JASC_種別.Text.ToStringValue();
			商品VO.商品JASC.メディア = txt商品_商品JASC_メディア.Text.ToStringValue();
			商品VO.商品JASC.形状タイプ = txt商品_商品JASC_形状タイプ.Text.ToStringValue();

			商品VO.商品JASC.制作日日付型 = mdx商品_商品JASC_制作日日付型.Value.ToString().ToDateTimeValue();
			商品VO.商品JASC.制作日 = txt商品_商品JASC_制作日.Text.ToStringValue();

			商品VO.商品JASC.廃棄予定日日付型 = mdx商品_商品JASC_廃棄予定日日付型.Value.ToString().ToDateTimeValue();
			商品VO.商品JASC.廃棄予定日 = txt商品_商品JASC_廃棄予定日.Text.ToStringValue();

			商品VO.商品JASC.入庫日日付型 = mdx商品_商品JASC_入庫日日付型.Value.ToString().ToDateTimeValue();
			商品VO.商品JASC.入庫日 = txt商品_商品JASC_入庫日.Text.ToStringValue();

			商品VO.商品JASC.放送日 = txt商品_商品JASC_放送日.Text.ToStringValue();
			商品VO.商品JASC.担当者名1 = txt商品_商品JASC_担当者名1.Text.ToStringValue();
			商品VO.商品JASC.担当者名2 = txt商品_商品JASC_担当者名2.Text.ToStringValue();
			商品VO.商品JASC.担当者 = txt商品_商品JASC_担当者.Text.ToStringValue();
			商品VO.商品JASC.記入者 = txt商品_商品JASC_記入者.Text.ToStringValue();
			商品VO.商品JASC.再利用 = txt商品_商品JASC_再利用.Text.ToStringValue();
			商品VO.商品JASC.出所 = txt商品_商品JASC_出所.Text.ToStringValue();
			商品VO.商品JASC.FLG1 = txt商品_商品JASC_FLG1.Text.ToStringValue();
			商品VO.商品JASC.FLG2 = txt商品_商品JASC_FLG2.Text.ToStringValue();
			商品VO.商品JASC.FLG3 = txt商品_商品JASC_FLG3.Text.ToStringValue();
			商品VO.商品JASC.番号 = txt商品_商品JASC_番号.Text.ToStringValue();
			商品VO.商品JASC.データ取込日 = txt商品_商品JASC_データ取込日.Text.ToStringValue();
			商品VO.商品JASC.更新FLG = txt商品_商品JASC_更新FLG.Text.ToStringValue();
			商品VO.商品JASC.取込FLG = txt商品_商品JASC_取込FLG.Text.ToStringValue();



			商品VO.商品JASC.内部用備考 = this.txt商品_商品JASC_内部用備考.Text.ToStringValue();
			商品VO.商品JASC.テープ番号 = this.txt商品_商品JASC_テープ番号.Text.ToStringValue();

			// 日付系はサーバ日付
			商品VO.商品JASC.登録日 = DateTime.Now.Date;

			return 商品VO;
		}

		#endregion Page Build Method

		#region dgd関連商品キーワードList

		/// <summary>
		/// A flat row shape for the keyword grid, with the nested keyword name pulled up into one
		/// property.
		/// </summary>
		private class 関連商品キーワードData
		{
			public string 関連商品キーワード_商品キーワードID { get; set; }
			public string 関連商品キーワード_商品キーワード_商品キーワード名 { get; set; }
		}

		/// <summary>
		/// The grid is built only on the first request; on postbacks it is not rebuilt here.
		/// </summary>
		protected void dgd関連商品キーワードList_Load(object sender, EventArgs e)
		{
			if (IsPostBack) { return; }

			Create関連商品キーワードList();
		}

		/// <summary>
		/// If the session VO has no keyword list yet, an empty one is attached first, so the count
		/// label shows 0 and later pages find a list to add to.
		/// </summary>
		private void Create関連商品キーワードList()
		{
			//商品キーワードListへのポインタ取得
			if (!((Fenroto.Logistics.Customer.Common.Orm.Base.Base商品VO)(商品List.Session商品VO)).Has関連商品キーワードList)
			{
				((Fenroto.Logistics.Customer.Common.Orm.Base.Base商品VO)(商品List.Session商品VO)).関連商品キーワードList = new List<Fenroto.Logistics.Customer.Common.Orm.関連商品キーワードVO>();
			}

			List<関連商品キーワードVO> 関連商品キーワードVOs = ((Fenroto.Logistics.Customer.Common.Orm.Base.Base商品VO)(商品List.Session商品VO)).関連商品キーワードList;

			// 件数表示
			lbl関連商品キーワードAllCount.Text = 関連商品キーワードVOs.Count.ToString();

			var datas = new List<関連商品キーワードData>();
			// Rows are added in list order, so a grid row's item index equals its position in the
			// session list; the ItemCommand handler relies on this.
			for (int i = 0; i < 関連商品キーワードVOs.Count; i++)
			{
				関連商品キーワードVO 関連商品キーワードVO = 関連商品キーワードVOs[i];

				var data = new 関連商品キーワードData();

				data.関連商品キーワード_商品キーワードID = 関連商品キーワードVO.商品キーワードID;

				// 商品キーワードLVO
				data.関連商品キーワード_商品キーワード_商品キーワード名 = 関連商品キーワードVO.商品キーワード.商品キーワード名;
				


				datas.Add(data);
			}
			//関連商品キーワードVOListをListに変換しDataBind
			dgd関連商品キーワードList.DataSource = datas;
			dgd関連商品キーワードList.DataBind();
		}

		/// <summary>
		/// Header and footer items have index -1 and are ignored. For a data row the input is saved
		/// first, and then the row position is passed to the modify page.
		/// </summary>
		protected void dgd関連商品キーワードList_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			if (e.Item.ItemIndex == -1) { return; }

			CreateVO();
			関連商品キーワードModify.SessionReturnPath = "商品Register.aspx";
			関連商品キーワードModify.SessionItemIndex = e.Item.ItemIndex;
			new PageTransfer("関連商品キーワードModify.aspx").Redirect();
		}
		#endregion dgd関連商品キーワードList

		#region dgd商品セットList

		/// <summary>
		/// A flat row shape for the set grid; 数量 is kept as text for display.
		/// </summary>
		private class 商品セットData
		{
			public string 商品セット_商品ID { get; set; }
			public string 商品セット_構成商品ID { get; set; }
			public string 商品セット_数量 { get; set; }
		}

		protected void dgd商品セットList_Load(object sender, EventArgs e)
		{
			if (IsPostBack) { return; }

			Create商品セットList();
		}

		/// <summary>
		/// Same steps as the keyword list: an empty list is attached if none exists, the count is
		/// shown, and rows are bound in list order.
		/// </summary>
		private void Create商品セットList()
		{
			//商品セットListへのポインタ取得
			if (!((Fenroto.Logistics.Customer.Common.Orm.Base.Base商品VO)(商品List.Session商品VO)).Has商品セットList)
			{
				((Fenroto.Logistics.Customer.Common.Orm.Base.Base商品VO)(商品List.Session商品VO)).商品セットList = new List<Fenroto.Logistics.Customer.Common.Orm.商品セットVO>();
			}

			List<商品セットVO> 商品セットVOs = ((Fenroto.Logistics.Customer.Common.Orm.Base.Base商品VO)(商品List.Session商品VO)).商品セットList;

			// 件数表示
			lbl商品セットAllCount.Text = 商品セットVOs.Count.ToString();

			var datas = new List<商品セットData>();
			for (int i = 0; i < 商品セットVOs.Count; i++)
			{
				商品セットVO 商品セットVO = 商品セットVOs[i];

				var data = new 商品セットData();

				data.商品セット_商品ID = 商品セットVO.商品ID;
				
				// 構成商品ID
				data.商品セット_構成商品ID = 商品セットVO.構成商品ID;
								
				// 数量
				data.商品セット_数量 = 商品セットVO.数量.ToString();
				
				datas.Add(data);
			}
			//商品セットVOListをListに変換しDataBind
			dgd商品セットList.DataSource = datas;
			dgd商品セットList.DataBind();
		}

		/// <summary>
		/// As with keywords, the index passed on is the row's position in the session 商品セットList.
		/// </summary>
		protected void dgd商品セットList_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			if (e.Item.ItemIndex == -1) { return; }

			CreateVO();
			商品セットModify.SessionReturnPath = "商品Register.aspx";
			商品セットModify.SessionItemIndex = e.Item.ItemIndex;
			new PageTransfer("商品セットModify.aspx").Redirect();
		}
		#endregion dgd商品セットList

		#region dgd商品画像List

		private class 商品画像Data
		{
			public string 商品画像_ファイル大名 { get; set; }
			public string 商品画像_ファイル大 { get; set; }
		}

		protected void dgd商品画像List_Load(object sender, EventArgs e)
		{
			if (IsPostBack) { return; }

			Create商品画像List();
		}

		/// <summary>
		/// Same steps as the keyword list, for the image entries; only the file name is copied into
		/// each row.
		/// </summary>
		private void Create商品画像List()
		{
			//商品画像Listへのポインタ取得
			if (!((Fenroto.Logistics.Customer.Common.Orm.Base.Base商品VO)(商品List.Session商品VO)).Has商品画像List)
			{
				((Fenroto.Logistics.Customer.Common.Orm.Base.Base商品VO)(商品List.Session商品VO)).商品画像List = new List<Fenroto.Logistics.Customer.Common.Orm.商品画像VO>();
			}

			List<商品画像VO> 商品画像VOs = ((Fenroto.Logistics.Customer.Common.Orm.Base.Base商品VO)(商品List.Session商品VO)).商品画像List;

			// 件数表示
			lbl商品画像AllCount.Text = 商品画像VOs.Count.ToString();

			var datas = new List<商品画像Data>();
			for (int i = 0; i < 商品画像VOs.Count; i++)
			{
				商品画像VO 商品画像VO = 商品画像VOs[i];

				var data = new 商品画像Data();

				data.商品画像_ファイル大名 = 商品画像VO.ファイル大名;
				
				datas.Add(data);
			}
			//商品画像VOListをListに変換しDataBind
			dgd商品画像List.DataSource = datas;
			dgd商品画像List.DataBind();
		}

		/// <summary>
		/// The index passed on is the row's position in the session 商品画像List.
		/// </summary>
		protected void dgd商品画像List_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			if (e.Item.ItemIndex == -1) { return; }

			CreateVO();
			商品画像Modify.SessionReturnPath = "商品Register.aspx";
			商品画像Modify.SessionItemIndex = e.Item.ItemIndex;
			new PageTransfer("商品画像Modify.aspx").Redirect();
		}
		#endregion dgd商品画像List

		/// <summary>
		/// PreRender runs after the click and change handlers, so visibility follows the final
		/// selection of this request, including values set in code.
		/// </summary>
		protected void crl商品_単価管理_PreRender(object sender, EventArgs e)
		{
			if(crl商品_単価管理.SelectedValue == "する")
			{
				// 表示
				plh商品_単価管理.Visible = true;
			}
			else
			{
				// 非表示
				plh商品_単価管理.Visible = false;
			}
		}

		/// <summary>
		/// Shows the reorder-point section only while 発注点管理 is "する"; the 在庫管理 handler can force it
		/// to "しない" and hide it.
		/// </summary>
		protected void crl商品_発注点管理_PreRender(object sender, EventArgs e)
		{
			if(crl商品_発注点管理.SelectedValue == "する")
			{
				// 表示
				plh商品_商品発注点.Visible = true;
			}
			else
			{
				// 非表示
				plh商品_商品発注点.Visible = false;
			}
		}

		protected void crl商品_セット管理_PreRender(object sender, EventArgs e)
		{
			if(crl商品_セット管理.SelectedValue == "する")
			{
				// 表示
				plh商品セットList.Visible = true;
			}
			else
			{
				// 非表示
				plh商品セットList.Visible = false;
			}
		}

		/// <summary>
		/// Counts existing products whose JAN code equals the entered one. It throws only when a
		/// code was entered and that count is above zero. For example, a code already used by one
		/// product gives a count of 1, and clbtn登録_Click shows the message.
		/// </summary>
		public void CheckJANコード(商品VO 商品VO)
		{
			商品Logic 商品Logic = new 商品Logic(SessionLoginUser);
			
			// JANコードのみで検索
			商品CVO 商品CVO = new 商品CVO();
			商品CVO.JANコード.Equal = 商品VO.JANコード;
			
			int count = 商品Logic.Count(商品CVO);

			// 件数による検索結果のチェック
			if (商品VO.JANコード.HasValue && count > 0)
			{
				throw new UserException("入力されたJANコードは既に登録されています。");
			}
		}
	}
}
