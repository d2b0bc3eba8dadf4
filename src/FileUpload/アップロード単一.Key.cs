namespace Fenroto.Logistics.Customer.Web.FileUpload
{
    // The upload pages keep their upload type under this page's name; its code-behind comes into the build with its own issue.
    public partial class アップロード単一 : BasePage
    {
    }
}
