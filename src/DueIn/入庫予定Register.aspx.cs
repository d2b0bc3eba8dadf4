/*
 * Provides a form for entering a new 入庫予定 header together with its detail lines, all held in one
 * VO stored in 入庫予定List.Session入庫予定VO across this page and the detail register and modify pages.
 * On first load the supplier list is bound, and then the VO is either created or copied back into
 * the controls. Before leaving for a detail page, CreateVO writes the current inputs into that VO,
 * so they reappear when the user returns. Registration needs valid inputs and at least one detail
 * line; on success the session VO is cleared and the user is sent to the list page.
 */
using System;

using System.Collections.Generic;

using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Fenroto.Logistics.Common.Web;
using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Util.Exception;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.DueIn
{
	public class 入庫予定Register : BasePage
	{
		protected System.Web.UI.WebControls.TextBox txt入庫予定_入庫予定コード;
		protected RequiredFieldValidator vreq入庫予定_入庫予定コード;
		protected AjaxControlToolkit.ValidatorCalloutExtender vcreq入庫予定_入庫予定コード;
		protected PlaceHolder plh入庫予定_仕入先ID;
		protected DropDownList ddl入庫予定_仕入先ID;
		protected RequiredFieldValidator vreq入庫予定_仕入先ID;
		protected AjaxControlToolkit.ValidatorCalloutExtender vcreq入庫予定_仕入先ID;
		protected Fenroto.Common.Web.UI.Date.MaskedDateBox mdx入庫予定_予定日;
		protected Fenroto.Common.Web.UI.TextBox.MultiLineTextBox txa入庫予定_備考;
		protected CoolButton clbtn入庫予定明細登録;
		protected Label lbl入庫予定明細AllCount;
		protected Label lbl入庫予定明細CountUnit;
		protected DataGrid dgd入庫予定明細List;
		protected CustomValidator vcst入庫予定明細List;
		protected CoolButton clbtn登録;
		protected CoolButton clbtnリセット;
		protected CoolButton clbtn戻る;

		/// <summary>
		/// The calling page stores its own path here so that the back button knows where to return.
		/// </summary>
		private static readonly string SessionKey_ReturnPath = string.Format("{0}:ReturnPath", typeof(入庫予定Register).FullName);
		public static string SessionReturnPath
		{
			get { return (string)HttpContext.Current.Session[SessionKey_ReturnPath]; }
			set { HttpContext.Current.Session[SessionKey_ReturnPath] = value; }
		}

		/// <summary>
		/// String-only row bound to the detail grid, filled from each detail VO in
		/// Create入庫予定明細List.
		/// </summary>
		private class 入庫予定明細Data
		{
			public 入庫予定明細Data() { }

			public string 入庫予定明細_入庫予定明細ID
			{ get; set; }

			public string 入庫予定明細_商品ID
			{ get; set; }

			public string 入庫予定明細_商品_商品コード
			{ get; set; }

			public string 入庫予定明細_商品_商品名
			{ get; set; }

			public string 入庫予定明細_商品_JANコード
			{ get; set; }

			public string 入庫予定明細_予定数量
			{ get; set; }

			public string 入庫予定明細_実績数量
			{ get; set; }

			public string 入庫予定明細_ステータス
			{ get; set; }

			public string 入庫予定明細_商品_型番
			{ get; set; }
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			if (IsPostBack)
			{
				MaintainScrollPositionOnPostBack = true;
			}
			else
			{
				/** 页面初始化设置 **/
				SetUpPage();

				/** 编辑用入库预定VO的设置 **/
				if (入庫予定List.Session入庫予定VO == null)
				{
					// On a first visit an empty VO is created so that CreateVO and the detail grid
					// have an object to work on.
					入庫予定List.Session入庫予定VO = new 入庫予定VO();
				}
				else
				{
					// When returning from a detail page, this restores the header inputs saved by
					// CreateVO. SetUpPage runs first because the supplier dropdown must already be
					// bound before its SelectedValue can be set.
					SetUpVO(入庫予定List.Session入庫予定VO);
				}
			}
		}

		/// <summary>
		/// 画面初始化设置
		/// </summary>
		private void SetUpPage()
		{
			SetUpPage_ddl入庫予定_仕入先ID();

			/** 编辑画面初始化设置 **/
			if (入庫予定List.Session入庫予定VO != null
					&& 入庫予定List.Session入庫予定VO.Has入庫予定明細List
					&& 入庫予定List.Session入庫予定VO.入庫予定明細List.Count > 0)
			{
				/** 已有明细时，禁止更新仕入先ID **/
				ddl入庫予定_仕入先ID.Enabled = false;
			}
		}

		/// <summary>
		/// 仕入先ID初始化设置
		/// </summary>
		private void SetUpPage_ddl入庫予定_仕入先ID()
		{
			仕入先Logic logic = new 仕入先Logic(SessionLoginUser, null);
			SortInfo sortInfo = new SortInfo("仕入先.仕入先名", SortOrderType.ASC);
			// Suppliers are sorted by supplier name in ascending order.
			List<仕入先LVO> 仕入先LVOs = logic.Get仕入先LVOList(null, sortInfo, null, 0, true, null);
			if (仕入先LVOs.Count == 0)
			{
				// With no suppliers, the whole supplier field is hidden.
				plh入庫予定_仕入先ID.Visible = false;
			}
			else
			{
				ddl入庫予定_仕入先ID.DataTextField = "仕入先名";
				ddl入庫予定_仕入先ID.DataValueField = "仕入先ID";
				ddl入庫予定_仕入先ID.DataSource = 仕入先LVOs;
				ddl入庫予定_仕入先ID.DataBind();
				// A blank first item means no supplier is selected by default, so the required
				// validator fails until one is picked.
				ddl入庫予定_仕入先ID.Items.Insert(0, new ListItem());
			}
		}

		/// <summary>
		/// 编辑VO内容设置
		/// </summary>
		private void SetUpVO(入庫予定VO 入庫予定VO)
		{
			txt入庫予定_入庫予定コード.Text = 入庫予定VO.入庫予定コード;
			ddl入庫予定_仕入先ID.SelectedValue = 入庫予定VO.仕入先ID;
			mdx入庫予定_予定日.Value = 入庫予定VO.予定日;
			txa入庫予定_備考.Text = 入庫予定VO.備考;
		}

		/// <summary>
		/// 输入VO创建
		/// </summary>
		private 入庫予定VO CreateVO()
		{
			// Writes into the session VO in place rather than into a new object, so the detail
			// lines already in it are kept and that same object is returned.
			入庫予定VO 入庫予定VO = 入庫予定List.Session入庫予定VO;

			入庫予定VO.入庫予定コード = GeneratorUtil.ToStringValue(txt入庫予定_入庫予定コード.Text);
			入庫予定VO.仕入先ID = GeneratorUtil.ToStringValue(ddl入庫予定_仕入先ID.SelectedValue);
			入庫予定VO.予定日 = GeneratorUtil.ToDateTimeValue(mdx入庫予定_予定日.Value.ToString());
			入庫予定VO.備考 = GeneratorUtil.ToStringValue(txa入庫予定_備考.Text);

			return 入庫予定VO;
		}

		protected void clbtn入庫予定明細登録_Click(object sender, EventArgs e)
		{
			// Saves the header inputs into the session VO before leaving; the return value is not
			// needed because the session holds the object.
			CreateVO();

			/** 转移到明细登录画面 **/
			入庫予定明細Register.SessionReturnPath = "入庫予定Register.aspx";
			new PageTransfer("入庫予定明細Register.aspx").Redirect();
		}

		protected void clbtn登録_Click(object sender, EventArgs e)
		{
			/** 输入检查 **/
			if (Page.IsValid == false)
			{
				MessageAjax.SetError("エラーがあります");
				// Turned off so the page does not keep the scroll position after a failed check.
				MaintainScrollPositionOnPostBack = false;
				return;
			}
			/** 登录 **/
			try
			{
				new 入庫予定Logic(SessionLoginUser, null).Register(CreateVO(), true);
			}
			catch (UserException ex)
			{
				// Business errors are shown and the session VO is kept, so the user can correct
				// the input and register again.
				MessageAjax.SetError(ex.Message);
				return;
			}
			MessageAjax.SetInfo("登録しました。");

			/** 画面切换到一览 **/
			入庫予定List.Session入庫予定VO = null;
			// Because the VO is cleared before the redirect, the next visit to this page starts
			// with an empty entry.
			new PageTransfer("入庫予定List.aspx").Redirect();
		}

		protected void clbtnリセット_Click(object sender, EventArgs e)
		{
			/** 项目初始化 **/
			txt入庫予定_入庫予定コード.Text = string.Empty;
			// An empty value selects the blank item inserted at index 0. Only the header controls
			// are cleared; the detail lines in the session VO stay unchanged.
			ddl入庫予定_仕入先ID.SelectedValue = string.Empty;
			mdx入庫予定_予定日.Value = null;
			txa入庫予定_備考.Text = string.Empty;
		}

		protected void clbtn戻る_Click(object sender, EventArgs e)
		{
			// Goes back to whatever path the calling page stored in SessionReturnPath.
			new PageTransfer(SessionReturnPath).Redirect();
		}

		#region 明细

		protected void dgd入庫予定明細List_Load(object sender, EventArgs e)
		{
			if (!IsPostBack)
			{
				Create入庫予定明細List();
			}
		}

		private void Create入庫予定明細List()
		{
			// Guarantees a list exists, even an empty one, so the count label shows 0 and the loop
			// runs no times.
			if (入庫予定List.Session入庫予定VO.Has入庫予定明細List == false)
			{
				入庫予定List.Session入庫予定VO.入庫予定明細List = new List<入庫予定明細VO>();
			}
			List<入庫予定明細VO> 入庫予定明細VOs = 入庫予定List.Session入庫予定VO.入庫予定明細List;
			lbl入庫予定明細AllCount.Text = 入庫予定明細VOs.Count.ToString();
			List<入庫予定明細Data> 入庫予定明細Datas = new List<入庫予定明細Data>();
			for (int i = 0; i < 入庫予定明細VOs.Count; ++i)
			{
				入庫予定明細VO 入庫予定明細VO = 入庫予定明細VOs[i];

				入庫予定明細Data 入庫予定明細Data = new 入庫予定明細Data();

				入庫予定明細Data.入庫予定明細_入庫予定明細ID = 入庫予定明細VO.入庫予定明細ID.ToString();
				入庫予定明細Data.入庫予定明細_商品_商品コード = 入庫予定明細VO.商品.商品コード;
				入庫予定明細Data.入庫予定明細_商品_商品名 = 入庫予定明細VO.商品.商品名;
				入庫予定明細Data.入庫予定明細_商品_JANコード = 入庫予定明細VO.商品.JANコード;
				入庫予定明細Data.入庫予定明細_予定数量 = 入庫予定明細VO.予定数量.ToString();
				入庫予定明細Data.入庫予定明細_商品_型番 = 入庫予定明細VO.商品.型番;

				入庫予定明細Datas.Add(入庫予定明細Data);
			}

			dgd入庫予定明細List.DataSource = 入庫予定明細Datas;
			dgd入庫予定明細List.DataBind();
		}

		protected void dgd入庫予定明細List_ItemCommand(object source, DataGridCommandEventArgs e)
		{
			/** 标题行不处理 **/
			if (e.Item.ItemIndex == -1)
			{
				return;
			}

			/** VO创建 **/
			CreateVO();

			/** 画面转移到明细修改 **/
			入庫予定明細Modify.SessionReturnPath = "入庫予定Register.aspx";
			// The header inputs were saved just above so they survive the round trip. The row
			// position is passed on, and it matches the position in the session detail list
			// because the grid is bound in that order.
			入庫予定明細Modify.SessionItemIndex = e.Item.ItemIndex;

			new PageTransfer("入庫予定明細Modify.aspx").Redirect();
		}

		#endregion

		#region 验证

		protected void vcst入庫予定明細List_ServerValidate(object source, ServerValidateEventArgs args)
		{
			/** 明细件数检查 **/
			if (入庫予定List.Session入庫予定VO.Has入庫予定明細List == false
					|| 入庫予定List.Session入庫予定VO.入庫予定明細List.Count == 0)
			{
				// Otherwise args.IsValid keeps its default, so registration is blocked only when
				// there is no detail line.
				args.IsValid = false;
			}
		}

		#endregion
	}
}
