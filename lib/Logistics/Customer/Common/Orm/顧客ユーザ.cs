// The table family 顧客ユーザ: its row (VO), joined row (LVO), conditions (CVO), joins (DAO) and queries (Logic).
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
    /// Row of the 顧客ユーザ table. The VO holds columns only, with values kept in BaseRow through Get
    /// and Set. The related 顧客組織 row is carried by 顧客ユーザLVO instead.
    /// </summary>
    [Serializable]
    public class Base顧客ユーザVO : BaseRow
    {
        public StringValue 顧客ユーザID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue ログインID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 姓 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 名 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 姓カナ { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 名カナ { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue メールアドレスPC { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 役職 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 顧客権限 { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// Links the user to a 顧客組織 row. 顧客ユーザLVO.顧客組織 carries that row, and 顧客ユーザDAO.Join顧客組織
        /// joins it.
        /// </summary>
        public StringValue 顧客組織ID { get { return Get<StringValue>(); } set { Set(value); } }
        /// <summary>
        /// 顧客組織 has a column of the same name, so a menu group can be set on both the user and the
        /// organization.
        /// </summary>
        public StringValue メニューグループID { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue パスワード { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue 備考 { get { return Get<StringValue>(); } set { Set(value); } }
        public StringValue ロック { get { return Get<StringValue>(); } set { Set(value); } }
        public IntValue ログイン失敗回数 { get { return Get<IntValue>(); } set { Set(value); } }
        public DateTimeValue 最終ログイン日時 { get { return Get<DateTimeValue>(); } set { Set(value); } }
        public StringValue 表示 { get { return Get<StringValue>(); } set { Set(value); } }
        public DateTimeValue 更新日 { get { return Get<DateTimeValue>(); } set { Set(value); } }
    }
}

namespace Fenroto.Logistics.Customer.Common.Orm
{
    [Serializable]
    public partial class 顧客ユーザVO : Base.Base顧客ユーザVO
    {
    }

    [Serializable]
    public partial class 顧客ユーザLVO : 顧客ユーザVO
    {
        /// <summary>
        /// Only the LVO, not the VO, carries the related 顧客組織 row. 顧客組織LVO adds no members, so it
        /// holds just the 顧客組織 columns. Has顧客組織 names the property in a string literal that must
        /// match.
        /// </summary>
        public 顧客組織LVO 顧客組織 { get { return Get<顧客組織LVO>(); } set { Set(value); } }
        public bool Has顧客組織 { get { return Has("顧客組織"); } }
        /// <summary>
        /// Holds a 名称VO for the 顧客権限 code, next to the raw code stored in the VO's 顧客権限 column.
        /// </summary>
        public 名称VO 顧客権限Name { get { return Get<名称VO>(); } set { Set(value); } }
    }

    [Serializable]
    public partial class 顧客ユーザCVO : BaseCVO
    {
        /// <summary>
        /// There is one condition per VO column, in the same order as Base顧客ユーザVO, so a column
        /// added there needs a matching property here.
        /// </summary>
        public StringCondValue 顧客ユーザID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue ログインID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 姓 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 名 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 姓カナ { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 名カナ { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue メールアドレスPC { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 役職 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 顧客権限 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 顧客組織ID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue メニューグループID { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue パスワード { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue 備考 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public StringCondValue ロック { get { return Get<StringCondValue>(); } set { Set(value); } }
        public IntCondValue ログイン失敗回数 { get { return Get<IntCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 最終ログイン日時 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
        public StringCondValue 表示 { get { return Get<StringCondValue>(); } set { Set(value); } }
        public DateTimeCondValue 更新日 { get { return Get<DateTimeCondValue>(); } set { Set(value); } }
        /// <summary>
        /// Filters users by conditions on their organization through a nested 顧客組織CVO.
        /// </summary>
        public 顧客組織CVO 顧客組織 { get { return Get<顧客組織CVO>(); } set { Set(value); } }
    }

    public partial class 顧客ユーザDAO : BaseDAO<顧客ユーザLVO>
    {
        /// <summary>
        /// Returns the joined 顧客組織DAO so that further joins can chain on it. With useLeftJoin left
        /// at false, Join gets false, which is not a left outer join.
        /// </summary>
        public 顧客組織DAO Join顧客組織(bool useLeftJoin = false, string alias = null) { return Join<顧客組織DAO>(useLeftJoin, alias); }
        /// <summary>
        /// Both LeftOuterJoin overloads pass true to Join. A call with no arguments resolves to
        /// this overload with alias null, and a string-only call goes to the next one.
        /// </summary>
        public 顧客組織DAO LeftOuterJoin顧客組織(bool withName = false, string alias = null) { return Join<顧客組織DAO>(true, alias); }
        /// <summary>
        /// Lets a caller give only an alias and still get a left outer join.
        /// </summary>
        public 顧客組織DAO LeftOuterJoin顧客組織(string alias) { return Join<顧客組織DAO>(true, alias); }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic.Base
{
    public partial class Base顧客ユーザLogic : BaseLogic<顧客ユーザVO, 顧客ユーザLVO, 顧客ユーザCVO, 顧客ユーザDAO>
    {
        /// <summary>
        /// Hands the login user and DBUtil to BaseLogic. 顧客ユーザLogic makes dbUtil optional.
        /// </summary>
        public Base顧客ユーザLogic(LoginUser loginUser, DBUtil dbUtil) : base(loginUser, dbUtil)
        {
        }

        /// <summary>
        /// Forwards the condition, sort, row limit, start row and join to GetList. Pass a join, for
        /// example one built through 顧客ユーザDAO.Join顧客組織, if the organization should come with each
        /// row.
        /// </summary>
        public List<顧客ユーザLVO> Get顧客ユーザLVOList(顧客ユーザCVO cvo = null, SortInfo sortInfo = null, int? maxRows = null, int startRow = 0, bool isLazy = true, Join join = null)
        {
            return GetList(cvo, sortInfo, maxRows, startRow, join);
        }

        /// <summary>
        /// Fetches one user by key through GetByPK, with an optional join.
        /// </summary>
        public 顧客ユーザLVO Get顧客ユーザLVO(string id, bool isLazy = true, Join join = null)
        {
            return GetByPK(id, join);
        }
    }
}

namespace Fenroto.Logistics.Customer.Common.Logic
{
    public partial class 顧客ユーザLogic : Base.Base顧客ユーザLogic
    {
        /// <summary>
        /// dbUtil may be omitted, and then null is passed to the base.
        /// </summary>
        public 顧客ユーザLogic(LoginUser loginUser, DBUtil dbUtil = null) : base(loginUser, dbUtil)
        {
        }
    }
}
