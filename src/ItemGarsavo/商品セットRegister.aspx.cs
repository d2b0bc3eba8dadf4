/*
 * Lets the user pick one component product and a quantity, then appends that entry to the
 * in-session 商品セットList of 商品List instead of saving it. The drop-down is filled only on the first
 * request. Register and back both return to SessionReturnPath with the "Set" jump target, so the
 * calling page must store that path before sending the user here.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Collections.Generic;
using Fenroto.Common.Web;
using Fenroto.Common.Web.Util;
using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Util;
using Fenroto.Common.Util.Exception;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.ItemGarsavo {
	public partial class 商品セットRegister : BasePage {
		#region プロパティ

		/// <summary>
		/// Kept in session so it survives this page's postbacks until register or back reads it.
		/// </summary>
		public static string SessionReturnPath {
			get { return ((string) HttpContext.Current.Session[SessionKey_ReturnPath]); }
			set { HttpContext.Current.Session[SessionKey_ReturnPath] = value; }
		}
		/// <summary>
		/// Prefixing the key with the type's full name keeps it apart from other pages' session
		/// entries.
		/// </summary>
		private static readonly string SessionKey_ReturnPath = string.Format("{0}:" + "ReturnPath", typeof(商品セットRegister).FullName);

		#endregion

		#region イベント

		protected void Page_Load(object sender, EventArgs e) {
			if (IsPostBack) {
				MaintainScrollPositionOnPostBack = true;
			} else {
				SetUpPage();
			}
		}

		protected void clbtn登録_Click(object sender, EventArgs e) {
			// ページバリデーション
			if (!Page.IsValid) {
				MessageAjax.SetError("エラーがあります");
				MaintainScrollPositionOnPostBack = false;
				return;
			}
			// Only the in-session list changes, and an invalid page returns above before anything
			// is added.
			商品List.Session商品VO.商品セットList.Add(CreateVO());
			PageTransfer transfer = new PageTransfer(SessionReturnPath);
			transfer.SetJumpTo("Set");
			transfer.Redirect();
		}

		protected void clbtnリセット_Click(object sender, EventArgs e) {
			// Selects the blank item that SetUpPage inserts at index 0.
			ddl商品セット_構成商品ID.SelectedValue = string.Empty;
			txt商品セット_数量.Text = string.Empty;
		}

		protected void clbtn戻る_Click(object sender, EventArgs e) {
			PageTransfer transfer = new PageTransfer(SessionReturnPath);
			transfer.SetJumpTo("Set");
			transfer.Redirect();
		}

		#endregion

		#region メソッド

		private void SetUpPage() {
			List<商品LVO> 商品LVOList = new 商品Logic(SessionLoginUser).Get商品LVOList(null, null, null);
			ddl商品セット_構成商品ID.DataTextField = "商品名";
			ddl商品セット_構成商品ID.DataValueField = "商品ID";
			ddl商品セット_構成商品ID.DataSource = 商品LVOList;
			ddl商品セット_構成商品ID.DataBind();
			// The blank first item gives the list an unselected state, and reset returns to it.
			ddl商品セット_構成商品ID.Items.Insert(0, new ListItem());
		}

		private 商品セットVO CreateVO() {
			商品セットVO vo = new 商品セットVO();
			vo.構成商品ID = GeneratorUtil.ToStringValue(ddl商品セット_構成商品ID.SelectedValue);
			// CreateVO runs only after page validation has passed.
			vo.数量 = GeneratorUtil.ToIntValue(txt商品セット_数量.Text);
			return vo;
		}

		#endregion
	}
}
