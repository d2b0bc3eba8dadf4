/*
 * Search form for suppliers. It converts the form into a 仕入先CVO, saves it in 仕入先List's session
 * state and redirects to the list page. On a first load it converts a saved 仕入先CVO back into the
 * form. CreateCVO and SetUpData mirror each other, so a field added to one needs the matching line
 * in the other. The register button leads instead to 仕入先Register.aspx, with this page recorded as
 * the path to return to.
 */
namespace Fenroto.Logistics.Customer.Web.Supplier
{
    using System;
    using System.Web.UI.WebControls;
    using Fenroto.Common.Data;
    using Fenroto.Common.Data.Generator;
    using Fenroto.Common.Web;
    using Fenroto.Common.Web.UI.Code;
    using Fenroto.Common.Web.Util;
    using Fenroto.Logistics.Customer.Common.Logic;
    using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Orm;

    /// <summary>
    /// 仕入先Search.aspx の機能を提供するクラスです。
    /// </summary>
    public partial class 仕入先Search : BasePage
    {
        protected TextBox txt仕入先_仕入先コード;
        protected TextBox txt仕入先_仕入先名;
        protected TextBox txt仕入先_仕入先名カナ;
        protected CodeDropDownList cdl仕入先_都道府県;
        protected TextBox txt仕入先_住所1;
        protected TextBox txt仕入先_電話番号;
        protected CheckBox chk仕入先_表示;
        protected CoolButton clbtn検索;
        protected CoolButton clbtnリセット;
        protected CoolButton clbtn登録;

        /// <summary>
        /// ページがロードされるときに発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントのデータ</param>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Postbacks keep their scroll position and skip restoring the saved condition, which
            // would overwrite the user's input.
            if (IsPostBack)
            {
                MaintainScrollPositionOnPostBack = true;
                return;
            }

            SetUpPage();

            // XXXList.aspxからセッションに保存された条件で、画面に設定
            if (仕入先List.SessionCVO != null)
            {
                SetUpData(仕入先List.SessionCVO);
            }
        }

        /// <summary>
        /// [検索]ボタンが押されたときに発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントのデータ</param>
        protected void clbtn検索_Click(object sender, EventArgs e)
        {
            // エラーがあったら、エラーメッセージを出して終了。
            if (!Page.IsValid)
            {
                MessageAjax.SetError();
                // The scroll position is not kept, so the page reloads at the top after an error.
                MaintainScrollPositionOnPostBack = false;
                return;
            }

            仕入先List.SessionCVO = CreateCVO();
            // Page and sort info are cleared so the list opens at its defaults for the new
            // condition.
            仕入先List.SessionPageInfo = null;
            仕入先List.SessionSortInfo = null;

            // Listへ遷移（検索結果が0件の場合Listでエラー処理をし、Searchに戻る）
            new PageTransfer("仕入先List.aspx").Redirect();
        }

        /// <summary>
        /// [リセット]ボタンが押されたときに発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントのデータ</param>
        protected void clbtnリセット_Click(object sender, EventArgs e)
        {
            txt仕入先_仕入先コード.Text = string.Empty;
            txt仕入先_仕入先名.Text = string.Empty;
            txt仕入先_仕入先名カナ.Text = string.Empty;
            cdl仕入先_都道府県.Clear();
            txt仕入先_住所1.Text = string.Empty;
            txt仕入先_電話番号.Text = string.Empty;
            // Unchecked is the reset state, and CreateCVO turns it into a 表示 condition of "1".
            chk仕入先_表示.Checked = false;
        }

        /// <summary>
        /// [登録]ボタンが押されたときに発生するイベントを処理します。
        /// </summary>
        /// <param name="sender">イベントのソース</param>
        /// <param name="e">イベントのデータ</param>
        protected void clbtn登録_Click(object sender, EventArgs e)
        {
            // Clears any supplier held in 仕入先List's session state before moving to the register
            // page, and records this page as that page's return path.
            仕入先List.Session仕入先VO = null;

            仕入先Register.SessionReturnPath = "仕入先Search.aspx";

            new PageTransfer("仕入先Register.aspx").Redirect();
        }

        /// <summary>
        /// 初期化時の処理を行います。
        /// </summary>
        private new void SetUpPage()
        {
        }

        /// <summary>
        /// 検索条件を画面に設定します。
        /// </summary>
        private void SetUpData(仕入先CVO cvo)
        {
            // Text fields come back from their LikeMiddle conditions and the prefecture from its
            // Equal condition, matching CreateCVO field by field.
            txt仕入先_仕入先コード.Text = cvo.仕入先コード.LikeMiddle;
            txt仕入先_仕入先名.Text = cvo.仕入先名.LikeMiddle;
            txt仕入先_仕入先名カナ.Text = cvo.仕入先名カナ.LikeMiddle;
            cdl仕入先_都道府県.SelectedValue = cvo.都道府県.Equal;
            txt仕入先_住所1.Text = cvo.住所1.LikeMiddle;
            txt仕入先_電話番号.Text = cvo.電話番号.LikeMiddle;
            // Checked means hidden suppliers are included, i.e. no 表示 condition.
            chk仕入先_表示.Checked = cvo.表示.Equal == null;
        }

        /// <summary>
        /// 画面の内容から検索条件を作成します。
        /// </summary>
        private 仕入先CVO CreateCVO()
        {
            var cvo = new 仕入先CVO();
            // Each text field becomes a LikeMiddle condition and the prefecture an Equal
            // condition, each passed through TrimToNull first.
            cvo.仕入先コード.LikeMiddle = Fenroto.Common.Util.StringUtil.TrimToNull(txt仕入先_仕入先コード.Text);
            cvo.仕入先名.LikeMiddle = Fenroto.Common.Util.StringUtil.TrimToNull(txt仕入先_仕入先名.Text);
            cvo.仕入先名カナ.LikeMiddle = Fenroto.Common.Util.StringUtil.TrimToNull(txt仕入先_仕入先名カナ.Text);
            cvo.都道府県.Equal = Fenroto.Common.Util.StringUtil.TrimToNull(cdl仕入先_都道府県.SelectedValue);
            cvo.住所1.LikeMiddle = Fenroto.Common.Util.StringUtil.TrimToNull(txt仕入先_住所1.Text);
            cvo.電話番号.LikeMiddle = Fenroto.Common.Util.StringUtil.TrimToNull(txt仕入先_電話番号.Text);
            // Checked leaves 表示 without a condition, and unchecked requires "1". SetUpData
            // reverses this: a stored "1" is not null, so the box comes back unchecked.
            cvo.表示.Equal = chk仕入先_表示.Checked ? null : "1";
            return cvo;
        }
    }
}
