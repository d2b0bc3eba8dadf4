using Fenroto.Common.Data.Generator.Value;

namespace Fenroto.Logistics.Customer.Common.Orm
{
    /// <summary>The class that reads a type's uploads (its assembly file in bin, its full name) and the layouts of the header and detail kind.</summary>
    public partial class アップロードファイル種別VO
    {
        public StringValue アセンブリ名 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue クラス名 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 複合ヘッダレイアウトID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 複合明細レイアウトID { get { return Get<StringValue>(); } set { Set(value); } }
    }

    public partial class アップロードファイル種別LVO
    {
        public アップロードレイアウトLVO 複合ヘッダレイアウト { get { return Get<アップロードレイアウトLVO>(); } set { Set(value); } }
        public アップロードレイアウトLVO 複合明細レイアウト { get { return Get<アップロードレイアウトLVO>(); } set { Set(value); } }
    }

    public partial class アップロードファイル種別DAO
    {
        public アップロードレイアウトDAO Join複合ヘッダレイアウト(bool useLeftJoin = false, string alias = null) { return Join<アップロードレイアウトDAO>(useLeftJoin, alias); }
        public アップロードレイアウトDAO Join複合明細レイアウト(bool useLeftJoin = false, string alias = null) { return Join<アップロードレイアウトDAO>(useLeftJoin, alias); }
    }
}
