-- Schema of the customer site (PostgreSQL). Tables follow the ORM families: one table per family,
-- one column per VO property; string keys come from the sequence named <table>ID.

-- SQL Server's ISNULL, which the first commit's SQL uses.
CREATE FUNCTION isnull(bigint, bigint) RETURNS bigint AS 'SELECT COALESCE($1, $2)' LANGUAGE SQL IMMUTABLE;
CREATE FUNCTION isnull(numeric, numeric) RETURNS numeric AS 'SELECT COALESCE($1, $2)' LANGUAGE SQL IMMUTABLE;
CREATE FUNCTION isnull(text, text) RETURNS text AS 'SELECT COALESCE($1, $2)' LANGUAGE SQL IMMUTABLE;

-- 運用ユーザ: the warehouse's operators who log in to the customer site.
CREATE SEQUENCE 運用ユーザID;
CREATE TABLE 運用ユーザ (
  運用ユーザID text PRIMARY KEY DEFAULT nextval('運用ユーザID')::text,
  ログインID text NOT NULL UNIQUE,
  パスワード text NOT NULL,
  姓 text NOT NULL,
  名 text,
  更新日 timestamp
);

CREATE SEQUENCE メニューグループID;
CREATE TABLE メニューグループ (
  メニューグループID text PRIMARY KEY,
  メニューグループ名 text NOT NULL,
  表示順 int
);

CREATE SEQUENCE 顧客組織ID;
CREATE TABLE 顧客組織 (
  顧客組織ID text PRIMARY KEY,
  組織コード text NOT NULL,
  組織名 text NOT NULL,
  親組織ID text,
  階層 int,
  表示順 int,
  郵便番号1 text,
  郵便番号2 text,
  都道府県 text,
  住所1 text,
  住所2 text,
  住所3 text,
  電話番号 text,
  FAX番号 text,
  メールアドレス text,
  メニューグループID text,
  備考 text,
  更新日 timestamp
);

CREATE SEQUENCE 顧客ユーザID;
CREATE TABLE 顧客ユーザ (
  顧客ユーザID text PRIMARY KEY,
  ログインID text NOT NULL UNIQUE,
  姓 text NOT NULL,
  名 text,
  姓カナ text,
  名カナ text,
  メールアドレスPC text,
  役職 text,
  顧客権限 text,
  顧客組織ID text,
  メニューグループID text,
  パスワード text NOT NULL,
  備考 text,
  ロック text DEFAULT '0',
  ログイン失敗回数 int DEFAULT 0,
  最終ログイン日時 timestamp,
  表示 text DEFAULT '1',
  更新日 timestamp
);

-- Everyone who can log in: operators and customer users.
CREATE VIEW ユーザ AS
  SELECT 運用ユーザID AS ユーザID, ログインID, パスワード, '運用ユーザ'::text AS ユーザ区分, 姓, 名, NULL::text AS 顧客権限 FROM 運用ユーザ
  UNION ALL
  SELECT 顧客ユーザID, ログインID, パスワード, '顧客ユーザ'::text, 姓, 名, 顧客権限 FROM 顧客ユーザ;

CREATE SEQUENCE メニューID;
CREATE TABLE メニュー (
  メニューID text PRIMARY KEY,
  メニュー名 text NOT NULL,
  URL text,
  アセンブリ名 text,
  備考 text,
  更新日 timestamp
);

CREATE TABLE トップメニュー (
  トップメニューID text PRIMARY KEY,
  トップメニュー名 text NOT NULL,
  メニューID text,
  表示順 int
);

CREATE TABLE サブメニュー (
  サブメニューID text PRIMARY KEY,
  トップメニューID text NOT NULL,
  サブメニュー名 text NOT NULL,
  メニューID text NOT NULL,
  表示順 int
);

CREATE TABLE システム設定 (
  システム設定コード text PRIMARY KEY,
  システム設定カテゴリ text,
  システム設定名 text NOT NULL,
  設定値1 text,
  設定値2 text,
  設定値3 text,
  備考 text,
  更新日 timestamp
);

CREATE TABLE 名称種別 (
  名称種別コード text PRIMARY KEY,
  名称種別名 text NOT NULL,
  更新日 timestamp
);

CREATE TABLE 名称 (
  名称種別コード text NOT NULL,
  名称コード text NOT NULL,
  名称値1 text,
  名称値2 text,
  名称値3 text,
  表示順 int,
  初期表示 text,
  表示 text,
  PRIMARY KEY (名称種別コード, 名称コード)
);

