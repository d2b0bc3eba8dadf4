/*
 * Fills a page with notices, a count of orders waiting for receipt, shipping and receiving totals
 * for last month and for yesterday, a contact note and a list of links. The static constructor
 * builds three aggregate SQL texts once, and every request shares them. On the first request
 * SetUpPage opens a single DBUtil, runs the order count, the shipping counts through 出荷Logic and
 * the piece and item totals through the prepared SQL, binds the links, and then disposes the
 * connection. The notice grid binds itself from its own Load event through Create掲示板List,
 * separately from SetUpPage. Postbacks rebind nothing and only keep the scroll position.
 */
using System;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Text;

using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;

using Fenroto.Common.Util;

using Fenroto.Logistics.Common;

using Fenroto.Logistics.Customer.Common;
using Fenroto.Logistics.Customer.Common.Constant;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Customer.Common.Orm.Base;

namespace Fenroto.Logistics.Customer.Web
{
    public partial class Top : BasePage
    {
        /// <summary>
        /// 掲示板リスト
        /// </summary>
        protected PlaceHolder plh掲示板List;

        /// <summary>
        /// 掲示板リスト
        /// </summary>
        protected DataGrid dgd掲示板List;

        /// <summary>
        /// 掲示板メッセージ
        /// </summary>
        protected Label lbl掲示板メッセージ;

        /// <summary>
        /// 出荷情報（先月分）
        /// </summary>
        protected Label lbl出荷情報_先月分;

        /// <summary>
        /// 出荷情報（先月分）_件数
        /// </summary>
        protected Label lbl出荷情報_先月分_件数;

        /// <summary>
        /// 出荷情報（先月分）_ピース数
        /// </summary>
        protected Label lbl出荷情報_先月分_ピース数;

        /// <summary>
        /// 出荷情報（昨日分）
        /// </summary>
        protected Label lbl出荷情報_昨日分;

        /// <summary>
        /// 出荷情報（昨日分）_件数
        /// </summary>
        protected Label lbl出荷情報_昨日分_件数;

        /// <summary>
        /// 出荷情報（昨日分）_ピース数
        /// </summary>
        protected Label lbl出荷情報_昨日分_ピース数;

        /// <summary>
        /// 欠品メッセージ
        /// </summary>
        protected Label lbl欠品メッセージ;

        /// <summary>
        /// 入庫情報（先月分）
        /// </summary>
        protected Label lbl入庫情報_先月分;

        /// <summary>
        /// 入庫情報（先月分）_アイテム数
        /// </summary>
        protected Label lbl入庫情報_先月分_アイテム数;

        /// <summary>
        /// 入庫情報（先月分）_ピース数
        /// </summary>
        protected Label lbl入庫情報_先月分_ピース数;

        /// <summary>
        /// 入庫情報（昨日分）
        /// </summary>
        protected Label lbl入庫情報_昨日分;

        /// <summary>
        /// 入庫情報（昨日分）_アイテム数
        /// </summary>
        protected Label lbl入庫情報_昨日分_アイテム数;

        /// <summary>
        /// 入庫情報（昨日分）_ピース数
        /// </summary>
        protected Label lbl入庫情報_昨日分_ピース数;

        protected Panel pnlLogin;

        /// <summary>
        /// リンクリスト
        /// </summary>
        protected DataList dlstリンク;



        protected AjaxControlToolkit.RoundedCornersExtender RoundedCornersExtender;

        /// <summary>
        /// お問い合わせ
        /// </summary>
        protected Label lblお問い合わせ;

        /// <summary>
        /// 出荷情報ピース数SQL
        /// </summary>
        private static string 出荷情報ピース数SQL;

        /// <summary>
        /// 入庫情報アイテム数SQL
        /// </summary>
        private static string 入庫情報アイテム数SQL;
        
        /// <summary>
        /// 入庫情報ピース数SQL
        /// </summary>
        private static string 入庫情報ピース数SQL;
        
        /// <summary>
        /// Row shape bound to the notice grid: only the title and the comment of each post are
        /// carried over from the list value objects.
        /// </summary>
        class 掲示板Data
        {
            public string 掲示板_タイトル名 { get; set; }

            public string 掲示板_コメント { get; set; }
        }

        /// <summary>
        /// 掲示板一覧の列
        /// </summary>
        private enum Columns : int
        {
            掲示板_タイトル名,
            掲示板_コメント
        }

