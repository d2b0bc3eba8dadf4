// The table family 注文: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
using System;
using System.Collections.Generic;
using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;
using Fenroto.Common.Data.Generator.CondValue;
using Fenroto.Common.Data.Generator.Value;
using Fenroto.Logistics.Common;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Common.Orm.Base
{
    /// <summary>
    /// Row class for 注文. It has eighteen columns plus four child holders: a list of 注文明細VO and
    /// single 注文依頼主VO, 注文荷届先VO and 注文金額VO rows. Each child holder has its own Has check.
    /// </summary>
    [Serializable]
    public class Base注文VO : BaseRow
    {
        public StringValue 注文ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 注文コード { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// ステータス is stored as a plain string. Its display name is carried by ステータスName on the
        /// 注文LVO, which the Code attribute ties to the group 注文ステータス.
        /// </summary>
        public StringValue ステータス { get { return Get<StringValue>(); } set { Set(value); } }
        public DateTimeValue 更新日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
        public StringValue 注文区分 { get { return Get<StringValue>(); } set { Set(value); } }
        public DateTimeValue 注文日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
        public StringValue 運送事業者ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 伝票種別ID { get { return Get<StringValue>(); } set { Set(value); } }
        public DateTimeValue 配達指定日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
        public StringValue 配達指定時間帯ID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 伝票品名 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 伝票備考 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 支払方法 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue ギフト区分 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 備考 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue イレギュラー区分 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue イレギュラー理由 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 登録ユーザID { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 注文明細List holds many detail rows, while the three holders below hold one row each. None
        /// of the four has a condition in 注文CVO or a join method in 注文DAO.
        /// </summary>
        public List<注文明細VO> 注文明細List { get { return Get<List<注文明細VO>>(); } set { Set(value); } }
        /// <summary>
        /// The Has literal is the full property name, including the List suffix, so a rename has to
        /// change both.
        /// </summary>
        public bool Has注文明細List { get { return Has("注文明細List"); } }
        public 注文依頼主VO 注文依頼主 { get { return Get<注文依頼主VO>(); } set { Set(value); } }
        public bool Has注文依頼主 { get { return Has("注文依頼主"); } }
        public 注文荷届先VO 注文荷届先 { get { return Get<注文荷届先VO>(); } set { Set(value); } }
        public bool Has注文荷届先 { get { return Has("注文荷届先"); } }
        public 注文金額VO 注文金額 { get { return Get<注文金額VO>(); } set { Set(value); } }
        public bool Has注文金額 { get { return Has("注文金額"); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 注文VO : Base.Base注文VO
    {
    }

    [Serializable]
    public partial class 注文LVO : 注文VO
    {
        /// <summary>
        /// Unlike 注文明細List in the base row, this is a single 注文明細LVO, matching Join注文明細 in the DAO
        /// and 注文明細 in the CVO. One 注文LVO can carry both.
        /// </summary>
        public 注文明細LVO 注文明細 { get { return Get<注文明細LVO>(); } set { Set(value); } }
        public bool Has注文明細 { get { return Has("注文明細"); } }
        public 出荷LVO 出荷 { get { return Get<出荷LVO>(); } set { Set(value); } }
        public bool Has出荷 { get { return Has("出荷"); } }
        public 利用運送事業者LVO 利用運送事業者 { get { return Get<利用運送事業者LVO>(); } set { Set(value); } }
        public bool Has利用運送事業者 { get { return Has("利用運送事業者"); } }
        public 利用伝票種別LVO 利用伝票種別 { get { return Get<利用伝票種別LVO>(); } set { Set(value); } }
        public bool Has利用伝票種別 { get { return Has("利用伝票種別"); } }
        public 配達指定時間帯LVO 配達指定時間帯 { get { return Get<配達指定時間帯LVO>(); } set { Set(value); } }
        public bool Has配達指定時間帯 { get { return Has("配達指定時間帯"); } }
        /// <summary>
        /// The property name differs from its type, ユーザLVO, so Relation names the pair of columns:
        /// 登録ユーザID on this row and ユーザID. The same attribute is repeated on 注文CVO.注文ユーザ and has to
        /// stay identical there.
        /// </summary>
        [Relation("登録ユーザID", "ユーザID")] public ユーザLVO 注文ユーザ { get { return Get<ユーザLVO>(); } set { Set(value); } }
        public bool Has注文ユーザ { get { return Has("注文ユーザ"); } }
        /// <summary>
        /// Code gives the code group for ステータスName as 注文ステータス. 注文区分Name next to it carries no such
        /// attribute.
        /// </summary>
        [Code("注文ステータス")] public 名称VO ステータスName { get { return Get<名称VO>(); } set { Set(value); } }
        /// <summary>
        /// 注文区分Name has no Has check, as with ステータスName, unlike the joined rows above.
        /// </summary>
        public 名称VO 注文区分Name { get { return Get<名称VO>(); } set { Set(value); } }
    }

    [Serializable]
    public partial class 注文CVO : BaseCVO
    {
        /// <summary>
        /// The condition class has conditions for all eighteen row columns, followed by six nested
        /// conditions for the joined tables, 注文明細 through 注文ユーザ. These use the same names as the
        /// 注文LVO properties and the 注文DAO joins.
        /// </summary>
        public StringCondValue 注文ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 注文コード { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue ステータス { get { return Get<StringCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 更新日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
        public StringCondValue 注文区分 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 注文日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
        public StringCondValue 運送事業者ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 伝票種別ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 配達指定日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
        public StringCondValue 配達指定時間帯ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 伝票品名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 伝票備考 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 支払方法 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue ギフト区分 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 備考 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue イレギュラー区分 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue イレギュラー理由 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 登録ユーザID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public 注文明細CVO 注文明細 { get { return Get<注文明細CVO>(); } set { Set(value); } }
        public 出荷CVO 出荷 { get { return Get<出荷CVO>(); } set { Set(value); } }
        public 利用運送事業者CVO 利用運送事業者 { get { return Get<利用運送事業者CVO>(); } set { Set(value); } }
        public 利用伝票種別CVO 利用伝票種別 { get { return Get<利用伝票種別CVO>(); } set { Set(value); } }
        public 配達指定時間帯CVO 配達指定時間帯 { get { return Get<配達指定時間帯CVO>(); } set { Set(value); } }
        /// <summary>
        /// This Relation has to match the one on 注文LVO.注文ユーザ, because here too the property name
        /// differs from the ユーザCVO type.
        /// </summary>
        [Relation("登録ユーザID", "ユーザID")] public ユーザCVO 注文ユーザ { get { return Get<ユーザCVO>(); } set { Set(value); } }
    }

    public partial class 注文DAO : BaseDAO<注文LVO>
    {
        /// <summary>
        /// The DAO offers six join targets, each with three methods. JoinX passes useLeftJoin,
        /// which defaults to false, as Join's first argument and returns the joined DAO so that
        /// further calls can be made on it.
        /// </summary>
        public 注文明細DAO Join注文明細(bool useLeftJoin = false, string alias = null) { return Join<注文明細DAO>(useLeftJoin, alias); }
        /// <summary>
        /// The LeftOuterJoin overloads always pass true to Join. The string-only overload takes an
        /// alias directly.
        /// </summary>
        public 注文明細DAO LeftOuterJoin注文明細(bool withName = false, string alias = null) { return Join<注文明細DAO>(true, alias); }
        public 注文明細DAO LeftOuterJoin注文明細(string alias) { return Join<注文明細DAO>(true, alias); }
        public 出荷DAO Join出荷(bool useLeftJoin = false, string alias = null) { return Join<出荷DAO>(useLeftJoin, alias); }
        public 出荷DAO LeftOuterJoin出荷(bool withName = false, string alias = null) { return Join<出荷DAO>(true, alias); }
        public 出荷DAO LeftOuterJoin出荷(string alias) { return Join<出荷DAO>(true, alias); }
        public 利用運送事業者DAO Join利用運送事業者(bool useLeftJoin = false, string alias = null) { return Join<利用運送事業者DAO>(useLeftJoin, alias); }
        public 利用運送事業者DAO LeftOuterJoin利用運送事業者(bool withName = false, string alias = null) { return Join<利用運送事業者DAO>(true, alias); }
        public 利用運送事業者DAO LeftOuterJoin利用運送事業者(string alias) { return Join<利用運送事業者DAO>(true, alias); }
        public 利用伝票種別DAO Join利用伝票種別(bool useLeftJoin = false, string alias = null) { return Join<利用伝票種別DAO>(useLeftJoin, alias); }
        public 利用伝票種別DAO LeftOuterJoin利用伝票種別(bool withName = false, string alias = null) { return Join<利用伝票種別DAO>(true, alias); }
        public 利用伝票種別DAO LeftOuterJoin利用伝票種別(string alias) { return Join<利用伝票種別DAO>(true, alias); }
        public 配達指定時間帯DAO Join配達指定時間帯(bool useLeftJoin = false, string alias = null) { return Join<配達指定時間帯DAO>(useLeftJoin, alias); }
        public 配達指定時間帯DAO LeftOuterJoin配達指定時間帯(bool withName = false, string alias = null) { return Join<配達指定時間帯DAO>(true, alias); }
        public 配達指定時間帯DAO LeftOuterJoin配達指定時間帯(string alias) { return Join<配達指定時間帯DAO>(true, alias); }
        /// <summary>
        /// 注文ユーザ joins ユーザDAO. Its method name follows the property name rather than the type, and
        /// the Relation attribute on the LVO and CVO names the columns.
        /// </summary>
        public ユーザDAO Join注文ユーザ(bool useLeftJoin = false, string alias = null) { return Join<ユーザDAO>(useLeftJoin, alias); }
        public ユーザDAO LeftOuterJoin注文ユーザ(bool withName = false, string alias = null) { return Join<ユーザDAO>(true, alias); }
        public ユーザDAO LeftOuterJoin注文ユーザ(string alias) { return Join<ユーザDAO>(true, alias); }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base注文Logic : BaseLogic<注文VO, 注文LVO, 注文CVO, 注文DAO>
    {
        /// <summary>
        /// The base constructor requires dbUtil. 注文Logic supplies a null default.
        /// </summary>
        public Base注文Logic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Forwards its arguments unchanged to the inherited GetList and returns the list. The
        /// defaults mean no condition, no sort, no limit and start row 0.
        /// </summary>
        public List<注文LVO> Get注文LVOList(注文CVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Fetches one 注文LVO by key string through the inherited GetByPK, passing join as given.
        /// </summary>
        public 注文LVO Get注文LVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 注文Logic : Base.Base注文Logic
    {
        /// <summary>
        /// When dbUtil is left out, null is passed on to the base constructor.
        /// </summary>
        public 注文Logic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
