namespace Fenroto.Logistics.Customer.Web.FileUpload
{
    public partial class 過去データ
    {
        protected global::Fenroto.Common.Web.UI.Date.MaskedDateBox mdxファイル_更新日From;

        protected global::Fenroto.Common.Web.UI.Date.MaskedDateBox mdxファイル_更新日To;

        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn検索;

        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnリセット;

        protected global::System.Web.UI.WebControls.PlaceHolder plhファイルList;

        protected global::Fenroto.Common.Web.UI.Misc.PageSize uctlファイルPageSize;

        protected global::System.Web.UI.WebControls.Label lblファイルAllCount;

        protected global::System.Web.UI.WebControls.Label lblファイルCountUnit;

        protected global::System.Web.UI.WebControls.DataGrid dgdファイルList;

        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnダウンロード;

        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn戻る;
    }
}
