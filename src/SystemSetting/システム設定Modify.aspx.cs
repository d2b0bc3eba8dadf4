/*
 * Edits a single system setting record whose code is passed in through session. It loads the
 * record into the form on first request and saves changes by primary key. It can also delete the
 * record, reload it to discard edits, or return to the search list. Modify and delete both show a
 * UserException's message and stay on the page; on success they show a message and redirect to the
 * list. After a successful modify, システム設定Factory.Load re-reads the settings so the change takes
 * effect.
 */
using System;
using System.Web;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Customer.Common.Orm.Base;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Logic.Base;
using Fenroto.Common.Data;
using Fenroto.Common.Util.Exception;
using Fenroto.Common.Web;
using Fenroto.Logistics.Common.Web;
using Fenroto.Common.Web.Util;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Data.Generator.Value;
using Fenroto.Logistics.Customer.Common.Constant;

namespace Fenroto.Logistics.Customer.Web.SystemSetting
{
    public partial class システム設定Modify : BasePage
    {
        /// <summary>システム設定コードのキー名</summary>
        private static readonly string SessionKey_システム設定コード = string.Format("{0}:システム設定コード", typeof(システム設定Modify).FullName);

        #region Sessionプロパティ
        /// <summary>
        /// 遷移先から呼び出し呼出元にデータを渡す場合はプロパティは public static に宣言してください。<br/>
        /// 非static宣言の場合、通信に自動的に削除される事があります。<br/>
        /// </summary>
        public static string Sessionシステム設定コード
        {
            // Set by the calling page; read on first load, reset, modify and delete as the
            // record's key.
            get { return (string)HttpContext.Current.Session[SessionKey_システム設定コード]; }
            set { HttpContext.Current.Session[SessionKey_システム設定コード] = value; }
        }
        #endregion

        #region イベント
        /// <summary>ページ読込処理</summary>
        /// <param name="sender">制御元</param>	
        /// <param name="e">イベント引数</param>
        /// <remarks>
        /// ポストバック使用時には実装必須
        /// <see cref="BasePage.MaintainScrollPositionOnPostBack"/>プロパティをtrueにする。
        /// </remarks>
        protected void Page_Load(object sender, EventArgs e)
        {
            // The form is filled only on the first request, so postbacks keep what the user typed.
            if (IsPostBack)
            {
                MaintainScrollPositionOnPostBack = true;
            }
            else
            { 
                SetUpPage();
                
                var logic = new システム設定Logic(SessionLoginUser, (DBUtil)null);
                // Reads the record for the session code and copies it into the form.
                SetUpLVO(logic.Getシステム設定LVO(Sessionシステム設定コード, true));
            }
        }

        /// <summary>CoolButton.Click時の呼出し処理（修正）</summary>
        /// <param name="sender">制御元</param>	
        /// <param name="e">イベント引数</param>
        /// <remarks>基のページを再表示、または検索結果に遷移してください。</remarks>
        protected void clbtn修正_Click(object sender, EventArgs e)
        {
            // Validation includes the required setting name. On failure, scroll position is not
            // restored and nothing is saved.
            if (!this.Page.IsValid)
            {
                MessageAjax.SetError("エラーがあります");
                MaintainScrollPositionOnPostBack = false;
                return;
            }

            try
            {
                // The VO built from the form carries no code, so the row to update is chosen by
                // the session code.
                new システム設定Logic(SessionLoginUser, (DBUtil)null).ModifyByPK(CreateVO(), Sessionシステム設定コード);
            }
            catch (UserException ex)
            {
                MessageAjax.SetError(ex.Message);
                return;
            }

            //システム設定情報再取込
            システム設定Factory.Load();

            // Reached only when the update succeeded and the settings were reloaded.
            MessageAjax.SetInfo("修正しました。");
            new PageTransfer("システム設定SearchList.aspx").Redirect();
        }

