namespace Fenroto.Logistics.Customer.Web.DueIn
{
	public partial class 入庫予定Modify
	{
		protected global::System.Web.UI.WebControls.TextBox txt入庫予定_入庫予定コード;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq入庫予定_入庫予定コード;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq入庫予定_入庫予定コード;
		protected global::System.Web.UI.WebControls.PlaceHolder plh入庫予定_仕入先ID;
		protected global::System.Web.UI.WebControls.DropDownList ddl入庫予定_仕入先ID;
		protected global::System.Web.UI.WebControls.RequiredFieldValidator vreq入庫予定_仕入先ID;
		protected global::AjaxControlToolkit.ValidatorCalloutExtender vcreq入庫予定_仕入先ID;
		protected global::Fenroto.Common.Web.UI.Date.MaskedDateBox mdx入庫予定_予定日;
		protected global::Fenroto.Common.Web.UI.TextBox.MultiLineTextBox txa入庫予定_備考;
		protected global::System.Web.UI.WebControls.Label lbl入庫予定_入庫予定ID;
		protected global::System.Web.UI.WebControls.Label lbl入庫予定_更新日;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn入庫予定明細登録;
		protected global::System.Web.UI.WebControls.Label lbl入庫予定明細AllCount;
		protected global::System.Web.UI.WebControls.Label lbl入庫予定明細CountUnit;
		protected global::System.Web.UI.WebControls.DataGrid dgd入庫予定明細List;
		protected global::System.Web.UI.WebControls.CustomValidator vcst入庫予定明細List;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn修正;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnリセット;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnキャンセル;
		protected global::System.Web.UI.WebControls.Label lblメッセージ;
		protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn戻る;
	}
}
