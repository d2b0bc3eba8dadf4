/*
 * Edits one 入庫予定 record and lists its 入庫予定明細 rows, with state kept in session. Session入庫予定ID names
 * the record. 入庫予定List.Session入庫予定VO holds the working copy, which this page shares with the
 * detail register and modify pages. The first load reads that copy from the database only when it
 * is null, so coming back from a detail page keeps edits not yet saved. Before each transfer,
 * CreateVO writes the form into the same object. Saving, cancelling and going back clear it, and
 * the record's status decides which actions are shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using AjaxControlToolkit;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Logic.Base;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Util;
using Fenroto.Common.Util.Exception;
using Fenroto.Common.Web.UI.Date;
using Fenroto.Common.Web.UI.TextBox;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Orm.Base;

namespace Fenroto.Logistics.Customer.Web.DueIn
{
	public partial class 入庫予定Modify : BasePage
	{
		#region Constants ================================================================

		/// <summary>
		/// Prefixing the type's full name keeps this entry apart from other session keys that also
		/// end in 入庫予定ID.
		/// </summary>
		private static readonly string SessionKey_入庫予定ID = string.Format("{0}:入庫予定ID", typeof(入庫予定Modify).FullName);
		
		#endregion //Constants

		#region Properties ===============================================================

		/// <summary>
		/// Must be set before navigating here; it is the database key for the first load, for 修正
		/// and for キャンセル.
		/// </summary>
		public static string Session入庫予定ID
		{
			get { return (string)HttpContext.Current.Session[SessionKey_入庫予定ID]; }
			set { HttpContext.Current.Session[SessionKey_入庫予定ID] = value; }
		}

		#endregion //Properties

		#region Page Events ==============================================================

		protected void Page_Load(object sender, EventArgs e)
		{
			// 初回のみ。
			if (IsPostBack)
			{
				// SCROLL位置を維持する。
				MaintainScrollPositionOnPostBack = true;
			}
			else
			{
				// A non-null object means the user came back from a detail page, so it is reused
				// instead of reloaded.
				if (入庫予定List.Session入庫予定VO == null)
				{
					// 入庫予定を取得。
					入庫予定List.Session入庫予定VO = new 入庫予定Logic(SessionLoginUser)
																.Get入庫予定LVO(Session入庫予定ID, true, null);
					// 入庫予定明細を取得。
					入庫予定List.Session入庫予定VO.入庫予定明細List = new 入庫予定明細Logic(SessionLoginUser)
																				.Get入庫予定明細LVOListBy入庫予定ID(入庫予定List.Session入庫予定VO.入庫予定ID, new SortInfo("入庫予定明細.入庫予定ID,入庫予定明細.入庫予定明細ID"), true,
																				delegate(入庫予定明細DAO 入庫予定明細DAO)
																				{
																					// These joins are needed because Create入庫予定明細List
																					// reads ent.商品 and ent.ステータスName for every row.
																					入庫予定明細DAO.Join商品(false, null);
																					入庫予定明細DAO.JoinName();
																				}).ToList();
				}

				// The supplier list must be bound before SetUpVO assigns SelectedValue, so that
				// the value can match an item.
				SetUpPage();
				SetUpVO(入庫予定List.Session入庫予定VO);
			}
		}

		#endregion //Page Events

		#region Form Event ===============================================================

		protected void clbtn入庫予定明細登録_Click(object sender, EventArgs e)
		{
			// Copies the current inputs into the shared session object so they are still there
			// when the register page returns here.
			CreateVO();

			入庫予定明細Register.SessionReturnPath = "入庫予定Modify.aspx";
			new PageTransfer("入庫予定明細Register.aspx").Redirect();
		}

		protected void clbtn修正_Click(object sender, EventArgs e)
		{
			// This includes vcst入庫予定明細List, which rejects a record whose detail list is missing.
			if (!Page.IsValid)
			{
				MessageAjax.SetError("エラーがあります");
				// Undoes the scroll restore set in Page_Load for this postback.
				MaintainScrollPositionOnPostBack = false;
				return;
			}
			try
			{
				// The header and its detail list are saved together from the session object, keyed
				// by Session入庫予定ID.
				new 入庫予定Logic(SessionLoginUser).ModifyByPK(CreateVO(), Session入庫予定ID, true);
			}
			catch (UserException ex)
			{
				// Only UserException is shown, and the user stays on the page with the edits in
				// place; other exceptions propagate.
				MessageAjax.SetError(ex.Message);
				return;
			}
			MessageAjax.SetInfo("修正しました。");
			// Clearing the object makes the next visit reload from the database.
			入庫予定List.Session入庫予定VO = null;
			new PageTransfer("入庫予定List.aspx").Redirect();
		}
		
		/// <summary>
		/// Discards unsaved edits: reloads the header, rebinds the controls, then reloads the
		/// details. The grid is rebuilt here because its Load handler binds only on the first
		/// request.
		/// </summary>
		protected void clbtnリセット_Click(object sender, EventArgs e)
		{
			入庫予定List.Session入庫予定VO = new 入庫予定Logic(SessionLoginUser)
															.Get入庫予定LVO(入庫予定List.Session入庫予定VO.入庫予定ID, true, null);
			SetUpVO(入庫予定List.Session入庫予定VO);
			入庫予定List.Session入庫予定VO.入庫予定明細List = new 入庫予定明細Logic(SessionLoginUser)
																		.Get入庫予定明細LVOListBy入庫予定ID(入庫予定List.Session入庫予定VO.入庫予定ID, new SortInfo("入庫予定明細.入庫予定ID,入庫予定明細.入庫予定明細ID"), true,
																		delegate(入庫予定明細DAO 入庫予定明細DAO)
																		{
																			入庫予定明細DAO.Join商品(false, null);
																			入庫予定明細DAO.JoinName();
																		}).ToList();

			Create入庫予定明細List();
		}

		protected void clbtnキャンセル_Click(object sender, EventArgs e)
		{
			try
			{
				//ステータスを「キャンセル」に更新。
				new 入庫予定Logic(SessionLoginUser).キャンセル(Session入庫予定ID);
			}
			catch (UserException ex)
			{
				MessageAjax.SetError(ex.Message);
				return;
			}
			MessageAjax.SetInfo("キャンセルしました。");
			// As after 修正, the cached copy is dropped so the list and any later edit start fresh.
			入庫予定List.Session入庫予定VO = null;
			new PageTransfer("入庫予定List.aspx").Redirect();
		}

		protected void clbtn戻る_Click(object sender, EventArgs e)
		{
			// Any pending edits are discarded with the cached object.
			入庫予定List.Session入庫予定VO = null;
			new PageTransfer("入庫予定List.aspx").Redirect();
		}

		#endregion //Form Event

		#region PageSet ==================================================================

		private void SetUpPage()
		{
            SetUpPage_ddl入庫予定_仕入先ID();

			#region 仕入先の変更の可否
			// Once the record has at least one detail row, the supplier can no longer be changed;
			// for example, two rows disable the dropdown.
			if (入庫予定List.Session入庫予定VO != null
				&& 入庫予定List.Session入庫予定VO.Has入庫予定明細List
				&& 入庫予定List.Session入庫予定VO.入庫予定明細List.Count > 0)
			{
				ddl入庫予定_仕入先ID.Enabled = false;
			}
			#endregion
		}

        private void SetUpPage_ddl入庫予定_仕入先ID()
        {
            仕入先Logic 仕入先Logic = new 仕入先Logic(SessionLoginUser);
            var 仕入先LVOList = 仕入先Logic.Get仕入先LVOList(null, new SortInfo("仕入先.仕入先名"), null, 0, true, null);
            // With no suppliers, the whole supplier block is hidden and nothing is bound.
            if (仕入先LVOList.Count == 0)
            {
                plh入庫予定_仕入先ID.Visible = false;
                return;
            }

            ddl入庫予定_仕入先ID.DataTextField = "仕入先名";
            ddl入庫予定_仕入先ID.DataValueField = "仕入先ID";
            ddl入庫予定_仕入先ID.DataSource = 仕入先LVOList;
            ddl入庫予定_仕入先ID.DataBind();
            // The blank first item lets an empty 仕入先ID be selected.
            ddl入庫予定_仕入先ID.Items.Insert(0, new ListItem());
        }

		private void SetUpVO(入庫予定VO 入庫予定VO)
		{
			// ***** テキストボックス系
			txt入庫予定_入庫予定コード.Text = 入庫予定VO.入庫予定コード;
            ddl入庫予定_仕入先ID.SelectedValue = 入庫予定VO.仕入先ID;
			mdx入庫予定_予定日.Value =  入庫予定VO.予定日;
			txa入庫予定_備考.Text = 入庫予定VO.備考;
			// ***** ラベル系
			lbl入庫予定_入庫予定ID.Text = 入庫予定VO.入庫予定ID;
			// Shown to the minute in 24-hour form.
			lbl入庫予定_更新日.Text = 入庫予定VO.更新日.ToString("yyyy/MM/dd HH:mm");

			// Only 未入庫 allows editing, adding details and cancelling. 一部入庫 and 全部入庫 leave only
			// リセット. 在庫計上済 and キャンセル hide every action. Any status other than 未入庫 shows the message
			// label, and an unknown value throws.
			switch (入庫予定VO.ステータス)
			{
				case "未入庫":
					clbtn入庫予定明細登録.Visible = true;
					clbtn修正.Visible = true;
					clbtnリセット.Visible = true;
					clbtnキャンセル.Visible = true;
					lblメッセージ.Visible = false;
					break;
				case "一部入庫":
					clbtn入庫予定明細登録.Visible = false;
					clbtn修正.Visible = false;
					clbtnリセット.Visible = true;
					clbtnキャンセル.Visible = false;
					lblメッセージ.Visible = true;
					break;
				case "全部入庫":
					clbtn入庫予定明細登録.Visible = false;
					clbtn修正.Visible = false;
					clbtnリセット.Visible = true;
					clbtnキャンセル.Visible = false;
					lblメッセージ.Visible = true;
					break;
				case "在庫計上済":
					clbtn入庫予定明細登録.Visible = false;
					clbtn修正.Visible = false;
					clbtnリセット.Visible = false;
					clbtnキャンセル.Visible = false;
					lblメッセージ.Visible = true;
					break;
				case "キャンセル":
					clbtn入庫予定明細登録.Visible = false;
					clbtn修正.Visible = false;
					clbtnリセット.Visible = false;
					clbtnキャンセル.Visible = false;
					lblメッセージ.Visible = true;
					break;
				default:
					throw new ArgumentOutOfRangeException("入庫予定ステータス", 入庫予定VO.ステータス, "不明な値です");
			}
		}

		#region CreateVO 入庫予定VO
		private 入庫予定VO CreateVO()
		{
			// The session object is changed in place and returned, so callers and the detail pages
			// see the same instance.
			入庫予定VO 入庫予定VO = (入庫予定VO)入庫予定List.Session入庫予定VO;

			入庫予定VO.入庫予定コード = GeneratorUtil.ToStringValue                (txt入庫予定_入庫予定コード.Text);
            入庫予定VO.仕入先ID = GeneratorUtil.ToStringValue(ddl入庫予定_仕入先ID.SelectedValue);
			入庫予定VO.予定日 = GeneratorUtil.ToDateTimeValue     (mdx入庫予定_予定日.Value.ToString());
			入庫予定VO.備考 = GeneratorUtil.ToStringValue                (txa入庫予定_備考.Text);
			
			return 入庫予定VO;
		}
		#endregion CreateVO
		#endregion PageSet

		#region 入庫予定明細 プロパティセット
		/// <summary>
		/// One flat row of strings per detail line, bound to the grid.
		/// </summary>
		private class 入庫予定明細Data
		{
			public string 入庫予定明細_入庫予定明細ID { get; set; }
			public string 入庫予定明細_商品ID { get; set; }
			public string 入庫予定明細_商品_商品コード { get; set; }
			public string 入庫予定明細_商品_商品名 { get; set; }
			public string 入庫予定明細_商品_JANコード { get; set; }
			public string 入庫予定明細_予定数量 { get; set; }
			public string 入庫予定明細_実績数量 { get; set; }
			public string 入庫予定明細_ステータス { get; set; }
			public string 入庫予定明細_商品_型番 { get; set; }
		}
		#endregion

		#region 入庫予定明細 List
		protected void dgd入庫予定明細List_Load(object sender, EventArgs e)
		{
			if (IsPostBack)
			{
			}
			else
			{
				Create入庫予定明細List();
			}
		}

        void Create入庫予定明細List()
        {
            // When Has入庫予定明細List is false, an empty list is attached so the count shows 0 and the
            // grid binds with no rows.
            if (!入庫予定List.Session入庫予定VO.Has入庫予定明細List)
                入庫予定List.Session入庫予定VO.入庫予定明細List = new List<入庫予定明細VO>();
            var lst = 入庫予定List.Session入庫予定VO.入庫予定明細List;

            lbl入庫予定明細AllCount.Text = lst.Count.ToString();

            List<入庫予定明細Data> members = new List<入庫予定明細Data>();

            for (int i = 0; i < lst.Count; i++)
            {
                入庫予定明細VO ent = lst[i];

                var mem = new 入庫予定明細Data();
                mem.入庫予定明細_入庫予定明細ID = ent.入庫予定明細ID.ToString();
                mem.入庫予定明細_商品_商品コード = ent.商品.商品コード;
                mem.入庫予定明細_商品_商品名 = ent.商品.商品名;
                mem.入庫予定明細_商品_JANコード = ent.商品.JANコード;
                mem.入庫予定明細_予定数量 = ent.予定数量.ToString();
                mem.入庫予定明細_実績数量 = ent.実績数量.ToString();
                mem.入庫予定明細_ステータス = ent.ステータスName.名称値1;
                mem.入庫予定明細_商品_型番 = ent.商品.型番;
                members.Add(mem);
            }

            dgd入庫予定明細List.DataSource = members;
            dgd入庫予定明細List.DataBind();
        }

        /// <summary>
        /// Header and footer items have ItemIndex -1 and are ignored. For data rows the index
        /// follows the order of 入庫予定明細List, because rows are bound in that order.
        /// </summary>
        protected void dgd入庫予定明細List_ItemCommand(object source, DataGridCommandEventArgs e)
        {
            if (e.Item.ItemIndex == -1) return;

            CreateVO();

            入庫予定明細Modify.SessionReturnPath = "入庫予定Modify.aspx";
            // The detail page finds its row in the shared list by this index.
            入庫予定明細Modify.SessionItemIndex = e.Item.ItemIndex;
            new PageTransfer("入庫予定明細Modify.aspx").Redirect();

        }

        #region vcst入庫予定明細List
        protected void vcst入庫予定明細List_ServerValidate(object source, ServerValidateEventArgs args)
        {
            // Validation fails only in this case; otherwise args.IsValid keeps its default of
            // true.
            if (!入庫予定List.Session入庫予定VO.Has入庫予定明細List)
            {
                args.IsValid = false;
            }
        }
        #endregion vcst入庫予定明細List

        #endregion

    }
}
