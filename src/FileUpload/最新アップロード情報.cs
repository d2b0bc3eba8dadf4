using System.Web.UI.WebControls;
using Fenroto.Logistics.Customer.Common.Logic;

namespace Fenroto.Logistics.Customer.Web.FileUpload
{
    /// <summary>The latest upload of a layout, as the upload pages show it: date, user, file name, rows and size.</summary>
    public static class 最新アップロード情報
    {
        public static void SetUp(string アップロードレイアウトID, Label 更新日, Label 更新者, Label ファイル名, Label データ件数, Label ファイルサイズ)
        {
            var lvo = new ファイルLogic(BasePage.SessionLoginUser).Get最新ファイルLVO(アップロードレイアウトID);
            if (lvo == null) return;
            更新日.Text = lvo.更新日.ToString("yyyy/MM/dd HH:mm");
            更新者.Text = string.Format("{0} {1}", lvo.更新ユーザ.姓, lvo.更新ユーザ.名);
            ファイル名.Text = lvo.ファイル名;
            データ件数.Text = lvo.データ件数.ToString("#,0");
            ファイルサイズ.Text = lvo.サイズ.ToString("#,0");
        }
    }
}