CREATE SEQUENCE 掲示板ID;
CREATE TABLE 掲示板 (
  掲示板ID text PRIMARY KEY,
  タイトル名 text NOT NULL,
  重要度 text,
  掲載開始日 timestamp,
  掲載終了日 timestamp,
  コメント text,
  更新日 timestamp
);

CREATE SEQUENCE 商品ID;
CREATE TABLE 商品 (
  商品ID text PRIMARY KEY,
  商品コード text,
  商品名 text,
  在庫管理 text,
  商品名カナ text,
  仕入先ID text,
  型番 text,
  JANコード text,
  カテゴリID text,
  色 text,
  サイズ text,
  割れ物 text,
  ロット管理 text,
  有効期限管理 text,
  状態管理 text,
  シリアル管理 text,
  ラベル出力 text,
  ピッキングリスト印字 text,
  納品書印字 text,
  備考 text,
  入庫単位 text,
  入数 int,
  出荷単位 text,
  出荷単位数 int,
  単価管理 text,
  発注点管理 text,
  セット管理 text,
  表示 text,
  更新日 timestamp
);

CREATE SEQUENCE 注文ID;
CREATE TABLE 注文 (
  注文ID text PRIMARY KEY,
  注文コード text,
  ステータス text,
  更新日 timestamp,
  注文区分 text,
  注文日 timestamp,
  運送事業者ID text,
  伝票種別ID text,
  配達指定日 timestamp,
  配達指定時間帯ID text,
  伝票品名 text,
  伝票備考 text,
  支払方法 text,
  ギフト区分 text,
  備考 text,
  イレギュラー区分 text DEFAULT '通常',
  イレギュラー理由 text,
  登録ユーザID text
);

CREATE SEQUENCE 注文明細ID;
CREATE TABLE 注文明細 (
  注文明細ID text PRIMARY KEY,
  注文ID text NOT NULL,
  商品ID text,
  数量 int,
  注文明細コード text,
  販売単価 int,
  税区分 text,
  消費税 int,
  販売価格 int,
  ピッキングリスト印字 text,
  納品書印字 text,
  ステータス text,
  汎用1 text,
  汎用2 text,
  汎用3 text,
  更新日 timestamp
);

CREATE SEQUENCE 出荷ID;
CREATE TABLE 出荷 (
  出荷ID text PRIMARY KEY,
  注文ID text,
  出荷日 timestamp
);

CREATE SEQUENCE 出荷明細ID;
CREATE TABLE 出荷明細 (
  出荷明細ID text PRIMARY KEY,
  出荷ID text NOT NULL,
  注文明細ID text,
  数量 int
);

CREATE SEQUENCE 入庫ID;
CREATE TABLE 入庫 (
  入庫ID text PRIMARY KEY,
  入庫日 timestamp,
  入庫予定ID text,
  納品番号 text,
  ステータス text,
  イレギュラー区分 text,
  イレギュラー理由 text,
  備考 text,
  更新日 timestamp
);

CREATE SEQUENCE 入庫明細ID;
CREATE TABLE 入庫明細 (
  入庫明細ID text PRIMARY KEY,
  入庫ID text NOT NULL,
  商品ID text,
  数量 int,
  入庫予定明細ID text,
  状態 text,
  ステータス text,
  棚入日 date
);

CREATE SEQUENCE 仕入先ID;
CREATE TABLE 仕入先 (
  仕入先ID text PRIMARY KEY,
  仕入先コード text NOT NULL,
  仕入先名 text NOT NULL,
  仕入先名カナ text,
  郵便番号1 text,
  郵便番号2 text,
  都道府県 text,
  住所1 text,
  住所2 text,
  住所3 text,
  電話番号 text,
  FAX番号 text,
  メールアドレス text,
  ホームページ text,
  備考 text,
  表示 text DEFAULT '1',
  更新日 timestamp
);

CREATE SEQUENCE 仕入先担当者ID;
CREATE TABLE 仕入先担当者 (
  仕入先担当者ID text PRIMARY KEY,
  仕入先ID text NOT NULL,
  仕入先担当者名 text NOT NULL,
  仕入先担当者名カナ text,
  部署 text,
  役職 text,
  電話番号 text,
  FAX番号 text,
  備考 text
);
CREATE SEQUENCE 商品キーワードID;
CREATE TABLE 商品キーワード (
  商品キーワードID text PRIMARY KEY,
  商品キーワード名 text NOT NULL,
  表示順 int NOT NULL,
  更新日 timestamp
);
-- Carriers (masters) and this customer's use of them, their slip types and delivery time slots.
CREATE TABLE 運送事業者 (
  運送事業者ID text PRIMARY KEY,
  運送事業者名 text NOT NULL,
  備考 text,
  表示順 int,
  更新日 timestamp
);

