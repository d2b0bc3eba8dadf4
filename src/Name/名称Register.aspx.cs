/*
 * Adds one name entry to the name list of the session's name-type VO. It then returns to the
 * name-type page in SessionReturnPath, which must be 名称種別Register.aspx or 名称種別Modify.aspx. As the
 * on-screen notice says, the entry stays only in that session list until the previous page's
 * button is pressed. CreateVO turns the form's texts, display order and two radio selections into
 * a 名称VO, and Reset clears the same inputs.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.Name
{
    /// <summary>
    /// 名称登録
    /// </summary>
    public partial class 名称Register : BasePage
    {
        #region [SessionProperty]

        /// <summary>
        /// [ReturnPath]についてのキー
        /// </summary>
        private static readonly string SessionKey_ReturnPath = string.Format("{0}:ReturnPath", typeof(名称Register).FullName);

        /// <summary>
        /// 戻り先パスセッション
        /// </summary>
        public static string SessionReturnPath
        {
            get { return (string)System.Web.HttpContext.Current.Session[SessionKey_ReturnPath]; }
            set { System.Web.HttpContext.Current.Session[SessionKey_ReturnPath] = value; }
        }
        #endregion [SessionProperty]

        #region [Page_Load]

        /// <summary>
        /// [Page_Load]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Setup, including the return-path check, runs only on the first request.
            if (IsPostBack)
            {
                // ポストバック時にスクロール位置の維持
                MaintainScrollPositionOnPostBack = true;
                return;
            }

            // ページ設定処理
            SetUpPage();
        }
        #endregion [Page_Load]

        #region [登録]

        /// <summary>
        /// [登録]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void clbtn登録_Click(object sender, EventArgs e)
        {
            // When any validator fails, nothing is added and scroll restoration is turned off for
            // this response.
            if (! Page.IsValid)
            {
                MessageAjax.SetError("エラーがあります");
                MaintainScrollPositionOnPostBack = false;
                return;
            }

            // Appends without checking for an existing 名称コード, so the same code can be added more
            // than once from here.
            名称種別List.Session名称種別VO.名称List.Add(CreateVO());
            new PageTransfer(SessionReturnPath).Redirect();
        }
        #endregion [登録]

        #region [リセット]

        /// <summary>
        /// [リセット]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void clbtnリセット_Click(object sender, EventArgs e)
        {
            txt名称_名称コード.Text = string.Empty;
            txt名称_名称値1.Text = string.Empty;
            txt名称_名称値2.Text = string.Empty;
            txt名称_名称値3.Text = string.Empty;
            txt名称_表示順.Text = string.Empty;
            crbl名称_初期表示.Clear();
            crbl名称_表示.Clear();
        }
        #endregion [リセット]

        #region [戻る]

        /// <summary>
        /// [戻る]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void clbtn戻る_Click(object sender, EventArgs e)
        {
            // Back returns without changing the session list.
            new PageTransfer(SessionReturnPath).Redirect();
        }
        #endregion [戻る]

        #region [SetUpPage]

        /// <summary>
        /// ページ設定処理
        /// </summary>
        private void SetUpPage()
        {
            SetUpPage_lblMessage();
        }

        /// <summary>
        /// ページ設定処理lblMessage
        /// </summary>
        private void SetUpPage_lblMessage()
        {
            string actionType;
            // For example, "名称種別Modify.aspx" puts 修正 into the notice. Any other value, or an unset
            // path, throws ArgumentOutOfRangeException while the page first loads.
            switch (SessionReturnPath)
            {
            case "名称種別Register.aspx":
                actionType = "登録";
                break;
            case "名称種別Modify.aspx":
                actionType = "修正";
                break;
            default:
                throw new ArgumentOutOfRangeException("SessionReturnPath", SessionReturnPath, "不明な値です。");
            }
            lblMessage.Text = string.Format("前画面の{0}ボタンを押すまでは、内容は反映されません。", actionType);
        }
        #endregion [SetUpPage]

        #region [VOインスタンス作成]

        /// <summary>
        /// VOインスタンス作成
        /// </summary>
        /// <returns></returns>
        private 名称VO CreateVO()
        {
            名称VO vo = new 名称VO();
            vo.名称コード = GeneratorUtil.ToStringValue(txt名称_名称コード.Text);
            vo.名称値1 = GeneratorUtil.ToStringValue(txt名称_名称値1.Text);
            vo.名称値2 = GeneratorUtil.ToStringValue(txt名称_名称値2.Text);
            vo.名称値3 = GeneratorUtil.ToStringValue(txt名称_名称値3.Text);
            // 表示順 is the only field converted to an integer. The other fields are kept as strings.
            vo.表示順 = GeneratorUtil.ToIntValue(txt名称_表示順.Text);
            vo.初期表示 = GeneratorUtil.ToStringValue(crbl名称_初期表示.SelectedValue);
            vo.表示 = GeneratorUtil.ToStringValue(crbl名称_表示.SelectedValue);
            // Besides the selected codes, the selected option texts are copied into 名称値1 of the
            // nested 初期表示Name and 表示Name objects, so the new entry carries both each code and its
            // label.
            vo.初期表示Name.名称値1 = crbl名称_初期表示.SelectedText;
            vo.表示Name.名称値1 = crbl名称_表示.SelectedText;
            return vo;
        }
        #endregion [VOインスタンス作成]

    }
}
