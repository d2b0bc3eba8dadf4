/*
 * Registers a supplier by editing one supplier VO kept in session by 仕入先List. On first load the VO
 * is copied into the form controls, and CreateVO copies the controls back into that same object
 * before any move to a contact screen or a save. The contact grid is built from the VO's contact
 * list. A successful Register passes the filled VO to 仕入先Logic, clears the session VO and
 * redirects to the list page, while the return button goes to the path held in SessionReturnPath.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI.WebControls;

using Fenroto.Common.Web.UI.Code;
using Fenroto.Common.Web.Util;

using Fenroto.Common.Data.Generator;

using Fenroto.Logistics.Common.Web;

using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Logic.Base;
using Fenroto.Common.Util.Exception;
using Fenroto.Logistics.Customer.Common.Orm;

using Fenroto.Logistics.Customer.Common.Orm.Base;


namespace Fenroto.Logistics.Customer.Web.Supplier {
	/// <summary>
	/// 仕入先登録画面のクラスです。
	/// </summary> 
	public partial class 仕入先Register : BasePage {

		/// <summary>
		/// 戻り先パスを保持するセッションキーです。
		/// </summary>
		private static readonly string SessionKey_ReturnPath = string.Format("{0}:ReturnPath", typeof(仕入先Register).FullName);


		/// <summary>
		/// 戻り先パスを取得・設定します。<para/>
		/// ログアウトしない限り保持する。
		/// </summary>
		public static string SessionReturnPath {
			get {
				// Stored in the current user's session under a key built from this class's full
				// name, so it does not clash with return paths kept by other pages; returns null
				// if never set.
				return (string)HttpContext.Current.Session[SessionKey_ReturnPath];
			}
			set {
				HttpContext.Current.Session[SessionKey_ReturnPath] = value;
			}
		}




		/// <summary>
		/// ページロードイベント
		/// </summary> 
		protected void Page_Load(object sender, EventArgs e) {
			if (IsPostBack) {
                // On postback nothing is reloaded: controls keep their posted values and the
                // session VO is left as it is.
                this.MaintainScrollPositionOnPostBack = true;		// ポストバック時のスクロールを保持
				return;
			}

			SetUpPage();
			// A VO already in session, for example after coming back from a contact screen, is
			// shown in the controls; otherwise an empty VO is stored so CreateVO and the contact
			// grid always have an object to work on.
			if (仕入先List.Session仕入先VO == null) {
				仕入先List.Session仕入先VO = new 仕入先VO();					// 新規のVOで初期化
			}
			else {
				SetUpVO(仕入先List.Session仕入先VO);
				
			}
		}
 

        #region イベントハンドラ

		/// <summary>
		/// 仕入先担当者登録ボタンが押された
		/// </summary> 
		protected void clbtn仕入先担当者登録_Click(object sender, EventArgs e) {
            // 始めに仕入先VOを取る
            CreateVO();
			// 戻り先を登録画面にセットしておく
			仕入先担当者Register.SessionReturnPath = "仕入先Register.aspx";
			// CreateVO runs before the redirect so that supplier fields typed so far are kept in
			// the session VO and shown again on return.
			new PageTransfer("仕入先担当者Register.aspx").Redirect();
		}



		/// <summary>
		/// 登録ボタンが押された
		/// </summary> 
		protected void clbtn登録_Click(object sender, EventArgs e) {
			if (IsValid == false) {
				MessageAjax.SetError("エラーがあります");
                this.MaintainScrollPositionOnPostBack = false;        // ポストバック時のスクロール位置を先頭にする

				return;
			}

			// 登録
			仕入先Logic Logic = new 仕入先Logic(SessionLoginUser, null);
			try {
				// CreateVO fills the session VO itself, so the object registered is the one that
				// also carries the contact list.
				Logic.Register(CreateVO(), true);
			}
			catch (UserException ex) {
				// On a UserException the page stays open with the message, and the session VO is
				// kept so the form can be corrected and sent again.
				MessageAjax.SetError(ex.Message);
				return;
			}
			MessageAjax.SetInfo("登録しました。");
			// Clearing the session VO makes the next visit to this page start from a new empty VO.
			仕入先List.Session仕入先VO = null;

			new PageTransfer("仕入先List.aspx").Redirect();
		}




		/// <summary>
		/// リセットボタンが押された
		/// </summary> 
		protected void clbtnリセット_Click(object sender, EventArgs e) {
			// Only the supplier controls are cleared; the session VO and its contacts keep their
			// values until CreateVO next overwrites the fields.
			txt仕入先_仕入先コード.Text = string.Empty;
			txt仕入先_仕入先名.Text = string.Empty;
			txt仕入先_仕入先名カナ.Text = string.Empty;
			pst仕入先_郵便番号.郵便番号1 = string.Empty;
			pst仕入先_郵便番号.郵便番号2 = string.Empty;
			((BaseCodeUserControl)cdl仕入先_都道府県).Clear();
			txt仕入先_住所1.Text = string.Empty;
			txt仕入先_住所2.Text = string.Empty;
			txt仕入先_住所3.Text = string.Empty;
			txt仕入先_電話番号.Text = string.Empty;
			txt仕入先_FAX番号.Text = string.Empty;
			txt仕入先_メールアドレス.Text = string.Empty;
			txt仕入先_ホームページ.Text = string.Empty;
			txa仕入先_備考.Text = string.Empty;
		}


		/// <summary>
		/// 戻るボタンが押された
		/// </summary> 
		protected void clbtn戻る_Click(object sender, EventArgs e) {
			new PageTransfer(SessionReturnPath).Redirect();
		}

		#endregion



		/// <summary>
		/// ページの情報をセットアップします。<para />
		/// </summary>
		private void SetUpPage() {}



		/// <summary>
		/// 仕入先のVOをセットします
		/// </summary> 
		private void SetUpVO(仕入先VO 仕入先VO) {
			txt仕入先_仕入先コード.Text = 仕入先VO.仕入先コード;
			txt仕入先_仕入先名.Text = 仕入先VO.仕入先名;
			txt仕入先_仕入先名カナ.Text = 仕入先VO.仕入先名カナ;
			pst仕入先_郵便番号.郵便番号1 = 仕入先VO.郵便番号1;
			pst仕入先_郵便番号.郵便番号2 = 仕入先VO.郵便番号2;
			cdl仕入先_都道府県.SelectedValue = 仕入先VO.都道府県;
			txt仕入先_住所1.Text = 仕入先VO.住所1;
			txt仕入先_住所2.Text = 仕入先VO.住所2;
			txt仕入先_住所3.Text = 仕入先VO.住所3;
			txt仕入先_電話番号.Text = 仕入先VO.電話番号;
			txt仕入先_FAX番号.Text = 仕入先VO.FAX番号;
			txt仕入先_メールアドレス.Text = 仕入先VO.メールアドレス;
			txt仕入先_ホームページ.Text = 仕入先VO.ホームページ;
			txa仕入先_備考.Text = 仕入先VO.備考;
		}




		/// <summary>
		/// 仕入先VOオブジェクトを作成して、セッション情報を作る
		/// </summary> 
		private 仕入先VO CreateVO() {
			// Works on the session object in place rather than a copy, so Session仕入先VO must not be
			// null, which Page_Load ensures on first load.
			仕入先VO 仕入先VO = 仕入先List.Session仕入先VO;
			
			仕入先VO.仕入先コード = GeneratorUtil.ToStringValue(txt仕入先_仕入先コード.Text);
			仕入先VO.仕入先名 = GeneratorUtil.ToStringValue(txt仕入先_仕入先名.Text);
			仕入先VO.仕入先名カナ = GeneratorUtil.ToStringValue(txt仕入先_仕入先名カナ.Text);
			仕入先VO.郵便番号1 = GeneratorUtil.ToStringValue(pst仕入先_郵便番号.郵便番号1);
			仕入先VO.郵便番号2 = GeneratorUtil.ToStringValue(pst仕入先_郵便番号.郵便番号2);
			仕入先VO.都道府県 = GeneratorUtil.ToStringValue(cdl仕入先_都道府県.SelectedValue);
			仕入先VO.住所1 = GeneratorUtil.ToStringValue(txt仕入先_住所1.Text);
			仕入先VO.住所2 = GeneratorUtil.ToStringValue(txt仕入先_住所2.Text);
			仕入先VO.住所3 = GeneratorUtil.ToStringValue(txt仕入先_住所3.Text);
			仕入先VO.電話番号 = GeneratorUtil.ToStringValue(txt仕入先_電話番号.Text);
			仕入先VO.FAX番号 = GeneratorUtil.ToStringValue(txt仕入先_FAX番号.Text);
			仕入先VO.メールアドレス = GeneratorUtil.ToStringValue(txt仕入先_メールアドレス.Text);
			仕入先VO.ホームページ = GeneratorUtil.ToStringValue(txt仕入先_ホームページ.Text);
			仕入先VO.備考 = GeneratorUtil.ToStringValue(txa仕入先_備考.Text);
			
			return 仕入先VO;
		}





		/// <summary>
		/// 仕入先担当者List-ロードイベント。
		/// </summary> 
		protected void dgd仕入先担当者List_Load(object sender, EventArgs e) {
			// The grid is filled only on first load; postbacks do not rebind it here.
			if (IsPostBack) return;
			
			Create仕入先担当者List();
		}

		/// <summary>
		/// 仕入先担当者のDataGridの内容を生成する
		/// </summary> 
		private void Create仕入先担当者List() {
			// An empty list is created for a new supplier so the count label shows 0 and the grid
			// binds with no rows.
			if (仕入先List.Session仕入先VO.Has仕入先担当者List == false) {
				仕入先List.Session仕入先VO.仕入先担当者List = new List<仕入先担当者VO>();
			}

			List<仕入先担当者VO> 仕入先担当者VOList = 仕入先List.Session仕入先VO.仕入先担当者List;
			lbl仕入先担当者AllCount.Text = 仕入先担当者VOList.Count.ToString();
			
			// Each contact VO becomes a flat row with only the five shown fields, in list order;
			// two contacts give a count of "2" and two rows.
			List<仕入先担当者Data> 仕入先担当者DataList = new List<仕入先担当者Data>();
			for (int i = 0; i < 仕入先担当者VOList.Count; i++) {
				仕入先担当者VO 仕入先担当者VO = 仕入先担当者VOList[i];
				
				仕入先担当者Data 仕入先担当者Data = new 仕入先担当者Data();
				
				仕入先担当者Data.仕入先担当者_仕入先担当者ID = 仕入先担当者VO.仕入先担当者ID;
				仕入先担当者Data.仕入先担当者_仕入先担当者名 = 仕入先担当者VO.仕入先担当者名;
				仕入先担当者Data.仕入先担当者_部署 = 仕入先担当者VO.部署;
				仕入先担当者Data.仕入先担当者_役職 = 仕入先担当者VO.役職;
				仕入先担当者Data.仕入先担当者_電話番号 = 仕入先担当者VO.電話番号;

				仕入先担当者DataList.Add(仕入先担当者Data);
			}
			dgd仕入先担当者List.DataSource = 仕入先担当者DataList;
			dgd仕入先担当者List.DataBind();
		}


		/// <summary>
		/// 仕入先担当者List-編集イベント
		/// </summary> 
		protected void dgd仕入先担当者List_ItemCommand(object source, DataGridCommandEventArgs e) {
			// An index of -1 means the command came from an item that is not a data row, such as
			// the header, so it is ignored.
			if (e.Item.ItemIndex == -1) return;
			
			// 始めに仕入先VOを取る
			CreateVO();
			// 戻り先と編集対象の行を修正画面にセットしておく
			仕入先担当者Modify.SessionReturnPath = "仕入先Register.aspx";
			// The row index equals the contact's position in 仕入先担当者List because the rows were
			// built in list order.
			仕入先担当者Modify.SessionItemIndex = e.Item.ItemIndex;
			new PageTransfer("仕入先担当者Modify.aspx").Redirect();
		}

		/// <summary>
		/// 仕入先担当者のDataGridに表示する1行分のデータです
		/// </summary> 
		private class 仕入先担当者Data {
			public string 仕入先担当者_仕入先担当者ID { get; set; }
			public string 仕入先担当者_仕入先担当者名 { get; set; }
			public string 仕入先担当者_部署 { get; set; }
			public string 仕入先担当者_役職 { get; set; }
			public string 仕入先担当者_電話番号 { get; set; }
		}
        
	}
}
