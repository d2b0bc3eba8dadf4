/*
 * Edits one supplier record and lists its contact persons. The record is held as a VO in
 * 仕入先List.Session仕入先VO, which is shared with the list page and the contact pages. On the first
 * request the page fetches the record and its contacts by Session仕入先ID, unless a VO is already in
 * session, and then fills the controls. Buttons that go to a contact page first copy the form back
 * into that VO, so unsaved edits survive the round trip. Modify, delete and back clear the VO, so
 * the next visit fetches fresh data.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Collections.Generic;
using Fenroto.Common.Util.Exception;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Common.Data;
using Fenroto.Common.Web.UI.TextBox;
using Fenroto.Common.Web.UI.Code;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Logic.Base;
using Fenroto.Logistics.Customer.Web.Common.Controls.SubControls;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.Supplier
{
	/// <summary>
	/// 仕入先に関する画面
	/// </summary>
	public partial class 仕入先Modify : BasePage
	{
		/// <summary>
		/// Session:仕入先
		/// </summary>
		private static readonly string SessionKey_仕入先ID = string.Format("{0}:仕入先ID", typeof(仕入先Modify).FullName);

		/// <summary>
		/// Reads and writes the supplier ID in the user's session, under a key built from this
		/// type's full name. It must be set before the page is opened, because every fetch, update
		/// and delete here uses it.
		/// </summary>
		public static String Session仕入先ID
		{
			get { return (String)HttpContext.Current.Session[SessionKey_仕入先ID]; }
			set { HttpContext.Current.Session[SessionKey_仕入先ID] = value; }
		}

		/// <summary>
		/// ページロード
		/// </summary>
		protected void Page_Load(object sender, EventArgs e)
        {
            if (this.IsPostBack)
            {
                // clbtn修正 switches this back off when validation fails.
                MaintainScrollPositionOnPostBack = true;
            }
            else
            {
                // When the user returns from a contact page, the session VO still holds the edits
                // that CreateVO saved. In that case it is reused instead of being fetched again.
                if (仕入先List.Session仕入先VO == null)
                {
                    Base仕入先Logic.Join Join = null;
                    仕入先Logic l仕入先Logic = new 仕入先Logic(SessionLoginUser, null);
                    仕入先List.Session仕入先VO = l仕入先Logic.Get仕入先LVO(Session仕入先ID, false, Join);
                    Base仕入先担当者Logic.Join Join仕入先担当者 = null;
                    仕入先担当者Logic l仕入先担当者Logic = new 仕入先担当者Logic(SessionLoginUser, null);
                    // The contact list is fetched on its own and attached to the VO. This line
                    // dereferences the VO fetched above, so that fetch must return a record.
                    仕入先List.Session仕入先VO.仕入先担当者List = l仕入先担当者Logic.Get仕入先担当者LVOListBy仕入先ID(Session仕入先ID, null, true, Join仕入先担当者).ToList();
                }
                this.SetUpPage();

                SetUpVO();
            }
        }

		#region コントロールイベントハンドラ
		/// <summary>
		/// 仕入先担当者登録ボタンクリック
		/// </summary>
		protected void clbtn仕入先担当者登録_Click(object sender, EventArgs e)
        {
            // Saves the current form values into the session VO. Page_Load then shows them again
            // when the user comes back, because the VO is no longer null.
            this.CreateVO();

            仕入先担当者Register.SessionReturnPath = "仕入先Modify.aspx";
            PageTransfer pageTransfer = new PageTransfer("仕入先担当者Register.aspx");
            pageTransfer.Redirect();
        }

		/// <summary>
		/// 修正ボタンクリック
		/// </summary>
		protected void clbtn修正_Click(object sender, EventArgs e)
        {
            if (!IsValid)
            {
                MessageAjax.SetError("エラーがあります");
                MaintainScrollPositionOnPostBack = false;
            }
            else
            {
                try
                {
                    仕入先Logic l仕入先Logic = new 仕入先Logic(SessionLoginUser, null);
                    // CreateVO updates the session VO in place, and the record is saved under
                    // Session仕入先ID.
                    l仕入先Logic.ModifyByPK(CreateVO(), Session仕入先ID, true);
                }
                catch (UserException ex)
                {
                    // When saving fails, the user stays on the page and the session VO keeps the
                    // entered values.
                    MessageAjax.SetError(ex.Message);
                    return;
                }
                MessageAjax.SetInfo("修正しました。");
                // Clearing the VO makes the next visit to this page fetch the saved state.
                仕入先List.Session仕入先VO = null;
                PageTransfer pageTransfer = new PageTransfer("仕入先List.aspx");
                pageTransfer.Redirect();
            }

        }

		/// <summary>
		/// リセットボタンクリック
		/// </summary>
		protected void clbtnリセット_Click(object sender, EventArgs e)
        {
            Base仕入先Logic.Join Join = null;
            仕入先Logic l仕入先Logic = new 仕入先Logic(SessionLoginUser, null);
            // Reset discards all edits by fetching the record again. SetUpVO can run before the
            // contacts are attached because it does not read them.
            仕入先List.Session仕入先VO = l仕入先Logic.Get仕入先LVO(Session仕入先ID, false, Join);
            SetUpVO();
            Base仕入先担当者Logic.Join Join仕入先担当者 = null;
            仕入先担当者Logic l仕入先担当者Logic = new 仕入先担当者Logic(SessionLoginUser, null);
            仕入先List.Session仕入先VO.仕入先担当者List = l仕入先担当者Logic.Get仕入先担当者LVOListBy仕入先ID(Session仕入先ID, null, true, Join仕入先担当者).ToList();
            // The grid is rebuilt here because its Load handler skips postbacks.
            this.Create仕入先担当者List();
        }

		/// <summary>
		/// 削除ボタンクリック
		/// </summary>
		protected void clbtn削除_Click(object sender, EventArgs e)
        {
            try
            {
                仕入先Logic l仕入先Logic = new 仕入先Logic(SessionLoginUser, null);
                l仕入先Logic.削除(Session仕入先ID, null);
            }
            catch (UserException ex)
            {
                MessageAjax.SetError(ex.Message);
                return;
            }
            MessageAjax.SetInfo("削除しました。");
            // Clears the VO of the deleted record before returning to the list.
            仕入先List.Session仕入先VO = null;
            
            PageTransfer pageTransfer = new PageTransfer("仕入先List.aspx");
            pageTransfer.Redirect();
        }

		/// <summary>
		/// 戻るボタンクリック
		/// </summary>
		protected void clbtn戻る_Click(object sender, EventArgs e)
        {
            // Leaving discards unsaved edits, because the VO is dropped and not saved.
            仕入先List.Session仕入先VO = null;
            PageTransfer pageTransfer = new PageTransfer("仕入先List.aspx");
            pageTransfer.Redirect();
        }
		#endregion

		#region インターフェース
		/// <summary>
		/// 入力部分初期化
		/// </summary>
		private void SetUpPage()
        {
        }

		/// <summary>
		/// 画面詳細部分にVOを設定する
		/// </summary>
		private void SetUpVO()
		{
			仕入先VO OrmVO = 仕入先List.Session仕入先VO;

			this.txt仕入先_仕入先コード.Text = OrmVO.仕入先コード;
			this.txt仕入先_仕入先名.Text = OrmVO.仕入先名;
			this.txt仕入先_仕入先名カナ.Text = OrmVO.仕入先名カナ;
			this.pst仕入先_郵便番号.郵便番号1 = OrmVO.郵便番号1;
			this.pst仕入先_郵便番号.郵便番号2 = OrmVO.郵便番号2;
			this.cdl仕入先_都道府県.SelectedValue = OrmVO.都道府県;
			this.txt仕入先_住所1.Text = OrmVO.住所1;
			this.txt仕入先_住所2.Text = OrmVO.住所2;
			this.txt仕入先_住所3.Text = OrmVO.住所3;
			this.txt仕入先_電話番号.Text = OrmVO.電話番号;
			this.txt仕入先_FAX番号.Text = OrmVO.FAX番号;
			this.txt仕入先_メールアドレス.Text = OrmVO.メールアドレス;
			this.txt仕入先_ホームページ.Text = OrmVO.ホームページ;
			this.txa仕入先_備考.Text = OrmVO.備考;
			this.lbl仕入先_仕入先ID.Text = OrmVO.仕入先ID;
			// Shows the update time as year/month/day and 24-hour hour:minute.
			this.lbl仕入先_更新日.Text = OrmVO.更新日.ToString("yyyy/MM/dd HH:mm");
			this.crl仕入先_表示.SelectedValue = OrmVO.表示;
		}

		/// <summary>
		/// 画面詳細部分のVOを設定する
		/// </summary>
		private 仕入先VO CreateVO()
        {
            // Changes the session object itself and returns the same reference, so the session VO
            // is updated even when the caller ignores the return value.
            仕入先VO OrmVO = 仕入先List.Session仕入先VO;

            OrmVO.仕入先コード = this.txt仕入先_仕入先コード.Text.ToStringValue();
            OrmVO.仕入先名 = this.txt仕入先_仕入先名.Text.ToStringValue();
            OrmVO.仕入先名カナ = this.txt仕入先_仕入先名カナ.Text.ToStringValue();
            OrmVO.郵便番号1 = this.pst仕入先_郵便番号.郵便番号1.ToStringValue();
            OrmVO.郵便番号2 = this.pst仕入先_郵便番号.郵便番号2.ToStringValue();
            OrmVO.都道府県 = this.cdl仕入先_都道府県.SelectedValue.ToStringValue();
            OrmVO.住所1 = this.txt仕入先_住所1.Text.ToStringValue();
            OrmVO.住所2 = this.txt仕入先_住所2.Text.ToStringValue();
            OrmVO.住所3 = this.txt仕入先_住所3.Text.ToStringValue();
            OrmVO.電話番号 = this.txt仕入先_電話番号.Text.ToStringValue();
            OrmVO.FAX番号 = this.txt仕入先_FAX番号.Text.ToStringValue();
            OrmVO.メールアドレス = this.txt仕入先_メールアドレス.Text.ToStringValue();
            OrmVO.ホームページ = this.txt仕入先_ホームページ.Text.ToStringValue();
            OrmVO.備考 = this.txa仕入先_備考.Text.ToStringValue();
            OrmVO.表示 = this.crl仕入先_表示.SelectedValue.ToStringValue();

            return OrmVO;
        }
		#endregion

		#region 子一覧
		/// <summary>
		/// 仕入先担当者一覧ロード
		/// </summary>
		protected void dgd仕入先担当者List_Load(object sender, EventArgs e)
		{
			// The grid is built only on the first request; on postbacks its rows come from view
			// state.
			if (IsPostBack) { return; }
			
			this.Create仕入先担当者List();
		}

		/// <summary>
		/// 仕入先担当者一覧作成
		/// </summary>
		private void Create仕入先担当者List()
		{
			// Replaces a missing contact list with an empty one, so the count label shows 0 and
			// the grid binds with no rows.
			if (!仕入先List.Session仕入先VO.Has仕入先担当者List)
			{
				仕入先List.Session仕入先VO.仕入先担当者List = new List<仕入先担当者VO>();
			}

			List<仕入先担当者VO> Listorm仕入先担当者VO = 仕入先List.Session仕入先VO.仕入先担当者List;
			this.lbl仕入先担当者AllCount.Text = Listorm仕入先担当者VO.Count.ToString();
			List<仕入先担当者Data> list仕入先担当者Data = new List<仕入先担当者Data>();
			// Copies each VO into a row object that holds only the columns the grid shows, keeping
			// the list order. Grid row indexes therefore match positions in the session list.
			for (int i = 0; i < Listorm仕入先担当者VO.Count; i++)
			{
				仕入先担当者VO ormVO = Listorm仕入先担当者VO[i];
				仕入先担当者Data 仕入先担当者Data = new 仕入先担当者Data();
				仕入先担当者Data.仕入先担当者_仕入先担当者ID = ormVO.仕入先担当者ID;
				仕入先担当者Data.仕入先担当者_仕入先担当者名 = ormVO.仕入先担当者名;
				仕入先担当者Data.仕入先担当者_部署 = ormVO.部署;
				仕入先担当者Data.仕入先担当者_役職 = ormVO.役職;
				仕入先担当者Data.仕入先担当者_電話番号 = ormVO.電話番号;
				list仕入先担当者Data.Add(仕入先担当者Data);
			}

			dgd仕入先担当者List.DataSource = list仕入先担当者Data;
			dgd仕入先担当者List.DataBind();
		}

		/// <summary>
		/// 仕入先担当者一覧 コマンド選択
		/// </summary>
		protected void dgd仕入先担当者List_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			// ItemIndex is -1 for rows that are not data rows, such as a header, so those commands
			// are ignored.
			if (e.Item.ItemIndex == -1) { return; }

			this.CreateVO();

			仕入先担当者Modify.SessionReturnPath = "仕入先Modify.aspx";
			// Passes the row's position in Session仕入先VO.仕入先担当者List, which the contact edit page
			// uses to find the contact.
			仕入先担当者Modify.SessionItemIndex = e.Item.ItemIndex;
			PageTransfer pageTransfer = new PageTransfer("仕入先担当者Modify.aspx");
			pageTransfer.Redirect();
		}
		#endregion

		/// <summary>
		/// 仕入先担当者一覧の行データ
		/// </summary>
		private class 仕入先担当者Data
		{
			public string 仕入先担当者_仕入先担当者ID { get; set; }
			public string 仕入先担当者_仕入先担当者名 { get; set; }
			public string 仕入先担当者_部署 { get; set; }
			public string 仕入先担当者_役職 { get; set; }
			public string 仕入先担当者_電話番号 { get; set; }
		}
	}
}