        /// <summary>
        /// On the first request the page fills every label and the link list from the database. On
        /// a postback it skips all of that and only asks ASP.NET to restore the scroll position.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
            {
                MaintainScrollPositionOnPostBack = true;
            }
            else
            {
                SetUpPage();
            }
        }

        /// <summary>
        /// Runs when the grid itself loads rather than from Page_Load, so the notice list is built
        /// on its own, outside the DBUtil that SetUpPage opens. As in Page_Load, a postback does no
        /// rebinding.
        /// </summary>
        protected void dgd掲示板List_Load(object sender, EventArgs e)
        {
            if (IsPostBack)
            {
            }
            else
            {
                Create掲示板List();
            }
        }

        /// <summary>
        /// Binds the board to the posts published today (an empty start or end date leaves that side open),
        /// newest first; when there are none, shows the message instead of the list.
        /// </summary>
        private void Create掲示板List()
        {
            // The posts arrive sorted by start date descending, and Where keeps that order. A post
            // is dropped only when its start date is after today or its end date is before today,
            // so a post that starts and ends today is kept and a missing date leaves that side
            // open.
            var 掲示板LVOList = new 掲示板Logic(SessionLoginUser).Get掲示板LVOList(null, new SortInfo("掲示板.掲載開始日", SortOrderType.Desc))
                .Where(lvo => !(lvo.掲載開始日.HasValue && lvo.掲載開始日.Value > DateTime.Today)
                    && !(lvo.掲載終了日.HasValue && lvo.掲載終了日.Value < DateTime.Today))
                .Select(lvo => new 掲示板Data { 掲示板_タイトル名 = lvo.タイトル名, 掲示板_コメント = lvo.コメント })
                .ToList();

            // Exactly one of the list and the empty message is visible, because the two conditions
            // are complementary.
            plh掲示板List.Visible = 掲示板LVOList.Count > 0;
            lbl掲示板メッセージ.Visible = 掲示板LVOList.Count == 0;
            // The list is bound even when it is empty, so the grid never keeps rows from an
            // earlier binding.
            dgd掲示板List.DataSource = 掲示板LVOList;
            dgd掲示板List.DataBind();
        }

        private void SetUpPage()
        {
            //----- お問い合わせ -----

            lblお問い合わせ.Text = システム設定Factory.GetInstance().お問い合わせ.備考;

            // ----- 欠品メッセージ -----

            DBUtil dbUtil = null;

            // dbUtil is declared outside the try so that finally can reach it. The null check
            // covers the case where the DBUtil constructor throws before anything is assigned.
            try
            {
                dbUtil = new DBUtil(true);

                // Every query in this block, through the Logic classes and through the raw SQL,
                // runs on this one dbUtil, one after another.
                var 注文Logicis = new 注文Logic(SessionLoginUser, dbUtil);

                var 注文CVO = new 注文CVO
                {
                    ステータス = "入庫待ち"
                };

                // Counts the orders whose status is 入庫待ち. The same number drives the message
                // below.
                int 値L = 注文Logicis.Count(注文CVO);

                // With zero the fixed sentence is shown; with 3 the formatted sentence reads
                // 入庫待ちの注文が3件あります。.
                if (値L == 0)
                {
                    lbl欠品メッセージ.Text ="入庫待ちの注文はありません。";
                }
                else
                {
                    lbl欠品メッセージ.Text = string.Format("入庫待ちの注文が{0}件あります。", 値L);

                }

                // 出荷情報
                lbl出荷情報_先月分.Text = DateTime.Today.AddMonths(-1).ToString("(yyyy/MM)");
                // "#,0" adds group separators and no decimals, so 12345 is shown as 12,345 and 0
                // as 0.
                lbl出荷情報_先月分_件数.Text = Get出荷情報_先月分_件数(dbUtil).ToString("#,0");
                lbl出荷情報_先月分_ピース数.Text = Get出荷情報_先月分_ピース数(dbUtil).ToString("#,0");

                // The yesterday label and the yesterday queries both come from
                // DateTime.Today.AddDays(-1), so they name the same day.
                lbl出荷情報_昨日分.Text = DateTime.Today.AddDays(-1).ToString("(yyyy/MM/dd)");
                lbl出荷情報_昨日分_件数.Text = Get出荷情報_昨日分_件数(dbUtil).ToString("#,0");
                lbl出荷情報_昨日分_ピース数.Text = Get出荷情報_昨日分_ピース数(dbUtil).ToString("#,0");

                // 入庫情報
                lbl入庫情報_先月分.Text = DateTime.Today.AddMonths(-1).ToString("(yyyy/MM)");
                // The item figure counts distinct products, while the piece figure sums
                // quantities, so 5 lines of one product give 1 item.
                lbl入庫情報_先月分_アイテム数.Text = Get入庫情報_先月分_アイテム数(dbUtil).ToString("#,0");
                lbl入庫情報_先月分_ピース数.Text = Get入庫情報_先月分_ピース数(dbUtil).ToString("#,0");

                lbl入庫情報_昨日分.Text = DateTime.Today.AddDays(-1).ToString("(yyyy/MM/dd)");
                lbl入庫情報_昨日分_アイテム数.Text = Get入庫情報_昨日分_アイテム数(dbUtil).ToString("#,0");
                lbl入庫情報_昨日分_ピース数.Text = Get入庫情報_昨日分_ピース数(dbUtil).ToString("#,0");

                // リンクリスト
                var 名称Logic = new 名称Logic(SessionLoginUser, dbUtil);

                // The link entries are the 名称 rows of type リンク, in ascending 表示順.
                var 名称LVOList = 名称Logic.Get名称LVOListBy名称種別コード("リンク", new SortInfo("名称.表示順", SortOrderType.Asc));

                // The title comes from 名称値2 and the address from 名称値1. Swapping them would show
                // the addresses as the link text.
                dlstリンク.DataSource = 名称LVOList.Select(名称LVO => new
                {
                    リンクタイトル = 名称LVO.名称値2,
                    リンクアドレス = 名称LVO.名称値1
                });

                dlstリンク.DataBind();
            }
            finally
            {
                // Dispose runs whether the block finished or threw partway through, so the
                // connection is not left open by a failed count.
                if (dbUtil != null)
                {
                    dbUtil.Dispose();
                }
            }
       
        }

