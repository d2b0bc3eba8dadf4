/*
 * Lets a user edit or delete one category whose ID is held in session. On first display the record
 * is loaded through カテゴリLogic into the form, and on postbacks the inputs keep what the user typed.
 * Modify builds a VO from the two editable fields and saves it under the session ID. On success,
 * modify and delete each show a message and redirect to カテゴリList.aspx; on a UserException the page
 * stays put and shows that exception's message. Reset reloads the stored record, and back
 * redirects without saving.
 */
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Common.Util.Exception;
using Fenroto.Logistics.Customer.Common.Logic.Base;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Common.Web;
using Fenroto.Common.Web.Util;
using Fenroto.Common.Data.Generator;

namespace Fenroto.Logistics.Customer.Web.Category
{
    /// <summary>
    /// カテゴリ修正画面用コードビハインドクラス
    /// </summary>
    public partial class カテゴリModify : BasePage
    {
        /// <summary>
        /// カテゴリID用セッションキー
        /// </summary>
        private static readonly string SessionKey_カテゴリID = string.Format("{0}:カテゴリID", typeof(カテゴリModify).FullName);

        /// <summary>
        /// カテゴリID
        /// </summary>
        public static string SessionカテゴリID
        {
            // Returns null when nothing has been stored under the key for this session.
            get { return (string)System.Web.HttpContext.Current.Session[SessionKey_カテゴリID]; }
            set { System.Web.HttpContext.Current.Session[SessionKey_カテゴリID] = value; }
        }

        /// <summary>
        /// ページのLoadイベント処理
        /// </summary>
        protected void Page_Load(object sender, System.EventArgs e)
        {
            // ポストバック時の処理
            if (IsPostBack)
            {
                MaintainScrollPositionOnPostBack = true;
            }
            // 初期表示時の処理
            else
            {
                // Loads only on first display, so on postbacks the values the user typed are not
                // overwritten by the stored record.
                SetUpPage();
                var カテゴリ = new カテゴリLogic(SessionLoginUser);
                SetUpLVO(カテゴリ.GetカテゴリLVO(SessionカテゴリID, true));
            }
        }

        /// <summary>
        /// 修正ボタン（画像包含テキスト方式）クリックイベントハンドラ
        /// </summary>
        protected void clbtn修正_Click(object sender, System.EventArgs e)
        {
            // When a validator fails nothing is saved, and the scroll position kept by Page_Load
            // is not restored in the response.
            if (!Page.IsValid)
            {
                MessageAjax.SetError("エラーがあります");
                MaintainScrollPositionOnPostBack = false;
                return;
            }
            try
            {
                var カテゴリ = new カテゴリLogic(SessionLoginUser);
                // CreateVO carries only the name and display order; the record to change is chosen
                // by the session ID.
                カテゴリ.ModifyByPK(CreateVO(), SessionカテゴリID, false);
            }
            catch (UserException ex)
            {
                // Only UserException is caught and shown here; any other exception goes on
                // unhandled to Application_Error.
                MessageAjax.SetError(ex.Message);
                return;
            }
            MessageAjax.SetInfo("修正しました。");
            new PageTransfer("カテゴリList.aspx").Redirect();
        }

        /// <summary>
        /// リセットボタン（画像包含テキスト方式）クリックイベントハンドラ
        /// </summary>
        protected void clbtnリセット_Click(object sender, System.EventArgs e)
        {
            // Reloads the stored record into the inputs, discarding any unsaved edits.
            var カテゴリ = new カテゴリLogic(SessionLoginUser);
            SetUpLVO(カテゴリ.GetカテゴリLVO(SessionカテゴリID, true));
        }

        /// <summary>
        /// 削除ボタン（画像包含テキスト方式）クリックイベントハンドラ
        /// </summary>
        protected void clbtn削除_Click(object sender, System.EventArgs e)
        {
            try
            {
                var カテゴリ = new カテゴリLogic(SessionLoginUser);
                カテゴリ.削除(SessionカテゴリID);
            }
            catch (UserException ex)
            {
                MessageAjax.SetError(ex.Message);
                return;
            }
            MessageAjax.SetInfo("削除しました。");
            new PageTransfer("カテゴリList.aspx").Redirect();
        }

        /// <summary>
        /// 戻るボタン（画像包含テキスト方式）クリックイベントハンドラ
        /// </summary>
        protected void clbtn戻る_Click(object sender, System.EventArgs e)
        {
            new PageTransfer("カテゴリList.aspx").Redirect();
        }

        /// <summary>
        /// 画面の初期化
        /// </summary>
        private void SetUpPage()
        {
        }

        /// <summary>
        /// LVOの表示
        /// </summary>
        private void SetUpLVO(カテゴリLVO カテゴリLVO)
        {
            lblカテゴリ_カテゴリID.Text = カテゴリLVO.カテゴリID;
            txtカテゴリ_カテゴリ名.Text = カテゴリLVO.カテゴリ名;
            txtカテゴリ_表示順.Text = カテゴリLVO.表示順.ToString();
            // Shown to the minute, as year/month/day and hours:minutes on a 24-hour clock.
            lblカテゴリ_更新日.Text = カテゴリLVO.更新日.ToString("yyyy/MM/dd HH:mm");
        }

        /// <summary>
        /// VOの作成
        /// </summary>
        private カテゴリVO CreateVO()
        {
            var カテゴリVO = new カテゴリVO();
            カテゴリVO.カテゴリ名 = txtカテゴリ_カテゴリ名.Text.ToStringValue();
            // This line is reached only through clbtn修正_Click after Page.IsValid, so the required
            // and compare validators on the field have already passed.
            カテゴリVO.表示順 = txtカテゴリ_表示順.Text.ToIntValue();
            return カテゴリVO;
        }
    }
}
