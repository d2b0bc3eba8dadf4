/*
 * Holds one shared snapshot of the system settings, keyed by setting code. Load reads every row
 * through システム設定Logic and replaces that snapshot, and GetInstance returns it, which is null until
 * the first Load. The indexer and the named properties look codes up and never return null.
 */
using System.Collections.Generic;
using System.Linq;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;

namespace Fenroto.Logistics.Customer.Common.Constant
{
    /// <summary>The system settings (システム設定 rows by システム設定コード), read at start and again by Load().</summary>
    public class システム設定Factory
    {
        public enum ApplicationModeType
        {
            None,
        }

        /// <summary>
        /// Replaced whole on each Load, so a reference taken earlier keeps the old settings.
        /// </summary>
        private static システム設定Factory instance;

        private readonly Dictionary<string, システム設定LVO> settings;

        private システム設定Factory(Dictionary<string, システム設定LVO> settings)
        {
            this.settings = settings;
        }

        public static void Load()
        {
            Load(ApplicationModeType.None);
        }

        public static void Load(ApplicationModeType mode)
        {
            var list = new システム設定Logic(null).Getシステム設定LVOList();
            // If two rows share a code, ToDictionary throws before the assignment, so the previous
            // instance stays in place.
            instance = new システム設定Factory(list.ToDictionary(s => (string)s.システム設定コード));
        }

        public static システム設定Factory GetInstance()
        {
            return instance;
        }

        /// <summary>The setting with the code, or an empty one.</summary>
        public システム設定LVO this[string code]
        {
            get
            {
                システム設定LVO setting;
                // An unknown code gives a new empty setting on each call, not stored, so editing
                // it changes nothing shared.
                return settings.TryGetValue(code, out setting) ? setting : new システム設定LVO();
            }
        }

        /// <summary>
        /// Each named property is the indexer called with the property's own name as the code.
        /// </summary>
        public システム設定LVO 表示件数 { get { return this["表示件数"]; } }
        public システム設定LVO お問い合わせ { get { return this["お問い合わせ"]; } }
        public システム設定LVO 倉庫会社名 { get { return this["倉庫会社名"]; } }
        public システム設定LVO 顧客会社名 { get { return this["顧客会社名"]; } }
        public システム設定LVO 顧客商品コード管理 { get { return this["顧客商品コード管理"]; } }
        public システム設定LVO 注文表示順序 { get { return this["注文表示順序"]; } }
        public システム設定LVO 注文修正画面キャンセルボタン表示 { get { return this["注文修正画面キャンセルボタン表示"]; } }
    }
}