        /// <summary>
        /// static コンストラクタ
        /// </summary>
        static Top()
        {
            // The static constructor runs once before Top is first used. After that, the three SQL
            // fields are only read, by every request.
            Build出荷情報ピース数SQL();

            Build入庫情報アイテム数SQL();

            Build入庫情報ピース数SQL();
        }

        /// <summary>
        /// 出荷情報ピース数SQL
        /// </summary>
        private static void Build出荷情報ピース数SQL()
        {
            var sbSql = new StringBuilder();

            sbSql.Append("SELECT ");
            // SUM over no rows yields NULL, and ISNULL turns it into 0. The callers rely on this
            // when they read the value with GetInt(...).Value.
            sbSql.Append("  ISNULL(SUM(数量), 0) 数量 ");
            sbSql.Append("FROM ");
            sbSql.Append("  出荷明細 ");
            sbSql.Append("WHERE ");
            // The filters are EXISTS tests, not joins, so each 出荷明細 row is added at most once,
            // however many rows match inside a subquery.
            sbSql.Append("  EXISTS ");
            sbSql.Append("  ( ");
            sbSql.Append("  SELECT ");
            sbSql.Append("    * ");
            sbSql.Append("  FROM ");
            sbSql.Append("    出荷 ");
            sbSql.Append("  WHERE ");
            sbSql.Append("    出荷.出荷ID = 出荷明細.出荷ID ");
            sbSql.Append("  AND ");
            // The date range is half-open: the lower bound is included and the upper bound is
            // excluded. A range from yesterday to today therefore covers all of yesterday, even
            // when 出荷日 has a time part.
            sbSql.Append("    @出荷日_GreaterEqual <= 出荷日 ");
            sbSql.Append("  AND ");
            sbSql.Append("    出荷日 < @出荷日_Less ");
            sbSql.Append("  ) ");
            sbSql.Append("AND ");
            sbSql.Append("  EXISTS ");
            sbSql.Append("  ( ");
            sbSql.Append("  SELECT ");
            sbSql.Append("    * ");
            sbSql.Append("  FROM ");
            sbSql.Append("    注文明細 ");
            sbSql.Append("  WHERE ");
            sbSql.Append("    注文明細.注文明細ID = 出荷明細.注文明細ID ");
            sbSql.Append("  AND ");
            sbSql.Append("    EXISTS ");
            sbSql.Append("    ( ");
            sbSql.Append("    SELECT ");
            sbSql.Append("      * ");
            sbSql.Append("    FROM ");
            sbSql.Append("      商品 ");
            sbSql.Append("    WHERE ");
            sbSql.Append("      商品.商品ID = 注文明細.商品ID ");
            sbSql.Append("    AND ");
            // Only lines whose product has 在庫管理 = 'する' are summed, reached through the order line
            // that the shipping line points to.
            sbSql.Append("      商品.在庫管理 = 'する' ");
            sbSql.Append("    ) ");
            sbSql.Append("  ) ");

            出荷情報ピース数SQL = sbSql.ToString();
        }

