namespace Fenroto.Logistics.Customer.Web.Name {
    
    
    /// <summary>
    /// 名称種別List クラス。
    /// </summary>
    /// <remarks>
    /// クラス名: 名称種別List<br />
    /// 画面情報: リストテーブル：名称種別 | project=Fenroto.Logistics.Customer.Web:path=DB\リストテーブル：名称種別.ini
    /// </remarks>
    public partial class 名称種別List {
        
        /// <summary>
        /// plh名称種別List コントロール。
        /// </summary>
        /// <remarks>
        /// 名称種別検索条件、検索結果、等々を表示するためのプレースホルダです<br />
        /// Drag and move this control in the designer to move the named controls to another tag.
        /// </remarks>
        protected global::System.Web.UI.WebControls.PlaceHolder plh名称種別List;
        
        /// <summary>
        /// uctl名称種別PageSize コントロール。
        /// </summary>
        /// <remarks>
        /// ページサイズ選択肢です。<br />
        /// Drag and move this control in the designer to move the named controls to another tag.
        /// </remarks>
        protected global::Fenroto.Common.Web.UI.Misc.PageSize uctl名称種別PageSize;
        
        /// <summary>
        /// lbl名称種別AllCount コントロール。
        /// </summary>
        /// <remarks>
        /// 基本検索結果件数を表示するラベルです<br />
        /// Drag and move this control in the designer to move the named controls to another tag.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lbl名称種別AllCount;
        
        /// <summary>
        /// lbl名称種別CountUnit コントロール。
        /// </summary>
        /// <remarks>
        /// 検索結果件数単位のラベルコントロールです<br />
        /// Drag and move this control in the designer to move the named controls to another tag.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lbl名称種別CountUnit;
        
        /// <summary>
        /// dgd名称種別List コントロール。
        /// </summary>
        /// <remarks>
        /// 名称種別一覧表示用のデータグリッドです<br />
        /// Drag and move this control in the designer to move the named controls to another tag.
        /// </remarks>
        protected global::System.Web.UI.WebControls.DataGrid dgd名称種別List;
        
        /// <summary>
        /// clbtn登録 コントロール。
        /// </summary>
        /// <remarks>
        /// Drag and move this control in the designer to move the named controls to another tag.
        /// </remarks>
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn登録;
    }
}
