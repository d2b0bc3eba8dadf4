/*
 * Uploads one file for an upload type named by the UploadFileTypeID query string, and shows the
 * latest upload for that type's layout. Page_Load resolves the type: it reuses the one cached in
 * the session unless none is cached or the query string names a different ID. Otherwise it loads
 * the type through the layout join and stops the page, hiding the buttons, when the ID or the
 * settings are missing. The upload click creates a processing class by reflection from the
 * assembly and class names stored on the type, and runs it inside one DBUtil transaction. It then
 * refreshes the shown info on success or moves to the error page.
 */
using System;
using System.IO;
using System.Web;
using System.Web.UI.WebControls;
using Fenroto.Common.Data;
using Fenroto.Common.Reflection;
using Fenroto.Common.Util.Exception;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.File;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Logic.Base;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.FileUpload
{
	/// <summary>
	/// アップロード単一一覧[アップロード単一.aspx] の処理を行います。(codebehind <asp:Content ContentPlaceHolderID="cph_aspx_cs" runat="server"> の中身)
	/// </summary>
	public partial class アップロード単一 : BasePage
	{
		protected System.Web.UI.WebControls.Label lblレイアウト_レイアウト名;
		protected System.Web.UI.WebControls.FileUpload fileファイル_ファイル;
		protected System.Web.UI.WebControls.RequiredFieldValidator vreqファイル_ファイル;
		protected AjaxControlToolkit.ValidatorCalloutExtender vcreqファイル_ファイル;
		protected System.Web.UI.WebControls.Label lblファイル_更新日;
		protected System.Web.UI.WebControls.Label lblファイル_更新者;
		protected System.Web.UI.WebControls.Label lblファイル_ファイル名;
		protected System.Web.UI.WebControls.Label lblファイル_データ件数;
		protected System.Web.UI.WebControls.Label lblファイル_ファイルサイズ;
		protected Fenroto.Logistics.Common.Web.CoolButton clbtnアップロード;
		protected Fenroto.Logistics.Common.Web.CoolButton clbtn過去データ;

		/// <summary>アプリケーションの指定アップロードファイル種別ID</summary>
		public string QueryStringKey_アップロードファイル種別ID = "UploadFileTypeID";

		/// <summary>
		/// セッション：アップロードファイル種別データのキー
		/// </summary>
		private static readonly string SessionKey_アップロードファイル種別LVO = string.Format("{0}:アップロードファイル種別LVO"
			, typeof(アップロード単一).FullName);

		/// <summary>
		/// アップロードファイル種別のセッション取得・設定用プロパティ
		/// </summary>
		public static アップロードファイル種別LVO Sessionアップロードファイル種別LVO
		{
			// Null until Page_Load loads a type. SetUpPage and the upload handler read it without
			// a null check, so they depend on Page_Load having stored one.
			get
			{
				return (アップロードファイル種別LVO)HttpContext.Current.Session[SessionKey_アップロードファイル種別LVO];
			}
			set
			{
				HttpContext.Current.Session[SessionKey_アップロードファイル種別LVO] = value;
			}
		}

		/// <summary>
		/// 結合情報Iサタンス
		/// </summary>
		private static Baseアップロードファイル種別Logic.Join joinアップロードファイル種別 = delegate(アップロードファイル種別DAO アップロードファイル種別DAO)
		{
			// Used in the type lookup in Page_Load, so 単一ファイルレイアウト is filled when SetUpPage reads
			// the layout name.
			アップロードファイル種別DAO.Join単一ファイルレイアウト(false);
		};

		/// <summary>
		/// 結合情報Iサタンス
		/// </summary>	
		private static BaseファイルLogic.Join joinファイル = delegate(ファイルDAO ファイルDAO)
		{
			ファイルDAO.Join更新ユーザ(false);
		};

		/// <summary>
		/// [Page内共通処理]
		///  Pageの Page_Load() を処理します。<para />
		///  ※BasePage派生クラスでのみ使用可能です。
		/// </summary>
		protected void Page_Load(object sender, System.EventArgs e)
		{
			// Resolving the type and filling the labels happen only on the first request.
			// Postbacks reuse the session copy.
			if(IsPostBack) return;

			// [アップロードボタン]クリック時にＰＯＳＴされることを事前に登録
			PostBackControlIDList.Add(this.clbtnアップロード.ID);

			// The file type settings are cached in the session, so later visits reuse the
			// stored value unless the query string names another type.
			string uploadFileTypeID = Request.QueryString[QueryStringKey_アップロードファイル種別ID];
			// A fresh lookup happens when nothing is cached, or when the query string gives a
			// different non-empty ID. For example, a cached type with ID A and a request with
			// UploadFileTypeID=B reloads B, while a request with no ID keeps A.
			if (Sessionアップロードファイル種別LVO == null || (!string.IsNullOrEmpty(uploadFileTypeID) && uploadFileTypeID != Sessionアップロードファイル種別LVO.アップロードファイル種別ID))
			{
				if(string.IsNullOrEmpty(uploadFileTypeID))
				{
					// Reached only when nothing is cached and no ID was given.
					MessageAjax.SetError("アップロードファイル種別IDが指定されていません。管理者に連絡してください。");
					// 操作を停止
					this.clbtnアップロード.Visible = false;
					this.clbtn過去データ.Visible = false;
					return;
				}

				// アップロードファイル種別を取得
				アップロードファイル種別Logic logic = new アップロードファイル種別Logic(SessionLoginUser);
				// Returns null when no type matches the ID, which is handled just below.
				アップロードファイル種別LVO uploadFileTypeLVO = logic.Getアップロードファイル種別LVO(uploadFileTypeID, true, joinアップロードファイル種別);
				if(uploadFileTypeLVO == null)
				{
					MessageAjax.SetError(string.Format("ファイルアップロード種別の設定がされていません。管理者に連絡してください。アップロードファイル種別ID={0}", uploadFileTypeID));
					// 操作を停止
					this.clbtnアップロード.Visible = false;
					this.clbtn過去データ.Visible = false;
					return;
				}
				// Cached only after a successful lookup, so a failed lookup leaves any earlier
				// cached type in place.
				Sessionアップロードファイル種別LVO = uploadFileTypeLVO;
			}

			SetUpPage();
		}

		/// <summary>
		/// ページ初期化
		/// </summary>
		private void SetUpPage()
		{
			// Relies on the layout join; without it 単一ファイルレイアウト would not be filled here.
			this.lblレイアウト_レイアウト名.Text = Sessionアップロードファイル種別LVO.単一ファイルレイアウト.レイアウト名;

			// 最新のアップロード情報を取得し、画面に表示する
			SetUpPage_最新アップロード情報();
		}

		/// <summary>Shows the latest upload of the page's layout.</summary>
		private void SetUpPage_最新アップロード情報()
		{
			// Passes the layout ID and the five labels so the helper can fill in date, user, file
			// name, data count and size.
			最新アップロード情報.SetUp(Sessionアップロードファイル種別LVO.単一ファイルレイアウトID, lblファイル_更新日, lblファイル_更新者, lblファイル_ファイル名, lblファイル_データ件数, lblファイル_ファイルサイズ);
		}

		/// <summary>
		/// アップロードボタンが押下された時
		/// </summary>
		protected void clbtnアップロード_Click(object sender, System.EventArgs e)
		{
			// サーバー検証エラーが有る場合
			if(!Page.IsValid)
			{
				// Turned off so the postback does not keep the previous scroll position while
				// validation errors are shown.
				this.MaintainScrollPositionOnPostBack = false;
				return;
			}

			// アップロードされたファイルがない場合
			if (this.fileファイル_ファイル.PostedFile.ContentLength == 0)
			{
				// A zero length covers both an empty file and a request that carried no file
				// content.
				MessageAjax.SetError("空のファイルはアップロードできません。");
				return;
			}

			DBUtil dbUtil = new DBUtil(false);
			try
			{
				// Assemblyパス
				string assemblyPath = string.Format(@"{0}bin\{1}", System.Web.HttpContext.Current.Request.PhysicalApplicationPath, Sessionアップロードファイル種別LVO.アセンブリ名);

				// The constructor arguments, in order, are the type ID value, the login user and
				// the shared DBUtil. The loaded class must accept them and derive from
				// BaseSingleFileUploadLogic, or creation or the cast throws.
				BaseSingleFileUploadLogic logic = (BaseSingleFileUploadLogic)ReflectionUtil.CreateInstance(assemblyPath, Sessionアップロードファイル種別LVO.クラス名, new object[] { Sessionアップロードファイル種別LVO.アップロードファイル種別ID.Value, 
					SessionLoginUser, dbUtil });
				// アップロード処理
				bool isSuccess = logic.Process(this.fileファイル_ファイル.PostedFile.InputStream , Path.GetFileName(this.fileファイル_ファイル.FileName));

				// Commit runs whether Process reports success or not; only exceptions lead to a
				// rollback.
				dbUtil.Commit();

				// アップロード成功
				if(isSuccess)
				{
					MessageAjax.SetInfo("アップロードしました。");
					this.SetUpPage();
				}
				else
				{
					// Tells the error screen to return here.
					ファイルエラー.SessionReturnPath = "アップロード単一.aspx";
					PageTransfer pageTransfer = new PageTransfer("ファイルエラー.aspx");
					pageTransfer.Redirect();
				}
			}
			catch(UserException ex)
			{
				// A UserException rolls back and shows its message on this page instead of
				// propagating.
				dbUtil.Rollback();
				MessageAjax.SetError(ex.Message);
			}
			catch
			{
				// Any other exception is rolled back and rethrown unchanged.
				dbUtil.Rollback();
				throw;
			}
			finally
			{
				// Runs after commit, rollback or redirect alike, so the database connection object
				// is always released.
				if(dbUtil != null) dbUtil.Dispose();
			}
		}

		/// <summary>
		/// 過去データボタンが押下された時
		/// </summary>
		protected void clbtn過去データ_Click(object sender, System.EventArgs e)
		{
			// Tells the past-data screen where to return.
			過去データ.SessionReturnPath = "アップロード単一.aspx";
			PageTransfer pageTransfer = new PageTransfer("過去データ.aspx");
			pageTransfer.Redirect();
		}
	}
}