CREATE TABLE 利用運送事業者 (
  運送事業者ID text PRIMARY KEY,
  表示 text,
  顧客運送事業者名 text NOT NULL,
  表示順 int NOT NULL,
  備考 text,
  更新日 timestamp
);

CREATE TABLE 伝票種別 (
  伝票種別ID text PRIMARY KEY,
  運送事業者ID text NOT NULL,
  伝票種別名 text NOT NULL,
  備考 text,
  配達指定時間帯設定 text,
  表示順 int,
  更新日 timestamp
);

CREATE TABLE 利用伝票種別 (
  伝票種別ID text PRIMARY KEY,
  表示 text,
  顧客伝票種別名 text NOT NULL,
  表示順 int NOT NULL,
  更新日 timestamp
);

CREATE TABLE 配達指定時間帯 (
  配達指定時間帯ID text PRIMARY KEY,
  伝票種別ID text NOT NULL,
  配達指定時間帯名 text NOT NULL,
  表示順 int
);

CREATE SEQUENCE カテゴリID;
CREATE TABLE カテゴリ (
  カテゴリID text PRIMARY KEY,
  カテゴリ名 text NOT NULL,
  表示順 int NOT NULL,
  更新日 timestamp
);

CREATE SEQUENCE 得意先ID;
CREATE TABLE 得意先 (
  得意先ID text PRIMARY KEY,
  得意先コード text NOT NULL,
  得意先名 text NOT NULL,
  得意先名カナ text,
  郵便番号1 text,
  郵便番号2 text,
  都道府県 text,
  住所1 text NOT NULL,
  住所2 text,
  住所3 text,
  電話番号 text NOT NULL,
  FAX番号 text,
  メールアドレス text,
  ホームページ text,
  個人法人 text,
  備考 text,
  表示 text DEFAULT '1',
  更新日 timestamp
);

-- 商品's 1:1 rows, keywords, set components and images (saved and removed with the product), and stock.
CREATE TABLE 商品単価 (
  商品ID text PRIMARY KEY,
  仕入単価 int,
  販売単価 int,
  税区分 text,
  消費税 int
);

CREATE TABLE 商品発注点 (
  商品ID text PRIMARY KEY,
  発注点 int,
  発注数 int,
  発注ロット int,
  発注単位 text
);

CREATE TABLE 関連商品キーワード (
  商品ID text NOT NULL,
  商品キーワードID text NOT NULL,
  PRIMARY KEY (商品ID, 商品キーワードID)
);

CREATE TABLE 商品セット (
  商品ID text NOT NULL,
  構成商品ID text NOT NULL,
  数量 int
);

CREATE SEQUENCE 商品画像ID;
CREATE TABLE 商品画像 (
  商品画像ID text PRIMARY KEY,
  商品ID text NOT NULL,
  ファイル大名 text NOT NULL,
  ファイル大 bytea,
  代表ファイル text
);

CREATE SEQUENCE 在庫ID;
CREATE TABLE 在庫 (
  在庫ID text PRIMARY KEY,
  商品ID text NOT NULL,
  状態 text,
  数量 int,
  注文数 int,
  注文可能数 int,
  注残数 int,
  更新日 timestamp
);

-- 商品JASC (issue 8): the archive media data of a product, 1:1 by 商品ID.
CREATE TABLE 商品JASC (
  商品ID text PRIMARY KEY,
  副題名 text,
  ファイル区分 text,
  部課コード text,
  フィルム区分1 text,
  フィルム区分2 text,
  倉庫フィルム番号 text,
  枝番 text,
  お客様フィルム番号1 text,
  お客様フィルム番号2 text,
  スポンサー番号 text,
  スポンサー名 text,
  代理店番号 text,
  代理店名 text,
  種別 text,
  メディア text,
  形状タイプ text,
  制作日日付型 timestamp,
  制作日 text,
  廃棄予定日日付型 timestamp,
  廃棄予定日 text,
  入庫日日付型 timestamp,
  入庫日 text,
  放送日 text,
  担当者名1 text,
  担当者名2 text,
  担当者 text,
  記入者 text,
  再利用 text,
  出所 text,
  FLG1 text,
  FLG2 text,
  FLG3 text,
  番号 text,
  データ取込日 text,
  更新FLG text,
  取込FLG text,
  内部用備考 text,
  テープ番号 text,
  登録日 timestamp
);

