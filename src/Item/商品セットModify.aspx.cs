/*
 * Edits or deletes one 商品セット entry inside the product VO held in 商品List.Session商品VO, choosing the
 * entry by an index stored in session. The calling page must set SessionItemIndex and
 * SessionReturnPath, and fill 商品List.Session商品VO, before it moves here. Modify writes the form
 * values into that in-memory entry, and delete removes it from the list. No logic class is called
 * to save.
 */
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace Fenroto.Logistics.Customer.Web.Item
{
    public partial class 商品セットModify : BasePage
    {
        #region Session

        private static readonly string SessionKey_ReturnPath = string.Format("{0}:ReturnPath", typeof(商品セットModify).FullName);
        public static string SessionReturnPath
        {
            get { return (string)HttpContext.Current.Session[SessionKey_ReturnPath]; }
            set { HttpContext.Current.Session[SessionKey_ReturnPath] = value; }
        }
        private static readonly string SessionKey_ItemIndex = string.Format("{0}:ItemIndex", typeof(商品セットModify).FullName);
        /// <summary>
        /// The getter unboxes the session value to int, so the calling page must store an index
        /// before this page loads. Every handler uses it to reach 商品セットList.
        /// </summary>
        public static int SessionItemIndex
        {
            get { return (int)HttpContext.Current.Session[SessionKey_ItemIndex]; }
            set { HttpContext.Current.Session[SessionKey_ItemIndex] = value; }
        }

        #endregion

        #region Event

        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
            {
                this.MaintainScrollPositionOnPostBack = true;
            }
            else
            {
                SetUpPage();
                // The dropdown is bound first, so the entry's 構成商品ID has items to match when
                // SetUpVO selects it.
                SetUpVO(商品List.Session商品VO.商品セットList[SessionItemIndex]);
            }
        }
        protected void clbtn修正_Click(object sender, EventArgs e)
        {
            if (!Page.IsValid)
            {
                Fenroto.Logistics.Common.Web.MessageAjax.SetError("エラーがあります");
                MaintainScrollPositionOnPostBack = false;
                return;
            }

            // CreateVO changes the object already at this index and returns it, so this assignment
            // stores the same reference back.
            商品List.Session商品VO.商品セットList[SessionItemIndex] = CreateVO();

            // 画面遷移･一覧
            (new PageTransfer(SessionReturnPath)).SetJumpTo("Set").Redirect();
        }
        protected void clbtnリセット_Click(object sender, EventArgs e)
        {
            // Values are copied back into the list only by 修正, so reset shows the entry as it was
            // last saved or first loaded.
            SetUpVO(商品List.Session商品VO.商品セットList[SessionItemIndex]);
        }
        protected void clbtn削除_Click(object sender, EventArgs e)
        {
            // RemoveAt moves each later entry down one place. For example, with three entries,
            // removing index 1 puts the old index 2 at index 1. The stored SessionItemIndex keeps
            // its value.
            商品List.Session商品VO.商品セットList.RemoveAt(SessionItemIndex);

            // 画面遷移･一覧
            new PageTransfer(SessionReturnPath).Redirect();
        }
        protected void clbtn戻る_Click(object sender, EventArgs e)
        {
            (new PageTransfer(SessionReturnPath)).SetJumpTo("Set").Redirect();
        }

        #endregion

        #region SetUp

        private void SetUpPage()
        {
            // Lists every product with no sort order, followed by a blank first entry, in the same
            // pattern as the other setup methods.
            var list = new 商品Logic(SessionLoginUser).Get商品LVOList(null, null, null, 0, true);
            ddl商品セット_構成商品ID.DataTextField = "商品名";
            ddl商品セット_構成商品ID.DataValueField = "商品ID";
            ddl商品セット_構成商品ID.DataSource = list;
            ddl商品セット_構成商品ID.DataBind();
            ddl商品セット_構成商品ID.Items.Insert(0, new ListItem());
        }
        private void SetUpVO(商品セットVO 商品セットVO)
        {
            ddl商品セット_構成商品ID.SelectedValue = 商品セットVO.構成商品ID;
            txt商品セット_数量.Text = 商品セットVO.数量.ToString();
        }

        #endregion

        #region Create

        private 商品セットVO CreateVO()
        {
            var vo = 商品List.Session商品VO.商品セットList[SessionItemIndex];
            vo.構成商品ID = GeneratorUtil.ToStringValue(ddl商品セット_構成商品ID.SelectedValue);
            vo.数量 = GeneratorUtil.ToIntValue(txt商品セット_数量.Text);
            return vo;
        }
        #endregion
    }
}