        /// <summary>
        /// 入庫情報アイテム数SQL
        /// </summary>
        private static void Build入庫情報アイテム数SQL()
        {
            var sbSql = new StringBuilder();

            sbSql.Append("SELECT ");
            // A product received on several lines counts once: three lines of product A and one of
            // B give 2. COUNT never returns NULL, so no ISNULL is needed here.
            sbSql.Append("  COUNT(DISTINCT 商品ID) アイテム数 ");
            sbSql.Append("FROM ");
            sbSql.Append("  入庫明細 ");
            sbSql.Append("WHERE ");
            sbSql.Append("  EXISTS ");
            sbSql.Append("  ( ");
            sbSql.Append("  SELECT ");
            sbSql.Append("    * ");
            sbSql.Append("  FROM ");
            sbSql.Append("    入庫 ");
            sbSql.Append("  WHERE ");
            sbSql.Append("    入庫.入庫ID = 入庫明細.入庫ID ");
            sbSql.Append("  AND ");
            sbSql.Append("    @入庫日_GreaterEqual <= 入庫日 ");
            sbSql.Append("  AND ");
            sbSql.Append("    入庫日 < @入庫日_Less ");
            sbSql.Append("  ) ");

            入庫情報アイテム数SQL = sbSql.ToString();
        }

        /// <summary>
        /// 入庫情報ピース数SQL
        /// </summary>
        private static void Build入庫情報ピース数SQL()
        {
            var sbSql = new StringBuilder();

            // Unlike the shipping piece SQL, this sum has no 在庫管理 filter and covers every
            // receiving line in the date range.
            sbSql.Append("SELECT ");
            sbSql.Append("  ISNULL(SUM(数量), 0) 数量 ");
            sbSql.Append("FROM ");
            sbSql.Append("  入庫明細 ");
            sbSql.Append("WHERE ");
            sbSql.Append("  EXISTS ");
            sbSql.Append("  ( ");
            sbSql.Append("  SELECT ");
            sbSql.Append("    * ");
            sbSql.Append("  FROM ");
            sbSql.Append("    入庫 ");
            sbSql.Append("  WHERE ");
            sbSql.Append("    入庫.入庫ID = 入庫明細.入庫ID ");
            sbSql.Append("  AND ");
            sbSql.Append("    @入庫日_GreaterEqual <= 入庫日 ");
            sbSql.Append("  AND ");
            sbSql.Append("    入庫日 < @入庫日_Less ");
            sbSql.Append("  ) ");

            入庫情報ピース数SQL = sbSql.ToString();
        }

        /// <summary>
        /// 出荷情報（先月分）_件数取得
        /// </summary>
        /// <param name="dbUtil">ＤＢユーティリティ</param>
        /// <returns>件数</returns>
        private int Get出荷情報_先月分_件数(DBUtil dbUtil)
        {
            // ----- 件数 -----

            var 出荷LogicFK = new 出荷Logic(SessionLoginUser, dbUtil);

            var 出荷CVO = new 出荷CVO();

            // The year is taken from the shifted date, not from today. In January, AddMonths(-1)
            // gives December of the previous year, and using today's year would point the range
            // into the future.
            出荷CVO.出荷日.GreaterEqual = new DateTime(DateTime.Today.AddMonths(-1).Year, DateTime.Today.AddMonths(-1).Month, 1);

            // The upper bound is the first day of the current month, and the SQL excludes it, so
            // the range ends with the last day of last month.
            出荷CVO.出荷日.Less = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

            return 出荷LogicFK.Count(出荷CVO, true);

        }

