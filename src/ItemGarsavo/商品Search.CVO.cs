/*
 * Moves product search conditions between the screen and a 商品CVO in both directions: CreateCVO
 * reads the controls into a new 商品CVO, and SetUpData writes a held 商品CVO back into the same
 * controls. Dates are kept as a lower bound (GreaterEqual) and an exclusive upper bound (Less), so
 * SetUpData undoes the step CreateCVO adds to each upper bound.
 */
using System;
using Fenroto.Common.Util;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Web.ItemGarsavo
{
    public partial class 商品Search
    {
        /// <summary>
        /// 検索条件を画面に設定します。
        /// </summary>
        private void SetUpData(商品CVO 商品CVO)
        {
            txt商品_商品名.Text = 商品CVO.商品名.LikeMiddle;
            txt商品_型番.Text = 商品CVO.型番.LikeMiddle;
            txt商品_備考.Text = 商品CVO.備考.LikeMiddle;
            txt商品JASC_副題名.Text = 商品CVO.商品JASC.副題名.LikeMiddle;
            txt商品JASC_担当者.Text = 商品CVO.商品JASC.担当者.LikeMiddle;
            txt商品JASC_記入者.Text = 商品CVO.商品JASC.記入者.LikeMiddle;
            txt商品JASC_種別.Text = 商品CVO.商品JASC.種別.LikeMiddle;
            txt商品JASC_メディア.Text = 商品CVO.商品JASC.メディア.LikeMiddle;
            txt商品JASC_テープ番号.Text = 商品CVO.商品JASC.テープ番号.LikeMiddle;
            txt商品JASC_内部用備考.Text = 商品CVO.商品JASC.内部用備考.LikeMiddle;
            // The box named 倉庫番号 feeds the 倉庫フィルム番号 condition; CreateCVO uses the same pairing, so
            // a rename must change both methods.
            txt商品JASC_倉庫番号.Text = 商品CVO.商品JASC.倉庫フィルム番号.LikeMiddle;
            txt商品JASC_枝番.Text = 商品CVO.商品JASC.枝番.LikeMiddle;
            cdl部課コード.SelectedValue = 商品CVO.商品JASC.部課コード.Equal;
            // The year box is filled whenever a lower bound exists. The month box is filled only
            // if Less is exactly one month later. For example, 2019-07-01 to 2019-08-01 shows year
            // 2019 and month 7, while 2019-01-01 to 2020-01-01 leaves the month box unset.
            DateTime? from = 商品CVO.商品JASC.制作日日付型.GreaterEqual;
            if (from.HasValue)
            {
                txt商品JASC_制作日年.Text = from.Value.Year.ToString();
                // A one-month range was searched by year and month.
                if (商品CVO.商品JASC.制作日日付型.Less == from.Value.AddMonths(1)) txt商品JASC_制作日月.Text = from.Value.Month.ToString();
            }
            mdx商品JASC_登録日From.Value = 商品CVO.商品JASC.登録日.GreaterEqual;
            // Less is the day after the last included day, so one day is taken off for display:
            // Less 2021-03-11 shows 2021-03-10; `?.` keeps an open bound null.
            mdx商品JASC_登録日To.Value = 商品CVO.商品JASC.登録日.Less?.AddDays(-1);
            // Only the presence of a quantity bound is checked: a lower bound restores "あり",
            // otherwise an upper bound restores "なし", and neither selects "".
            ddl出荷状況.SelectedValue = 商品CVO.在庫.数量.GreaterEqual != null ? "あり" : 商品CVO.在庫.数量.LessEqual != null ? "なし" : "";
        }

        /// <summary>
        /// 画面から検索条件を作成します。(制作日: the year, or the month of the year; 出荷状況: stock
        /// left (あり) or none (なし); products deleted (表示 "0") are left out)
        /// </summary>
        private 商品CVO CreateCVO()
        {
            商品CVO CVO = new 商品CVO();
            CVO.商品名.LikeMiddle = StringUtil.TrimToNull(txt商品_商品名.Text);
            CVO.型番.LikeMiddle = StringUtil.TrimToNull(txt商品_型番.Text);
            CVO.備考.LikeMiddle = StringUtil.TrimToNull(txt商品_備考.Text);
            CVO.商品JASC.副題名.LikeMiddle = StringUtil.TrimToNull(txt商品JASC_副題名.Text);
            CVO.商品JASC.担当者.LikeMiddle = StringUtil.TrimToNull(txt商品JASC_担当者.Text);
            CVO.商品JASC.記入者.LikeMiddle = StringUtil.TrimToNull(txt商品JASC_記入者.Text);
            CVO.商品JASC.種別.LikeMiddle = StringUtil.TrimToNull(txt商品JASC_種別.Text);
            CVO.商品JASC.メディア.LikeMiddle = StringUtil.TrimToNull(txt商品JASC_メディア.Text);
            CVO.商品JASC.テープ番号.LikeMiddle = StringUtil.TrimToNull(txt商品JASC_テープ番号.Text);
            CVO.商品JASC.内部用備考.LikeMiddle = StringUtil.TrimToNull(txt商品JASC_内部用備考.Text);
            CVO.商品JASC.倉庫フィルム番号.LikeMiddle = StringUtil.TrimToNull(txt商品JASC_倉庫番号.Text);
            CVO.商品JASC.枝番.LikeMiddle = StringUtil.TrimToNull(txt商品JASC_枝番.Text);
            CVO.商品JASC.部課コード.Equal = StringUtil.TrimToNull(cdl部課コード.SelectedValue);
            // The month is used only together with a year; a month without a year sets no 制作日
            // condition.
            string year = StringUtil.TrimToNull(txt商品JASC_制作日年.Text), month = StringUtil.TrimToNull(txt商品JASC_制作日月.Text);
            if (year != null)
            {
                // int.Parse throws on text that is not a number, and the DateTime constructor
                // throws for a month outside 1–12.
                var from = new DateTime(int.Parse(year), month == null ? 1 : int.Parse(month), 1);
                CVO.商品JASC.制作日日付型.GreaterEqual = from;
                // A year alone spans twelve months: year 2019 gives 2019-01-01 up to 2020-01-01,
                // and year 2019 with month 7 gives 2019-07-01 up to 2019-08-01.
                CVO.商品JASC.制作日日付型.Less = month == null ? from.AddYears(1) : from.AddMonths(1);
            }
            CVO.商品JASC.登録日.GreaterEqual = mdx商品JASC_登録日From.Value;
            // Adding a day makes the entered To date fully included: To 2021-03-10 becomes Less
            // 2021-03-11.
            CVO.商品JASC.登録日.Less = mdx商品JASC_登録日To.Value?.AddDays(1);
            // "あり" means a quantity of at least 1 and "なし" means at most 0; any other selection
            // leaves both bounds unset.
            if (ddl出荷状況.SelectedValue == "あり") CVO.在庫.数量.GreaterEqual = 1;
            if (ddl出荷状況.SelectedValue == "なし") CVO.在庫.数量.LessEqual = 0;
            // This condition is set on every search and has no control, so SetUpData does not
            // restore it.
            CVO.表示.NotEqual = "0";
            return CVO;
        }
    }
}
