/*
 * Adds a 関連商品キーワードVO to 商品List.Session商品VO's 関連商品キーワードList, which the calling register or modify
 * page then holds until its own button is pressed. The first load fills the keyword dropdown,
 * sorted by 表示順 with a blank first entry, and sets a message that depends on SessionReturnPath.
 * The custom validator rejects a keyword already in the list, and 登録 adds a VO only when the page
 * is valid. SessionReturnPath must be 商品Register.aspx or 商品Modify.aspx, and Session商品VO must be
 * set before this page is used.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Customer.Common.Orm.Base;

namespace Fenroto.Logistics.Customer.Web.ItemGarsavo
{
	public partial class 関連商品キーワードRegister : BasePage
	{
		private static readonly string SessionKey_ReturnPath = string.Format("{0}:ReturnPath", typeof(関連商品キーワードRegister).FullName); 
		public static string SessionReturnPath
		{
			get
			{
				return (string)HttpContext.Current.Session[SessionKey_ReturnPath];
			}
			set
			{
				HttpContext.Current.Session[SessionKey_ReturnPath] = value; 
			}
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			if (IsPostBack)
			{
				MaintainScrollPositionOnPostBack = true;
				return;
			}

			SetUpPage();
		}

		protected void clbtn登録_Click(object sender, EventArgs e)
		{
			var ret = 登録();
			if(ret == false)
			{
			    return;
			}

			// Returns to the calling page with the jump target "Keyword".
			new PageTransfer(SessionReturnPath).SetJumpTo("Keyword").Redirect();
		}

		/// <summary>
		/// Stays on this page after adding, selecting the blank entry so another keyword can be
		/// chosen.
		/// </summary>
		protected void clbtn連続登録_Click(object sender, EventArgs e)
		{
			var ret = 登録();
			if(ret == false)
			{
				return;
			}

			// clear
			ddl関連商品キーワード_商品キーワードID.SelectedValue = string.Empty;
			
		}

		/// <summary>
		/// Page.IsValid includes the duplicate check in vcst関連商品キーワード_ServerValidate, so a keyword
		/// already in the list is never added twice.
		/// </summary>
		private bool 登録()
		{
			//  入力エラー

			if (Page.IsValid == false)
			{
				MessageAjax.SetError("エラーがあります");
				this.MaintainScrollPositionOnPostBack = false;

				return false;
			}

			//  データ作成
			商品List.Session商品VO.関連商品キーワードList.Add(CreateVO());

			//  関連処理

			return true;
		}

		protected void clbtnリセット_Click(object sender, EventArgs e)
		{
			ddl関連商品キーワード_商品キーワードID.SelectedValue = string.Empty;
		}

		protected void clbtn戻る_Click(object sender, EventArgs e)
		{
			new PageTransfer(SessionReturnPath).SetJumpTo("Keyword").Redirect();

		}

		private void SetUpPage()
		{
			//  ddl関連商品キーワード_商品キーワードID 検索条件作成

			var logic = new 商品キーワードLogic(SessionLoginUser);

			var sortInfo = new SortInfo("商品キーワード.表示順", SortOrderType.Ascending);

			var list = logic.Get商品キーワードLVOList(null, sortInfo, null, 0, true);

			ddl関連商品キーワード_商品キーワードID.DataTextField = "商品キーワード名";
			ddl関連商品キーワード_商品キーワードID.DataValueField = "商品キーワードID";
			ddl関連商品キーワード_商品キーワードID.DataSource = list;
			ddl関連商品キーワード_商品キーワードID.DataBind();
			// The blank item has an empty value, which is what the clear and reset handlers
			// select.
			ddl関連商品キーワード_商品キーワードID.Items.Insert(0, new ListItem());

			SetUpPage_lblMessage();

		}
		private void SetUpPage_lblMessage()
		{
			string 登録;
			// Any value other than the two pages throws; for example, "商品Modify.aspx" sets the
			// label text to "修正".
			switch (SessionReturnPath)
			{
				case "商品Register.aspx":
					登録 = "登録";
					break;
				case "商品Modify.aspx":
					登録 = "修正";
					break;
				default:
					throw new ArgumentOutOfRangeException("SessionReturnPath", SessionReturnPath, "不明な値です。");
			}

			lblMessage.Text = string.Format("前画面の{0}ボタンを押すまでは、内容は反映されません。",
				登録);
		}

		private 関連商品キーワードVO CreateVO()
		{
			var vo = new 関連商品キーワードVO();
			
			

			vo.商品キーワードID = GeneratorUtil.ToStringValue(ddl関連商品キーワード_商品キーワードID.SelectedValue);
			// The name is copied from the selected item's text, so the list entry carries a
			// display name as well as the ID.
			vo.商品キーワード.商品キーワード名 = GeneratorUtil.ToStringValue(ddl関連商品キーワード_商品キーワードID.SelectedItem.Text);

			return vo;
		}

        /// <summary>
        /// Marks input invalid when the selected ID matches an existing entry; args.IsValid is left
        /// unchanged otherwise, including when the list is empty.
        /// </summary>
        protected void vcst関連商品キーワード_ServerValidate(object source, ServerValidateEventArgs args)
        {
            for (var i = 0; i < 商品List.Session商品VO.関連商品キーワードList.Count; i++)
            {
                var 関連商品キーワードVO = 商品List.Session商品VO.関連商品キーワードList[i];
                if (関連商品キーワードVO.商品キーワードID == ddl関連商品キーワード_商品キーワードID.SelectedValue)
                {
                    args.IsValid = false;
                    return;
                }
            }
        }
    }
}
