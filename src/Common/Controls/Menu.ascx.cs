/*
 * User control that builds the site's top navigation menu and shows the company name and user name
 * in the header. Menu rows are loaded once per session by Getメニュー and cached in session state.
 * Rows arrive sorted so that rows sharing a トップメニューID are adjacent. The loop creates a top-level
 * item whenever the ID changes and attaches each submenu under the item added last. A submenu
 * click clears page session state and redirects to the URL stored in the item's Value. Log-off
 * abandons the whole session.
 */
using System;
using System.Collections.Generic;

using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using Fenroto.Common.Data;

using Fenroto.Common.Web;
using Fenroto.Common.Web.Util;


using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Customer.Common.Logic;

using Fenroto.Logistics.Common.Web;

using Fenroto.Logistics.Customer.Common.Constant;

namespace Fenroto.Logistics.Customer.Web.Common.Controls
{
    public partial class Menu : System.Web.UI.UserControl
    {
        /// <summary>
        /// The key is public, so other code can reach the cached menu list through it.
        /// </summary>
        public static readonly string SessionKey_トップメニューLVOList = string.Format("{0}:トップメニューLVOList", typeof(Menu).FullName);
        private List<トップメニューLVO> SessionトップメニューLVOList
        {
            get { return (List<トップメニューLVO>)this.Session[SessionKey_トップメニューLVOList]; }
            set { this.Session[SessionKey_トップメニューLVOList] = value; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
            {
            }
            else
            {
                // The menu is queried only when the session holds no list yet. Later page loads
                // reuse the cached list until the session is abandoned at log-off.
                if (SessionトップメニューLVOList == null)
                {
                    SessionトップメニューLVOList = this.Getメニュー();
                }

                // This fixed top item is always first, ahead of the data-driven items.
                TopMenu.Items.Add(new MenuItem("トップ", null, null, "~/Top.aspx"));
                // Holds the ID of the last top item created. For example, rows
                // (A,s1),(A,s2),(B,s3) give item A with children s1 and s2, and item B with child
                // s3. If rows of one ID were not adjacent, a second item for that ID would be
                // created.
                string topMenuID = null;
                for (int i = 0; i < SessionトップメニューLVOList.Count; i++)
                {
                    トップメニューLVO LVO = SessionトップメニューLVOList[i];
                    if (LVO.トップメニューID != topMenuID)
                    {
                        MenuItem item
                            = new MenuItem(LVO.トップメニュー名, null, null,
                                           LVO.メニュー.URL);
                        // A top item without a URL cannot be selected and serves only as a parent
                        // for its submenus.
                        if (!LVO.メニュー.URL.HasValue)
                        {
                            item.Selectable = false;
                        }

                        TopMenu.Items.Add(item);
                        topMenuID = LVO.トップメニューID;
                        // A row without a submenu produces only the top item. Otherwise control
                        // falls through, so the first row's submenu is also added.
                        if (!LVO.Hasサブメニュー) continue;
                    }

                    MenuItem item2
                        = new MenuItem(LVO.サブメニュー.サブメニュー名);
                    // The item has no NavigateUrl, so clicking it posts back.
                    // TopMenu_MenuItemClick then reads the target URL from Value.
                    item2.Value = LVO.サブメニュー.メニュー.URL;
                    // The last item in the list is the one created for this row's トップメニューID.
                    TopMenu.Items[TopMenu.Items.Count-1].ChildItems.Add(item2);
                }

                // ユーザー名表示
                switch (BasePage.SessionLoginUser.ユーザ区分)
                {
                    case "運用ユーザ":
                        this.lbl顧客名.Text = システム設定Factory.GetInstance().倉庫会社名.設定値1;
                        // The user name is HTML-encoded before it is shown. The company name comes
                        // from system settings.
                        this.lblユーザ名.Text = HttpUtility.HtmlEncode(BasePage.SessionLoginUser.ユーザ名);
                        break;

                    case "顧客ユーザ":
                        this.lbl顧客名.Text = システム設定Factory.GetInstance().顧客会社名.設定値1;
                        this.lblユーザ名.Text = string.Format("{0} 様", HttpUtility.HtmlEncode(BasePage.SessionLoginUser.ユーザ名));
                        break;

                    default:
                        // A ユーザ区分 other than the two handled values throws, and the page load
                        // fails.
                        throw new ArgumentOutOfRangeException("ユーザ区分", BasePage.SessionLoginUser.ユーザ区分, "不明な値です");
                }

            }
        }

        protected void coolbtnトップ_Click(object sender, EventArgs e)
        {
            this.Response.Redirect("~/Top.aspx");
        }

        protected void coolbtnログオフ_Click(object sender, EventArgs e)
        {
            // Abandon only takes effect at the end of the request, so Clear empties the session
            // right away, before the redirect.
            this.Session.Abandon();
            this.Session.Clear();
            this.Response.Redirect("~/Login.aspx");
        }

        /// <summary>
        /// Passed to the query as a callback. It joins each サブメニュー and its メニュー, then joins メニュー
        /// again under an alias for the top menu's own link.
        /// </summary>
        public static void Join(トップメニューDAO トップメニューDAO)
        {
            トップメニューDAO.LeftOuterJoinサブメニュー()
                .LeftOuterJoinメニュー();

            トップメニューDAO.LeftOuterJoinメニュー("トップメニュー_メニュー");
        }

        private static void Join顧客ユーザ(顧客ユーザDAO 顧客ユーザDAO)
        {
            顧客ユーザDAO.LeftOuterJoin顧客組織();
        }

        /// <summary>
        /// The menu rows, one per サブメニュー, grouped by トップメニュー in display order.
        /// </summary>
        private List<トップメニューLVO> Getメニュー()
        {
            // The sort is by トップメニュー.表示順, then by ID, so top menus with equal 表示順 still stay
            // grouped. Submenus are then ordered by their own 表示順.
            return new トップメニューLogic(BasePage.SessionLoginUser).GetトップメニューLVOList(null,
                new SortInfo("トップメニュー.表示順, トップメニュー.トップメニューID, サブメニュー.表示順", SortOrderType.Asc), null, 0, true, Join);
        }

        protected void TopMenu_MenuItemClick(object sender, MenuEventArgs e)
        {
            // Page-level session state is cleared before leaving through the menu.
            BasePage.SessionClear();
            PageTransfer l = new PageTransfer(e.Item.Value);
            l.Redirect();
        }
    }
}