        /// <summary>
        /// 出荷情報（先月分）_ピース数取得
        /// </summary>
        /// <param name="dbUtil">ＤＢユーティリティ</param>
        /// <returns>件数</returns>
        private int Get出荷情報_先月分_ピース数(DBUtil dbUtil)
        {
            Parameters parameters = new Parameters();
            parameters.Add("@出荷日_GreaterEqual", new DateTime(DateTime.Today.AddMonths(-1).Year, DateTime.Today.AddMonths(-1).Month, 1));

            parameters.Add("@出荷日_Less", new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1));

            // The query returns exactly one row because it aggregates without GROUP BY. Read moves
            // onto that row and GetInt then reads the aliased column. Calling GetInt before Read
            // would have no row to read.
            dbUtil.ExecuteQuery(出荷情報ピース数SQL, parameters);

            dbUtil.Read();

            // Value is safe to take only because the SQL wraps the sum in ISNULL.
            return dbUtil.GetInt("数量").Value;
        }

        /// <summary>
        /// 出荷情報（昨日分）_件数取得
        /// </summary>
        /// <param name="dbUtil">ＤＢユーティリティ</param>
        /// <returns>件数</returns>
        private int Get出荷情報_昨日分_件数(DBUtil dbUtil)
        {
            var 出荷LogicFK = new 出荷Logic(SessionLoginUser, dbUtil);

            var 出荷CVO = new 出荷CVO();

            // The shipping count for yesterday uses the same half-open range as the piece sum
            // below, so the two figures cover the same records.
            出荷CVO.出荷日.GreaterEqual = DateTime.Today.AddDays(-1);

            出荷CVO.出荷日.Less = DateTime.Today;

            return 出荷LogicFK.Count(出荷CVO, true);


        }

        /// <summary>
        /// 出荷情報（昨日分）_ピース数取得
        /// </summary>
        /// <param name="dbUtil">ＤＢユーティリティ</param>
        /// <returns>件数</returns>
        private int Get出荷情報_昨日分_ピース数(DBUtil dbUtil)
        {
            Parameters parameters = new Parameters();

            parameters.Add("@出荷日_GreaterEqual", DateTime.Today.AddDays(-1));

            parameters.Add("@出荷日_Less", DateTime.Today);

            // This reuses the static shipping piece SQL, with yesterday's bounds in place of last
            // month's.
            dbUtil.ExecuteQuery(出荷情報ピース数SQL, parameters);

            dbUtil.Read();

            return dbUtil.GetInt("数量").Value;
        }

        /// <summary>
        /// 入庫情報（先月分）_アイテム数取得
        /// </summary>
        /// <param name="dbUtil">ＤＢユーティリティ</param>
        /// <returns>アイテム数</returns>
        private int Get入庫情報_先月分_アイテム数(DBUtil dbUtil)
        {
            Parameters parameters = new Parameters();
            parameters.Add("@入庫日_GreaterEqual", new DateTime(DateTime.Today.AddMonths(-1).Year, DateTime.Today.AddMonths(-1).Month, 1));

            parameters.Add("@入庫日_Less", new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1));

            dbUtil.ExecuteQuery(入庫情報アイテム数SQL, parameters);

            dbUtil.Read();

            // Reads the アイテム数 alias, not 数量, because this query counts products instead of summing
            // quantities.
            return dbUtil.GetInt("アイテム数").Value;
        }

        /// <summary>
        /// 入庫情報（先月分）_ピース数取得
        /// </summary>
        /// <param name="dbUtil">ＤＢユーティリティ</param>
        /// <returns>ピース数</returns>
        private int Get入庫情報_先月分_ピース数(DBUtil dbUtil)
        {
            Parameters parameters = new Parameters();
            parameters.Add("@入庫日_GreaterEqual", new DateTime(DateTime.Today.AddMonths(-1).Year, DateTime.Today.AddMonths(-1).Month, 1));

            parameters.Add("@入庫日_Less", new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1));

            dbUtil.ExecuteQuery(入庫情報ピース数SQL, parameters);

            dbUtil.Read();

            // The same month bounds as the item count are passed, so both last-month receiving
            // figures describe the same receipts.
            return dbUtil.GetInt("数量").Value;
        }

        /// <summary>
        /// 入庫情報（昨日分）_アイテム数取得
        /// </summary>
        /// <param name="dbUtil">ＤＢユーティリティ</param>
        /// <returns>アイテム数</returns>
        private int Get入庫情報_昨日分_アイテム数(DBUtil dbUtil)
        {
            Parameters parameters = new Parameters();

            parameters.Add("@入庫日_GreaterEqual", DateTime.Today.AddDays(-1));

            parameters.Add("@入庫日_Less", DateTime.Today);

            // Yesterday's bounds fed to the distinct-product query, and read back from the single
            // row as before.
            dbUtil.ExecuteQuery(入庫情報アイテム数SQL, parameters);

            dbUtil.Read();

            return dbUtil.GetInt("アイテム数").Value;
        }

        /// <summary>
        /// 入庫情報（昨日分）_ピース数取得
        /// </summary>
        /// <param name="dbUtil">ＤＢユーティリティ</param>
        /// <returns>ピース数</returns>
        private int Get入庫情報_昨日分_ピース数(DBUtil dbUtil)
        {
            Parameters parameters = new Parameters();

            parameters.Add("@入庫日_GreaterEqual", DateTime.Today.AddDays(-1));

            parameters.Add("@入庫日_Less", DateTime.Today);

            dbUtil.ExecuteQuery(入庫情報ピース数SQL, parameters);

            dbUtil.Read();

            // Returns the receiving quantity for yesterday, which is 0 when no receipt falls in
            // the range.
            return dbUtil.GetInt("数量").Value;
        }

        /// <summary>
        /// 出荷情報（今月分）_件数取得
        /// </summary>
        /// <param name="dbUtil">ＤＢユーティリティ</param>
        /// <returns>件数</returns>
        private int Get出荷情報_今月分_件数(DBUtil dbUtil)
        {
            var 出荷LogicFK = new 出荷Logic(SessionLoginUser, dbUtil);

            var 出荷CVO = new 出荷CVO();

            // The lower bound is the first day of the current month. The upper bound is passed to
            // the same Count call that the other shipping counts use.
            出荷CVO.出荷日.GreaterEqual = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);

            出荷CVO.出荷日.Less = DateTime.Today.AddDays(-1);

            return 出荷LogicFK.Count(出荷CVO, true);
        }

        /// <summary>
        /// 出荷情報（今月分）_ピース数取得
        /// </summary>
        /// <param name="dbUtil">ＤＢユーティリティ</param>
        /// <returns>ピース数</returns>
        private int Get出荷情報_今月分_ピース数(DBUtil dbUtil)
        {
            Parameters parameters = new Parameters();

            parameters.Add("@出荷日_GreaterEqual", new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1));

            parameters.Add("@出荷日_Less", DateTime.Today.AddDays(-1));

            // This shares the shipping piece SQL and its ExecuteQuery, Read, GetInt sequence on
            // the caller's dbUtil.
            dbUtil.ExecuteQuery(出荷情報ピース数SQL, parameters);

            dbUtil.Read();

            return dbUtil.GetInt("数量").Value;
        }

        /// <summary>
        /// 入庫情報（今月分）_アイテム数取得
        /// </summary>
        /// <param name="dbUtil">ＤＢユーティリティ</param>
        /// <returns>アイテム数</returns>
        private int Get入庫情報_今月分_アイテム数(DBUtil dbUtil)
        {
            Parameters parameters = new Parameters();

            parameters.Add("@入庫日_GreaterEqual", new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1));

            parameters.Add("@入庫日_Less", DateTime.Today.AddDays(-1));

            // The same distinct-product query and single-row read as the other item counts, with a
            // range that starts on the first day of the current month.
            dbUtil.ExecuteQuery(入庫情報アイテム数SQL, parameters);

            dbUtil.Read();

            return dbUtil.GetInt("アイテム数").Value;
        }

        /// <summary>
        /// 入庫情報（今月分）_ピース数取得
        /// </summary>
        /// <param name="dbUtil">ＤＢユーティリティ</param>
        /// <returns>ピース数</returns>
        private int Get入庫情報_今月分_ピース数(DBUtil dbUtil)
        {
            Parameters parameters = new Parameters();

            parameters.Add("@入庫日_GreaterEqual", new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1));

            parameters.Add("@入庫日_Less", DateTime.Today.AddDays(-1));

            // The same receiving quantity query, with a lower bound on the first day of the
            // current month. ISNULL makes it return 0 when no receipt falls in the range.
            dbUtil.ExecuteQuery(入庫情報ピース数SQL, parameters);

            dbUtil.Read();

            return dbUtil.GetInt("数量").Value;
        }
    }
}
