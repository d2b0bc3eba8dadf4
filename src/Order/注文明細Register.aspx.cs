/*
 * Builds a 注文明細VO from the form and appends it to 注文List.Session注文VO.注文明細List, which the calling
 * 注文 page holds until its own button is pressed. Choosing a product fills the print options from
 * the product and fills price and tax from 商品単価Logic, or uses zero and "外税" when no product is
 * chosen or 単価管理 is "しない". 登録 checks the validators, then refuses a product already in the list,
 * and only then appends. SessionReturnPath must be 注文Register.aspx or 注文Modify.aspx, because the
 * label setup throws on any other value.
 */
using System;
using System.Web;
using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Data.Sequence;
using Fenroto.Common.Web.UI;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Customer.Common.Orm.Base;

namespace Fenroto.Logistics.Customer.Web.Order
{
	public partial class 注文明細Register : BasePage
	{
		private static readonly string SessionKey_ReturnPath = string.Format("{0}:ReturnPath", typeof(注文明細Register).FullName); 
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
		    // Returns to the calling page with the jump target "OrderDetail".
		    new PageTransfer(SessionReturnPath).SetJumpTo("OrderDetail").Redirect();

		}

		/// <summary>
		/// After a successful add, every input is cleared so the next line item can be entered on
		/// the same page.
		/// </summary>
		protected void clbtn連続登録_Click(object sender, EventArgs e)
		{
			var ret = 登録();
			if (ret == false)
			{
				return;
			}
			item注文明細_商品ID.Clear();
			txt注文明細_数量.Text = string.Empty;
			txt注文明細_販売単価.Text = string.Empty;
			cdl注文明細_税区分.Clear();
			txt注文明細_消費税.Text = string.Empty;
			txt注文明細_販売価格.Text = string.Empty;
			crl注文明細_ピッキングリスト印字.Clear();
			crl注文明細_納品書印字.Clear();
		}

		protected void clbtnリセット_Click(object sender, EventArgs e)
		{
			// Redirects to this page, so the next request is not a postback and SetUpPage runs
			// again; SessionReturnPath stays in session for the message.
			new PageTransfer("注文明細Register.aspx").Redirect();
		}

		protected void clbtn戻る_Click(object sender, EventArgs e)
		{
			new PageTransfer(SessionReturnPath).SetJumpTo("OrderDetail").Redirect();
		}

		private void SetUpPage()
		{
			SetUpPage_lblMessage();

		}

		private void SetUpPage_lblMessage()
		{
			string 注文;
			string 登録;
			switch (SessionReturnPath)
			{
				case "注文Register.aspx":
					注文 = "注文登録";
					登録 = "登録";
					break;
				case "注文Modify.aspx":
					注文 = "注文修正";
					登録 = "修正";
					break;
				default:
					throw new ArgumentOutOfRangeException("SessionReturnPath", SessionReturnPath, "不明な値です。");
			}

			// For example, a return path of "注文Modify.aspx" puts "注文修正" and "修正" into the message.
			lblMessage.Text = string.Format("{0}画面の{1}ボタンを押すまでは、内容は反映されません。",
				注文,
				登録);
		}

		#region CreateInstance

		/// <summary>
		/// Numeric fields are converted with ToIntValue, so they rely on the required and compare
		/// validators having passed. The product's code, name and 型番 are copied from the chosen
		/// 商品LVO into vo.商品 alongside the ID.
		/// </summary>
		private 注文明細VO CreateVO()
		{
			var vo = new 注文明細VO();
			vo.商品ID = GeneratorUtil.ToStringValue(item注文明細_商品ID.商品LVO.商品ID);
			vo.商品.商品コード = GeneratorUtil.ToStringValue(item注文明細_商品ID.商品LVO.商品コード);
			vo.商品.商品名 = GeneratorUtil.ToStringValue(item注文明細_商品ID.商品LVO.商品名);
			vo.数量 = GeneratorUtil.ToIntValue(txt注文明細_数量.Text);
			vo.販売単価 = GeneratorUtil.ToIntValue(txt注文明細_販売単価.Text);
			vo.税区分 = GeneratorUtil.ToStringValue(cdl注文明細_税区分.SelectedValue);
			vo.消費税 = GeneratorUtil.ToIntValue(txt注文明細_消費税.Text);
			vo.販売価格 = GeneratorUtil.ToIntValue(txt注文明細_販売価格.Text);
			vo.ピッキングリスト印字 = GeneratorUtil.ToStringValue(crl注文明細_ピッキングリスト印字.SelectedValue);
			vo.納品書印字 = GeneratorUtil.ToStringValue(crl注文明細_納品書印字.SelectedValue);
			vo.商品.型番 = GeneratorUtil.ToStringValue(item注文明細_商品ID.商品LVO.型番);
			return vo;
		}

		#endregion

		/// <summary>
		/// Order matters: validators first, then the duplicate-product scan over the existing
		/// lines, then the append. Returning false leaves the list unchanged.
		/// </summary>
		private bool 登録()
		{
			// 入力エラー
			if (Page.IsValid == false)
			{
				MessageAjax.SetError("エラーがあります");
				this.MaintainScrollPositionOnPostBack = false;

				return false;
			}

			//  データチェック

			for (var i = 0; i < 注文List.Session注文VO.注文明細List.Count; i++)
			{
				// For example, if the list already has a line whose 商品ID.Value matches the chosen
				// product's 商品ID, an error is shown and nothing is added.
				var 注文明細VO = 注文List.Session注文VO.注文明細List[i];
// ReSharper disable once PossibleNullReferenceException
				if (item注文明細_商品ID.商品LVO.商品ID == 注文明細VO.商品ID.Value)
				{
					MessageAjax.SetError("注文には同一商品を登録することはできません。");
					return false;
				}
			}

			//  データ作成
			
			// ReSharper disable once AssignNullToNotNullAttribute
			注文List.Session注文VO.注文明細List.Add(CreateVO());

			//  関連処理
			return true;
		}



		/// <summary>
		/// With no product chosen, the price and tax fields are reset to zero and "外税", and the
		/// print options are left as they are.
		/// </summary>
		protected void item注文明細_商品ID_SelectedItemChanged(object sender, EventArgs e)
		{
			var vo = item注文明細_商品ID.商品LVO;
			if (vo == null)
			{
				txt注文明細_販売単価.Text = "0";
				cdl注文明細_税区分.SelectedValue = "外税";
				txt注文明細_消費税.Text = "0";
				return;
			}
			// ピッキングリスト印字、納品書印字
			crl注文明細_ピッキングリスト印字.SelectedValue = vo.ピッキングリスト印字;
			crl注文明細_納品書印字.SelectedValue = vo.納品書印字;

			// 単価管理
			if (vo.単価管理 == "しない")
			{
				txt注文明細_販売単価.Text = "0";
				cdl注文明細_税区分.SelectedValue = "外税";
				txt注文明細_消費税.Text = "0";
				return;
			}

			var logic = new 商品単価Logic(SessionLoginUser);
			// Otherwise the stored unit price, tax class and tax for the product fill the form.
			var lvo = logic.Get商品単価LVO(vo.商品ID, true);
			txt注文明細_販売単価.Text = lvo.販売単価.ToString();
			cdl注文明細_税区分.SelectedValue = lvo.税区分;
			txt注文明細_消費税.Text = lvo.消費税.ToString();
		}
	}
}
