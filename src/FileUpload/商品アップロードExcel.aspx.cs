/*
 * Imports product rows from an uploaded Excel workbook into a per-user work table, has two stored
 * procedures adjust and check them, and registers or updates product records only when no file
 * errors were recorded. On the first GET the page resolves an upload file type from the query
 * string and stores it in session. The upload handler, the procedure helpers and the registration
 * step all read that session object. The click handler creates one DBUtil and both Logic fields,
 * and every helper then shares them inside a single transaction, so those helpers work only while
 * that using block is open.
 */
using System;
using System.Collections.Generic;

using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Data.Generator.Value;
using Fenroto.Common.Data.Sequence;
using Fenroto.Common.IO.Util;
using Fenroto.Common.Microsoft.Office.Excel;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Logic.Base;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.FileUpload
{
	public partial class 商品アップロードExcel : BasePage
	{
		/// <summary>
		/// Name of the query string parameter that carries the upload file type ID, read only on
		/// the first (non-postback) load.
		/// </summary>
		public string QueryStringKey_アップロードファイル種別ID = "UploadFileTypeID";
		
//-------------------------------------------------------------------------------------------------
		public static new Fenroto.Logistics.Customer.Common.Orm.アップロードファイル種別LVO Sessionアップロードファイル種別LVO
		{
			// Goes through HttpContext.Current, so it needs a request with session state; it
			// returns null until Page_Load stores a resolved type.
			get { return ((global::Fenroto.Logistics.Customer.Common.Orm.アップロードファイル種別LVO)(global::System.Web.HttpContext.Current.Session[global::Fenroto.Logistics.Customer.Web.FileUpload.商品アップロードExcel.SessionKey_アップロードファイル種別LVO])); }
			set { global::System.Web.HttpContext.Current.Session[global::Fenroto.Logistics.Customer.Web.FileUpload.商品アップロードExcel.SessionKey_アップロードファイル種別LVO] = value; }
		}
		
		/// <summary>
		/// The key is the full name of アップロード単一 plus a fixed suffix, so any code building the same
		/// string reads and writes this same session slot.
		/// </summary>
		static readonly string SessionKey_アップロードファイル種別LVO = string.Format("{0}:アップロードファイル種別LVO", typeof(アップロード単一).FullName);
		
//-------------------------------------------------------------------------------------------------
		protected void Page_Load(object sender, EventArgs e)
		{
			// Postbacks skip all setup; the button handlers rely on the session object stored
			// during the first GET.
			if (IsPostBack)
			{
			}
			else
			{
				PostBackControlIDList.Add(clbtnアップロード.ID);
				
				// The file type is loaded once per session and reused on later visits, so the
				// settings are only read when the session holds nothing or the query string names
				// another type.
				string upLoadFileTypeID = Request.QueryString[QueryStringKey_アップロードファイル種別ID];
				if (Sessionアップロードファイル種別LVO == null || (!string.IsNullOrEmpty(upLoadFileTypeID) && upLoadFileTypeID != Sessionアップロードファイル種別LVO.アップロードファイル種別ID))
				{
					// With no ID and nothing usable in session there is no type to load, so both
					// buttons are hidden and the method returns before SetUpPage, which would
					// dereference the null session object.
					if (string.IsNullOrEmpty(upLoadFileTypeID))
					{
						MessageAjax.SetError("アップロードファイル種別IDが指定されていません。管理者に連絡してください。");
						
						this.clbtnアップロード.Visible = false;
						this.clbtn過去データ.Visible = false;
						return;
					}
					
					アップロードファイル種別Logic アップロードファイル種別Logic = new アップロードファイル種別Logic(SessionLoginUser, null);
					// The join makes the DAO also load the single-file layout, which SetUpPage and
					// the upload handler read through 単一ファイルレイアウト.
					Baseアップロードファイル種別Logic.Join join = new Baseアップロードファイル種別Logic.Join(delegate(アップロードファイル種別DAO dao)
					                                                                                    	{
					                                                                                    		dao.Join単一ファイルレイアウト();
					                                                                                    	});
					アップロードファイル種別LVO lVO = アップロードファイル種別Logic.Getアップロードファイル種別LVO(upLoadFileTypeID, true, join);
					// An unknown ID hides both buttons the same way; any type already in session
					// is left unchanged.
					if (lVO == null)
					{
						MessageAjax.SetError(string.Format("ファイルアップロード種別の設定がされていません。管理者に連絡してください。アップロードファイル種別ID={0}", upLoadFileTypeID));
						
						this.clbtnアップロード.Visible = false;
						this.clbtn過去データ.Visible = false;
						return;
					}
					else
					{
						Sessionアップロードファイル種別LVO = lVO;
					}
				}
				SetUpPage();
			}
		}
		
		private void SetUpPage()
		{
			// Requires a session object whose layout was loaded by the join above.
			lblレイアウト_レイアウト名.Text = Sessionアップロードファイル種別LVO.単一ファイルレイアウト.レイアウト名;
			
			SetUpPage_最新アップロード情報();
		}
	
		#region 明細に関連するメソッド

		/// <summary>
		/// Number of data rows read from the workbook, passed to SaveFile as the data count; it is
		/// set only by the upload loop.
		/// </summary>
		private int rowCount;
		private int RowCount
		{
			get { return rowCount; }
			set { rowCount = value; }
		}

		#endregion

		#region ボタンイベント

		/// <summary>
		/// Assigned by the using statement in the upload handler and disposed at its end, so the
		/// helpers that use it are valid only during that call.
		/// </summary>
		private DBUtil dbUtil;
		private DBUtil DBUtil
		{
			get { return dbUtil; }
			set { dbUtil = value; }
		}

		protected void clbtnアップロード_Click(object sender, EventArgs e)
		{
			// The page's validators, such as the required-file check, failed, so nothing is read
			// and scroll restore is turned off for the returned page.
			if (!this.Page.IsValid)
			{
				this.MaintainScrollPositionOnPostBack = false;
				return;
			}
			
			// A zero-byte upload is rejected before any temp file or database work happens.
			if (fileファイル_ファイル.PostedFile.ContentLength == 0)
			{
				MessageAjax.SetError("空のファイルはアップロードできません。");
				return;
			}
			
			// ここでファイルを取得。
			byte[] data = StreamUtil.ToBytes(fileファイル_ファイル.PostedFile.InputStream, 8192);
			
			// ファイルを保存。
			string tempFileName = System.IO.Path.GetTempFileName();
			// The workbook is opened from a path, so the bytes go to a temp file; `data` stays in
			// memory for SaveFile later.
			System.IO.File.WriteAllBytes(tempFileName, data);
			
			// アップロードデータを作成。
			List<ワーク商品アップロードVO> aップロードVOList = new List<ワーク商品アップロードVO>();
			// Data starts at sheet row 7. gyoBango numbers the rows from 1, so sheet row 7 becomes
			// 行番号 1.
			int rowFrom = 7;
			int row = rowFrom;
			int gyoBango = 1;
			
			using(ExcelUtil util = new ExcelUtil())
			{
				util.Open(tempFileName);

				while(true)
				{
					// The first empty column-1 cell ends the list. Example: rows 7 to 9 filled and
					// row 10 empty gives RowCount = 10 - 7 = 3.
					if (string.IsNullOrEmpty(util.GetString(row, 1)))
					{
						RowCount = row - rowFrom;
						break;
					}
					
					ワーク商品アップロードVO vo = new ワーク商品アップロードVO();
					vo.行番号 = gyoBango;
					// Every row starts with error flag "0"; the check procedure works on these
					// rows afterwards.
					vo.エラーフラグ = "0";
					// Column 1 feeds both the product code and the model number.
					vo.商品_商品コード = util.GetString(row, 1);
					vo.商品_商品名 = util.GetString(row, 3);
					vo.商品_商品名カナ = (string)null;
					
					// Every row gets the same fixed supplier code string. The management flags
					// below are likewise constants, not read from the sheet.
					vo.商品_仕入先コード = "ウィニング";
					vo.商品_型番 = util.GetString(row, 1);
					vo.商品_JANコード = (string)null;
					vo.商品_カテゴリコード = (string)null;
					vo.商品_在庫管理 = "する";
					vo.商品_ロット管理 = "しない";
					vo.商品_有効期限管理 = "しない";
					vo.商品_状態管理 = "しない";
					vo.商品_シリアル管理 = "しない";
					vo.商品_入庫単位 = (string)null;
					vo.商品_入数 = (string)null;
					vo.商品_出荷単位 = (string)null;
					vo.商品_出荷単位数 = (string)null;
					vo.商品_最大注文数 = (string)null;
					vo.商品_サイズ縦 = (string)null;
					vo.商品_サイズ横 = (string)null;
					vo.商品_サイズ高 = (string)null;
					// Column 5 is the colour and column 4 the size; 汎用1/2 repeat the colour and
					// 汎用3/4 repeat the size.
					vo.商品_色 = util.GetString(row, 5);
					vo.商品_サイズ = util.GetString(row, 4);
					vo.商品_割れ物 = "通常";
					vo.商品_単価管理 = "しない";
					vo.商品_発注点管理 = "しない";
					vo.商品_セット管理 = "しない";
					vo.商品_ラベル出力 = "する";
					vo.商品_ピッキングリスト印字 = "する";
					vo.商品_納品書印字 = "する";
					vo.商品_表示開始日 = (string)null;
					vo.商品_表示終了日 = (string)null;
					vo.商品_管理期限 = (string)null;
					vo.商品_備考 = (string)null;
					vo.商品_汎用1 = util.GetString(row, 5);
					vo.商品_汎用2 = util.GetString(row, 5);
					vo.商品_汎用3 = util.GetString(row, 4);
					vo.商品_汎用4 = util.GetString(row, 4);
					// Cell B2 is a single header cell, so every row gets the same 汎用5 value.
					vo.商品_汎用5 = util.GetString("B2");
					vo.商品_汎用6 = (string)null;
					vo.商品_汎用7 = (string)null;
					vo.商品_汎用8 = (string)null;
					vo.商品_汎用9 = (string)null;
					vo.商品_汎用10 = (string)null;
					vo.商品単価_仕入単価 = (string)null;
					vo.商品単価_販売単価 = (string)null;
					vo.商品単価_税区分 = (string)null;
					vo.商品単価_消費税 = (string)null;
					vo.商品発注点_発注点 = (string)null;
					vo.商品発注点_発注数 = (string)null;
					vo.商品発注点_発注ロット = (string)null;
					vo.商品発注点_発注単位 = (string)null;
					
					aップロードVOList.Add(vo);
					
					++row;
					
					++gyoBango;
				}
			}
			
			System.IO.File.Delete(tempFileName);

			// 一時テーブルに取り込み。
			using (DBUtil = new DBUtil())
			{
				// Both Logic fields are bound to this DBUtil, so deletes, inserts, procedure calls
				// and registrations share one transaction.
				ファイルエラーLogic = new ファイルエラーLogic(SessionLoginUser, DBUtil);
				ワーク商品アップロードLogic = new ワーク商品アップロードLogic(SessionLoginUser, DBUtil);
				
				try
				{
					// Clearing this user's previous errors and work rows first means HasError and
					// ProcessRegisterData see only this upload.
					ファイルエラーLogic.DeleteBy更新ユーザID(SessionLoginUser.ユーザID);
					
					ワーク商品アップロードLogic.DeleteBy更新ユーザID(SessionLoginUser.ユーザID);
					ワーク商品アップロードLogic.Register(aップロードVOList, false);
					
					// The modify procedure runs before the check procedure. Either one throws on a
					// nonzero return code, which reaches the catch below and rolls back.
					ProcessModifyWorkData(); // データ加工。
					ProcessCheckWorkData(); // ベースコードチェック。
					
					// Evaluated once, before commit, and reused for both the save decision and the
					// post-commit branch.
					bool hasNoError = !HasError(); // エラーがないか判定。

					if (hasNoError)
					{
						// The file is stored only on success. FileInfo.Name keeps just the file
						// name part of the posted path, and RowCount comes from the read loop.
						ファイルID = SaveFile(Sessionアップロードファイル種別LVO.単一ファイルレイアウト.アップロードレイアウトID, data, new System.IO.FileInfo(fileファイル_ファイル.PostedFile.FileName).Name, RowCount);
						ProcessRegisterData(); // データ登録。
					}
					
					// The commit also runs when errors exist, so the error rows and work rows
					// persist for the error page to read.
					DBUtil.Commit();

					if (hasNoError)
					{
						// エラーがなかった場合はメッセージ出力してもう一回。
						MessageAjax.SetInfo("アップロードしました。");
						SetUpPage();
					}
					else
					{
						// エラーがあったらエラー画面に遷移。
						ファイルエラー.SessionReturnPath = "商品アップロードExcel.aspx";
						// The redirect comes after the commit, so the error page sees the
						// committed rows.
						new PageTransfer("ファイルエラー.aspx").Redirect();
					}
				}
				catch(Exception)
				{
					// Any failure undoes every step in this transaction, then rethrows the
					// original exception.
					DBUtil.Rollback();
					throw;
				}
			}
		}
		
		protected void clbtn過去データ_Click(object sender, EventArgs e)
		{
			// Sets the page the past-data screen returns to, then leaves this page.
			過去データ.SessionReturnPath = "商品アップロードExcel.aspx";
			new PageTransfer("過去データ.aspx").Redirect();
		}

		#endregion

		#region ビジネスロジック

		private ファイルエラーLogic ファイルエラーLogic;
		private ワーク商品アップロードLogic ワーク商品アップロードLogic;
		
		public bool HasError()
		{
			// Any nonzero count of this user's file error rows counts as failure.
			return (0 != ファイルエラーLogic.CountBy更新ユーザID(SessionLoginUser.ユーザID, true));
		}
		
		protected void ProcessModifyWorkData()
		{
			Parameters parameters = new Parameters();
			parameters.Add("@ユーザID", SessionLoginUser.ユーザID);
			parameters.Add("@更新日", DBUtil.Now);
			parameters.Add("@ファイル種別ID", Sessionアップロードファイル種別LVO.アップロードファイル種別ID.Value);
			
			// The procedure signals failure by a nonzero return value, which is turned into an
			// exception that names the procedure and the code.
			int retVal = DBUtil.ExecuteProcedure("pr商品アップロードアップデート", parameters);
			
			if (retVal != 0)
			{
				throw new Exception(string.Format("プロシージャ「{0}」の実行でエラーが生じました。エラーコード={1}", "pr商品アップロードアップデート", retVal));
			}
		}
		
		protected void ProcessCheckWorkData()
		{
			Parameters parameters = new Parameters();
			parameters.Add("@ユーザID", SessionLoginUser.ユーザID);
			parameters.Add("@更新日", DBUtil.Now);
			parameters.Add("@ファイル種別ID", Sessionアップロードファイル種別LVO.アップロードファイル種別ID.Value);
			
			// Same parameters and error handling as ProcessModifyWorkData; only the procedure
			// differs.
			int retVal = DBUtil.ExecuteProcedure("pr商品アップロードチェック", parameters);
			
			if (retVal != 0)
			{
				throw new Exception(string.Format("プロシージャ「{0}」の実行でエラーが生じました。エラーコード={1}", "pr商品アップロードチェック", retVal));
			}
		}
		
		protected void ProcessRegisterData()
		{
			// 正常データ取得。
			List<ワーク商品アップロードLVO> list = (ワーク商品アップロードLogic as global::Fenroto.Logistics.Customer.Common.Logic.Base.Baseワーク商品アップロードLogic).Getワーク商品アップロードLVOListBy更新ユーザID(SessionLoginUser.ユーザID, null, true);
			
			// アップロード対象に変換。
			List<商品VO> aップロードVOList = new List<商品VO>();
			// Each work row becomes a 商品VO: text fields through ToStringValue, counts through
			// ToIntValue and dates through ToDateTimeValue.
			for(int i = 0; i < list.Count; ++i)
			{
				ワーク商品アップロードLVO aップロードLVO = list[i];
				商品VO aップロードVO = new 商品VO();
				aップロードVO.商品ID = GeneratorUtil.ToStringValue((string)aップロードLVO.商品ID);
				aップロードVO.商品コード = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_商品コード);
				aップロードVO.商品名 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_商品名);
				aップロードVO.商品名カナ = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_商品名カナ);
				aップロードVO.仕入先ID = GeneratorUtil.ToStringValue((string)aップロードLVO.仕入先ID);
				aップロードVO.型番 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_型番);
				aップロードVO.JANコード = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_JANコード);
				aップロードVO.カテゴリID = GeneratorUtil.ToStringValue((string)aップロードLVO.カテゴリID);
				aップロードVO.在庫管理 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_在庫管理);
				aップロードVO.ロット管理 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_ロット管理);
				aップロードVO.有効期限管理 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_有効期限管理);
				aップロードVO.状態管理 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_状態管理);
				aップロードVO.シリアル管理 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_シリアル管理);
				aップロードVO.入庫単位 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_入庫単位);
				aップロードVO.入数 = GeneratorUtil.ToIntValue((string)aップロードLVO.商品_入数);
				aップロードVO.出荷単位 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_出荷単位);
				aップロードVO.出荷単位数 = GeneratorUtil.ToIntValue((string)aップロードLVO.商品_出荷単位数);
				aップロードVO.最大注文数 = GeneratorUtil.ToIntValue((string)aップロードLVO.商品_最大注文数);
				aップロードVO.サイズ縦 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_サイズ縦);
				aップロードVO.サイズ横 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_サイズ横);
				aップロードVO.サイズ高 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_サイズ高);
				aップロードVO.色 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_色);
				aップロードVO.サイズ = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_サイズ);
				aップロードVO.割れ物 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_割れ物);
				aップロードVO.単価管理 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_単価管理);
				aップロードVO.発注点管理 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_発注点管理);
				aップロードVO.セット管理 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_セット管理);
				aップロードVO.ラベル出力 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_ラベル出力);
				aップロードVO.ピッキングリスト印字 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_ピッキングリスト印字);
				aップロードVO.納品書印字 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_納品書印字);
				aップロードVO.表示開始日 = GeneratorUtil.ToDateTimeValue((string)aップロードLVO.商品_表示開始日);
				aップロードVO.表示終了日 = GeneratorUtil.ToDateTimeValue((string)aップロードLVO.商品_表示終了日);
				aップロードVO.管理期限 = GeneratorUtil.ToDateTimeValue((string)aップロードLVO.商品_管理期限);
				aップロードVO.備考 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_備考);
				aップロードVO.汎用1 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_汎用1);
				aップロードVO.汎用2 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_汎用2);
				aップロードVO.汎用3 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_汎用3);
				aップロードVO.汎用4 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_汎用4);
				aップロードVO.汎用5 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_汎用5);
				aップロードVO.汎用5 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_汎用5);
				aップロードVO.汎用6 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_汎用6);
				aップロードVO.汎用7 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_汎用7);
				aップロードVO.汎用8 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_汎用8);
				aップロードVO.汎用9 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_汎用9);
				aップロードVO.汎用10 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品_汎用10);
				// Price fields are copied only when 単価管理 is "する"; the Excel loop writes "しない" for
				// this flag.
				if (aップロードVO.単価管理 == (StringValue)"する")
				{
					aップロードVO.商品単価.仕入単価 = GeneratorUtil.ToIntValue((string)aップロードLVO.商品単価_仕入単価);
					aップロードVO.商品単価.販売単価 = GeneratorUtil.ToIntValue((string)aップロードLVO.商品単価_販売単価);
					aップロードVO.商品単価.税区分 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品単価_税区分);
					aップロードVO.商品単価.消費税 = GeneratorUtil.ToIntValue((string)aップロードLVO.商品単価_消費税);
				}
				// Reorder-point fields follow the same rule under 発注点管理, which the Excel loop also
				// sets to "しない".
				if (aップロードVO.発注点管理 == (StringValue)"する")
				{
					aップロードVO.商品発注点.発注点 = GeneratorUtil.ToIntValue((string)aップロードLVO.商品発注点_発注点);
					aップロードVO.商品発注点.発注数 = GeneratorUtil.ToIntValue((string)aップロードLVO.商品発注点_発注数);
					aップロードVO.商品発注点.発注ロット = GeneratorUtil.ToIntValue((string)aップロードLVO.商品発注点_発注ロット);
					aップロードVO.商品発注点.発注単位 = GeneratorUtil.ToStringValue((string)aップロードLVO.商品発注点_発注単位);
				}
				
				aップロードVOList.Add(aップロードVO);
			}
			
			// ここで登録/修正に振り分け。
			商品Logic logic = new 商品Logic(SessionLoginUser, DBUtil);
			for(int i = 0; i < aップロードVOList.Count; ++i)
			{
				商品VO aップロードVO = aップロードVOList[i];
				// A null 商品ID means a new product. The ID is reset, and a missing JAN code is
				// taken from the "JANコード" sequence with a check digit appended before Register.
				if (aップロードVO.商品ID.IsNull)
				{
					aップロードVO.商品ID = (string)null;
					if (aップロードVO.JANコード.IsNull)
					{
						string rawJAN = SequenceUtil.Nextval("JANコード", DBUtil);
						aップロードVO.JANコード = Fenroto.Common.Util.StringUtil.AddJANCheckDigit(rawJAN);
					}
					logic.Register(aップロードVO, true);
				}
				else
				{
					// Existing products are updated by their ID. A null JAN code is assigned
					// explicitly as null rather than generated.
					if (aップロードVO.JANコード.IsNull)
					{
						aップロードVO.JANコード = (string)null;
					}
					logic.修正(aップロードVO, (string)aップロードVO.商品ID);
				}
			}
		}

		private string fileID;
		private string ファイルID
		{
			get { return fileID; }
			set { fileID = value; }
		}
		
		/// <summary>
		/// Builds a ファイルVO with the layout ID as its type, the size taken from the byte length and
		/// the row count as data count, registers it in the shared transaction and returns the
		/// generated ファイルID.
		/// </summary>
		protected string SaveFile(string アップロードレイアウトID, byte[] data, string ファイル名, int count)
		{
			ファイルVO fileVO = new ファイルVO();
			fileVO.ファイル種別 = アップロードレイアウトID;
			fileVO.ファイル名 = ファイル名;
			fileVO.サイズ = data.Length;
			fileVO.データ件数 = count;
			fileVO.ファイル = data;
			fileVO = new ファイルLogic(SessionLoginUser, DBUtil).Register(fileVO, false);
			return (string)fileVO.ファイルID;
		}

		#endregion

		/// <summary>Shows the latest upload of the page's layout.</summary>
		private void SetUpPage_最新アップロード情報()
		{
			// Passes the layout ID together with the five labels the control fills.
			最新アップロード情報.SetUp(Sessionアップロードファイル種別LVO.単一ファイルレイアウト.アップロードレイアウトID, lblファイル_更新日, lblファイル_更新者, lblファイル_ファイル名, lblファイル_データ件数, lblファイル_ファイルサイズ);
		}
	}
}
