/*
 * Registers a new 名称種別 together with its list of 名称 entries, with the work in progress kept in
 * 名称種別List.Session名称種別VO across redirects. Adding or editing a 名称 first copies the text boxes into
 * that session VO, then redirects to 名称Register or 名称Modify with this page as the return path. On
 * return, Page_Load refills the text boxes and the grid rebuilds from the session list.
 * Registering validates the form, calls 名称種別Logic, clears the session VO on success and goes back
 * to the list page.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Util;
using Fenroto.Common.Util.Exception;
using Fenroto.Common.Web;
using Fenroto.Common.Web.UI.Code;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Constant;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.Name {
    public partial class 名称種別Register : BasePage {
        protected global::System.Web.UI.WebControls.TextBox txt名称種別_名称種別コード;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq名称種別_名称種別コード;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq名称種別_名称種別コード;
        protected global::System.Web.UI.WebControls.TextBox txt名称種別_名称種別名;
        protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq名称種別_名称種別名;
        protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq名称種別_名称種別名;
        protected global::System.Web.UI.WebControls.PlaceHolder plh名称List;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn名称登録;
        protected global::System.Web.UI.WebControls.Label lbl名称AllCount;
        protected global::System.Web.UI.WebControls.Label lbl名称CountUnit;
        protected global::System.Web.UI.WebControls.DataGrid dgd名称List;
        protected global::System.Web.UI.WebControls.CustomValidator vcst名称List;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn登録;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnリセット;
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn戻る;
        #region Class
        /// <summary>
        /// A flat, string-only row for binding to the grid, filled from each 名称VO in Create名称List.
        /// </summary>
        private class 名称Data {
            private string m_名称_名称コード;
            public string 名称_名称コード {
                get { return m_名称_名称コード; }
                set { m_名称_名称コード = value; }
            }

            private string m_名称_名称値1;
            public string 名称_名称値1 {
                get { return m_名称_名称値1; }
                set { m_名称_名称値1 = value; }
            }

            private string m_名称_表示順;
            public string 名称_表示順 {
                get { return m_名称_表示順; }
                set { m_名称_表示順 = value; }
            }

            private string m_名称_初期表示;
            public string 名称_初期表示 {
                get { return m_名称_初期表示; }
                set { m_名称_初期表示 = value; }
            }
        }
        #endregion
        #region イベント
        protected void Page_Load(object sender, EventArgs e) {
            if (IsPostBack) {
                MaintainScrollPositionOnPostBack = true;
            } else {
                SetUpPage();

                // No session VO means a fresh visit, so an empty one is created. An existing VO
                // means the user is returning from a 名称 sub-page, so its values are shown again.
                if (名称種別List.Session名称種別VO == null) {
                    名称種別List.Session名称種別VO = new 名称種別VO();
                } else {
                    SetUpVO(名称種別List.Session名称種別VO);
                }
            }
        }

        protected void clbtn名称登録_Click(object sender, EventArgs e) {
            //次画面へ渡すオブジェクトをSessionに登録する
            CreateVO();

            名称Register.SessionReturnPath = "名称種別Register.aspx";
            new PageTransfer("名称Register.aspx").Redirect();
        }

        protected void clbtn登録_Click(object sender, EventArgs e) {
            if (!this.Page.IsValid) {
                //エラーがあります。
                MessageAjax.SetError("エラーがあります");
                MaintainScrollPositionOnPostBack = false;
                return;
            }

            try {
                // A UserException from registration is shown as an error and the user stays on the
                // page with the session data intact.
                new 名称種別Logic(SessionLoginUser).Register(CreateVO(), true);
            } catch (UserException ex) {
                MessageAjax.SetError(ex.Message);
                return;
            }

            //登録しました。
            MessageAjax.SetInfo("登録しました。");

            //登録が成功したのでsessionを削除
            名称種別List.Session名称種別VO = null;

            new PageTransfer("名称種別List.aspx").Redirect();
        }

        protected void clbtnリセット_Click(object sender, EventArgs e) {
            // Only the two text boxes are cleared; the 名称 list in session is left as it is.
            txt名称種別_名称種別コード.Text = String.Empty;
            txt名称種別_名称種別名.Text = String.Empty;
        }

        protected void clbtn戻る_Click(object sender, EventArgs e) {
            new PageTransfer("名称種別List.aspx").Redirect();
        }
        #endregion

        #region UI
        private void SetUpPage() {
        }

        /// <summary>コンポーネント内容の設定を行います。</summary>
        private void SetUpVO(名称種別VO 名称種別VO) {
            #region 名称種別情報
            //<<名称種別情報>>
            this.txt名称種別_名称種別コード.Text = 名称種別VO.名称種別コード;
            this.txt名称種別_名称種別名.Text = 名称種別VO.名称種別名;
            #endregion
        }

        /// <summary>コンポーネント内容からEditVOを作成します。</summary>
        private 名称種別VO CreateVO() {
            // The session VO is updated in place and returned, so callers that ignore the return
            // value still get its side effect.
            名称種別VO 名称種別VO = 名称種別List.Session名称種別VO;

            #region 名称種別情報
            //<<名称種別情報>>
            名称種別VO.名称種別コード = txt名称種別_名称種別コード.Text.ToStringValue();
            名称種別VO.名称種別名 = txt名称種別_名称種別名.Text.ToStringValue();
            #endregion
            return 名称種別VO;
        }
        #endregion

        #region イベント
        /// <summary>
        /// A control's Load runs after the page's Load in ASP.NET, so Page_Load has already created
        /// the session VO that Create名称List reads.
        /// </summary>
        protected void dgd名称List_Load(object sender, EventArgs e) {
            if (IsPostBack) {
            } else {
                Create名称List();
            }
        }

        private void Create名称List() {
            //名称情報がなければ初期化
            if (!名称種別List.Session名称種別VO.Has名称List) {
                // A missing list is replaced with an empty one, so the count shows 0 and the grid
                // binds no rows.
                名称種別List.Session名称種別VO.名称List = new List<名称VO>();
            }
            List<名称VO> 名称VOList = 名称種別List.Session名称種別VO.名称List;
            lbl名称AllCount.Text = 名称VOList.Count.ToString();
            #region 名称情報
            List<名称Data> 名称DataList = new List<名称Data>();
            for (int i = 0; i < 名称VOList.Count; i++) {
                名称VO VO = 名称VOList[i];
                名称Data data = new 名称Data();
                data.名称_名称コード = VO.名称コード;
                data.名称_名称値1 = VO.名称値1;
                data.名称_表示順 = VO.表示順.ToString();
                // The grid shows the display label of the 初期表示 value rather than the stored code.
                data.名称_初期表示 = VO.初期表示Name.名称値1;
                名称DataList.Add(data);
            }
            dgd名称List.DataSource = 名称DataList;
            dgd名称List.DataBind();
            #endregion
        }

        protected void dgd名称List_ItemCommand(object source, DataGridCommandEventArgs e) {
            // Commands raised from header or footer rows carry index -1 and are ignored.
            if (e.Item.ItemIndex == -1) return;//hyperlinkかbutton以外で実行された場合

            CreateVO();

            名称Modify.SessionReturnPath = "名称種別Register.aspx";
            // The grid row index equals the index in the session list, because Create名称List binds
            // the rows in list order.
            名称Modify.SessionItemIndex = e.Item.ItemIndex;
            new PageTransfer("名称Modify.aspx").Redirect();
        }
        #endregion

        #region 入力チェック
        protected void vcst名称List_ServerValidate(object source, ServerValidateEventArgs args) {
            // Registration fails validation when Has名称List reports that there is no 名称 list.
            if (!名称種別List.Session名称種別VO.Has名称List) {
                args.IsValid = false;
            }
        }
        #endregion
    }
}