-- Receipts, binning, stock and movements (issue 12); expected receipts 入庫予定/入庫予定明細 (issue 11).
CREATE SEQUENCE 入庫予定ID;
CREATE TABLE 入庫予定 (
  入庫予定ID text PRIMARY KEY,
  入庫予定コード text NOT NULL,
  仕入先ID text,
  発注日 date,
  予定日 date,
  備考 text,
  ステータス text,
  更新日 timestamp
);

CREATE SEQUENCE 入庫予定明細ID;
CREATE TABLE 入庫予定明細 (
  入庫予定明細ID text PRIMARY KEY,
  入庫予定ID text NOT NULL,
  商品ID text NOT NULL,
  予定数量 int,
  実績数量 int,
  ステータス text
);

-- The binned receipt lines summed per binning day, receipt, product and state (key: the group's first line).
CREATE VIEW 棚入日別状態別入庫集計 AS
  SELECT min(入庫明細ID) AS 棚入日別状態別入庫集計ID, 棚入日, 入庫ID, 商品ID, 状態, sum(数量) AS 数量
  FROM 入庫明細 WHERE 棚入日 IS NOT NULL GROUP BY 棚入日, 入庫ID, 商品ID, 状態;

CREATE SEQUENCE 受払ID;
CREATE TABLE 受払 (
  受払ID text PRIMARY KEY,
  受払日 date,
  受払区分 text,
  商品ID text,
  状態 text,
  数量 int
);

-- Stock per product and state with the product's order quantity (発注数) and its last receipt and shipment days.
CREATE VIEW 在庫Ex AS
  SELECT z.在庫ID, z.商品ID, z.状態, z.数量, z.注文数, z.注文可能数, z.注残数, h.発注数,
    (SELECT max(n.入庫日)::date FROM 入庫 n JOIN 入庫明細 m ON m.入庫ID = n.入庫ID WHERE m.商品ID = z.商品ID) AS 最終入庫日,
    (SELECT max(s.出荷日)::date FROM 出荷 s JOIN 出荷明細 d ON d.出荷ID = s.出荷ID JOIN 注文明細 o ON o.注文明細ID = d.注文明細ID
      WHERE o.商品ID = z.商品ID) AS 最終出荷日
  FROM 在庫 z LEFT JOIN 商品発注点 h ON h.商品ID = z.商品ID;
-- Orders (issue 9): the order's requester, recipient and amounts (1:1 by 注文ID), shipment slips, and the
-- stock allocated to order lines.
CREATE TABLE 注文依頼主 (
  注文ID text PRIMARY KEY,
  依頼者名 text NOT NULL,
  郵便番号1 text,
  郵便番号2 text,
  都道府県 text,
  住所1 text,
  住所2 text,
  住所3 text,
  電話番号 text,
  FAX番号 text,
  メールアドレス text
);

CREATE TABLE 注文荷届先 (
  注文ID text PRIMARY KEY,
  得意先ID text,
  荷届先名 text NOT NULL,
  郵便番号1 text,
  郵便番号2 text,
  都道府県 text,
  住所1 text,
  住所2 text,
  住所3 text,
  電話番号 text,
  FAX番号 text,
  メールアドレス text
);

CREATE TABLE 注文金額 (
  注文ID text PRIMARY KEY,
  明細合計 int,
  送料 int,
  手数料 int,
  調整 int,
  消費税 int,
  合計 int
);

CREATE SEQUENCE 出荷伝票ID;
CREATE TABLE 出荷伝票 (
  出荷伝票ID text PRIMARY KEY,
  出荷ID text NOT NULL,
  伝票番号 text
);

CREATE SEQUENCE 注文明細在庫ID;
CREATE TABLE 注文明細在庫 (
  注文明細在庫ID text PRIMARY KEY,
  注文明細ID text NOT NULL,
  在庫ID text,
  数量 int,
  引当済数 int
);

-- Returns (issue 10), recorded by the warehouse side: the shipment a return is for (1:1) and its lines.
CREATE TABLE 返品 (
  返品ID text PRIMARY KEY,
  返品名 text,
  返品日 timestamp,
  返品理由 text,
  ステータス text,
  備考 text
);

CREATE TABLE 返品対象出荷 (
  返品ID text PRIMARY KEY,
  出荷ID text NOT NULL,
  伝票番号 text
);

CREATE TABLE 返品明細 (
  返品明細ID text PRIMARY KEY,
  返品ID text NOT NULL,
  出荷明細ID text,
  数量 int,
  状態 text
);

-- The uploaded files (only what the unshipped orders read: when the order's file came in).
CREATE TABLE ファイル (
  ファイルID text PRIMARY KEY,
  更新日 timestamp
);
ALTER TABLE 注文 ADD COLUMN ファイルID text;