        /// <summary>CoolButton.Click時の呼出し処理（リセット）</summary>
        /// <param name="sender">制御元</param>	
        /// <param name="e">イベント引数</param>
        /// <remarks>基のページを再表示、または検索結果に遷移してください。</remarks>
        protected void clbtnリセット_Click(object sender, EventArgs e)
        {
            var logic = new システム設定Logic(SessionLoginUser, (DBUtil)null);
            // Re-reads the stored record, discarding unsaved edits in the form.
            SetUpLVO(logic.Getシステム設定LVO(Sessionシステム設定コード, true));
        }

        /// <summary>CoolButton.Click時の呼出し処理（削除）</summary>
        /// <param name="sender">制御元</param>	
        /// <param name="e">イベント引数</param>
        /// <remarks>基のページを再表示、または検索結果に遷移してください。</remarks>
        protected void clbtn削除_Click(object sender, EventArgs e)
        {

            try
            {
                // Deletes by the session code without checking the page validators.
                new システム設定Logic(SessionLoginUser, (DBUtil)null).DeleteByPK(Sessionシステム設定コード);
            }
            catch (UserException ex)
            {
                MessageAjax.SetError(ex.Message);
                return;
            }

            MessageAjax.SetInfo("削除しました。");
            new PageTransfer("システム設定SearchList.aspx").Redirect();

        }

        /// <summary>CoolButton.Click時の呼出し処理（戻る）</summary>
        /// <param name="sender">制御元</param>	
        /// <param name="e">イベント引数</param>
        /// <remarks>基のページを再表示、または検索結果に遷移してください。</remarks>
        protected void clbtn戻る_Click(object sender, EventArgs e)
        {
            new PageTransfer("システム設定SearchList.aspx").Redirect();
        }
        #endregion

        #region メソッド
        #region ページ処理
        /// <summary>
        /// 画面初期化処理（システム設定）。
        /// </summary>
        private void SetUpPage()
        {
        }

        /// <summary>
        /// 読取専用データ表示エリアの設定を行う。
        /// </summary>
        /// <param name="システム設定LVO">表示するシステム設定</param>
        private void SetUpLVO(システム設定LVO システム設定LVO)
        {
            // The code and update date are shown as labels, so they cannot be edited and are not
            // read back by CreateVO.
            lblシステム設定_システム設定コード.Text = システム設定LVO.システム設定コード;
            cddlシステム設定_システム設定カテゴリ.SelectedValue = システム設定LVO.システム設定カテゴリ;
            txtシステム設定_システム設定名.Text = システム設定LVO.システム設定名;
            txtシステム設定_設定値1.Text = システム設定LVO.設定値1;
            txtシステム設定_設定値2.Text = システム設定LVO.設定値2;
            txtシステム設定_設定値3.Text = システム設定LVO.設定値3;
            txaシステム設定_備考.Text = システム設定LVO.備考;
            lblシステム設定_更新日.Text = システム設定LVO.更新日.ToString("yyyy/MM/dd HH:mm");
        }
        #endregion

        #region CreateVO
        /// <summary>
        /// Builds the update VO from the editable controls only, passing each value through
        /// GeneratorUtil.ToStringValue.
        /// </summary>
        private システム設定VO CreateVO()
        {
            var vo = new システム設定VO();
            vo.システム設定カテゴリ = GeneratorUtil.ToStringValue(cddlシステム設定_システム設定カテゴリ.SelectedValue);
            vo.システム設定名 = GeneratorUtil.ToStringValue(txtシステム設定_システム設定名.Text);
            vo.設定値1 = GeneratorUtil.ToStringValue(txtシステム設定_設定値1.Text);
            vo.設定値2 = GeneratorUtil.ToStringValue(txtシステム設定_設定値2.Text);
            vo.設定値3 = GeneratorUtil.ToStringValue(txtシステム設定_設定値3.Text);
            vo.備考 = GeneratorUtil.ToStringValue(txaシステム設定_備考.Text);
            return vo;
        }
        #endregion
        #endregion
    }
}
