/*
 * Edits or deletes one component entry in the product VO held in 商品List's session slot.
 * SessionItemIndex picks the entry and SessionReturnPath the page to go back to; both must be set
 * before this page is opened. Saving writes the form into that entry in place; Reset reloads the
 * entry into the form and discards unsaved input.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI.WebControls;

using Fenroto.Common.Data.Generator;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Logic.Base;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.ItemGarsavo
{
    public partial class 商品セットModify : BasePage
    {
        private static readonly string SessionKey_ReturnPath = string.Format("{0}:ReturnPath", typeof(商品セットModify).FullName);

        public static string SessionReturnPath
        {
            get { return (string)HttpContext.Current.Session[SessionKey_ReturnPath]; }
            set { HttpContext.Current.Session[SessionKey_ReturnPath] = value; }
        }

        private static readonly string SessionKey_ItemIndex = string.Format("{0}:ItemIndex", typeof(商品セットModify).FullName);

        /// <summary>
        /// Reading this before it has been set fails, because a null session value cannot be
        /// unboxed to int.
        /// </summary>
        public static int SessionItemIndex
        {
            get { return (int)HttpContext.Current.Session[SessionKey_ItemIndex]; }
            set { HttpContext.Current.Session[SessionKey_ItemIndex] = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack) {
                //パラメータを取得した時点でのみURIポストを行うため、それ以外のポストバック時は場所を維持する
                MaintainScrollPositionOnPostBack = true;
            }
            else {
                SetUpPage();
                // The drop-down must be filled before SetUpVO sets SelectedValue, because that
                // value has to be among the list items.
                SetUpVO(商品List.Session商品VO.商品セットList[SessionItemIndex]);
            }
        }

        protected void clbtn修正_Click(object sender, EventArgs e)
        {
            if (!Page.IsValid) {
                MessageAjax.SetError("エラーがあります");
                //強調表示される前に画面の更新が行われるため、通常どおりポストバックを行い、この場所に戻す
                MaintainScrollPositionOnPostBack = false;
                return;
            }
            商品List.Session商品VO.商品セットList[SessionItemIndex] = CreateVO();
            new PageTransfer(SessionReturnPath).SetJumpTo("Set").Redirect();
        }

        protected void clbtnリセット_Click(object sender, EventArgs e)
        {
            SetUpVO(商品List.Session商品VO.商品セットList[SessionItemIndex]);
        }

        protected void clbtn削除_Click(object sender, EventArgs e)
        {
            // Removing an entry moves every later entry down one index, and the return goes back
            // without the "Set" jump.
            商品List.Session商品VO.商品セットList.RemoveAt(SessionItemIndex);
            new PageTransfer(SessionReturnPath).Redirect();
        }

        protected void clbtn戻る_Click(object sender, EventArgs e)
        {
            new PageTransfer(SessionReturnPath).SetJumpTo("Set").Redirect();
        }

        private void SetUpPage()
        {
            商品Logic logic = new 商品Logic(SessionLoginUser);

            //構成商品ID
            List<商品LVO> 商品LVOList = logic.Get商品LVOList();
            this.ddl商品セット_構成商品ID.DataTextField = "商品名";
            this.ddl商品セット_構成商品ID.DataValueField = "商品ID";
            this.ddl商品セット_構成商品ID.DataSource = 商品LVOList;
            this.ddl商品セット_構成商品ID.DataBind();
            // The blank first item gives the drop-down an empty choice, which the required-field
            // validator rejects.
            this.ddl商品セット_構成商品ID.Items.Insert(0, new ListItem());
        }

        private void SetUpVO(商品セットVO 商品セットVO)
        {
            ddl商品セット_構成商品ID.SelectedValue = 商品セットVO.構成商品ID;
            txt商品セット_数量.Text = 商品セットVO.数量.ToString();
        }

        private 商品セットVO CreateVO()
        {
            商品セットVO vo = 商品List.Session商品VO.商品セットList[SessionItemIndex];
            vo.構成商品ID = GeneratorUtil.ToStringValue(ddl商品セット_構成商品ID.SelectedValue);
            vo.数量 = GeneratorUtil.ToIntValue(txt商品セット_数量.Text);
            return vo;
        }
    }
}
