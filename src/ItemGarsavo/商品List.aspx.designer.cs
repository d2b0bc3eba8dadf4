namespace Fenroto.Logistics.Customer.Web.ItemGarsavo {
    
    
    /// <summary>
    /// 商品List クラス。
    /// </summary>
    /// <remarks>
    /// クラス名: 商品List<br />
    /// 画面情報: リストテーブル：商品 | project=Fenroto.Logistics.Customer.Web:path=DB\リストテーブル：商品.ini
    /// </remarks>
    public partial class 商品List {
        
        /// <summary>
        /// uctl商品PageSize コントロール。
        /// </summary>
        /// <remarks>
        /// ページサイズ選択肢です。<br />
        /// Drag and move this control in the designer to move the named controls to another tag.
        /// </remarks>
        protected global::Fenroto.Common.Web.UI.Misc.PageSize uctl商品PageSize;
        
        /// <summary>
        /// lbl商品AllCount コントロール。
        /// </summary>
        /// <remarks>
        /// 基本検索結果件数を表示するラベルです<br />
        /// Drag and move this control in the designer to move the named controls to another tag.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lbl商品AllCount;
        
        /// <summary>
        /// lbl商品CountUnit コントロール。
        /// </summary>
        /// <remarks>
        /// 検索結果件数単位のラベルコントロールです<br />
        /// Drag and move this control in the designer to move the named controls to another tag.
        /// </remarks>
        protected global::System.Web.UI.WebControls.Label lbl商品CountUnit;
        
        /// <summary>
        /// dgd商品List コントロール。
        /// </summary>
        /// <remarks>
        /// 商品一覧表示用のデータグリッドです<br />
        /// Drag and move this control in the designer to move the named controls to another tag.
        /// </remarks>
        protected global::System.Web.UI.WebControls.DataGrid dgd商品List;
        
        /// <summary>
        /// clbtn登録 コントロール。
        /// </summary>
        /// <remarks>
        /// Drag and move this control in the designer to move the named controls to another tag.
        /// </remarks>
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn登録;
        
        /// <summary>
        /// clbtnダウンロード コントロール。
        /// </summary>
        /// <remarks>
        /// Drag and move this control in the designer to move the named controls to another tag.
        /// </remarks>
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtnダウンロード;
        
        /// <summary>
        /// clbtn戻る コントロール。
        /// </summary>
        /// <remarks>
        /// Drag and move this control in the designer to move the named controls to another tag.
        /// </remarks>
        protected global::Fenroto.Logistics.Common.Web.CoolButton clbtn戻る;
    }
}
