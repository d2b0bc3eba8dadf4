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

-- 商品JASC: the archive media data of a product, 1:1 by 商品ID.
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

-- Receipts, binning, stock and movements; expected receipts 入庫予定/入庫予定明細.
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
-- Orders: the order's requester, recipient and amounts (1:1 by 注文ID), shipment slips, and the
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

-- Returns, recorded by the warehouse side: the shipment a return is for (1:1) and its lines.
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

-- Uploads: the uploaded files, the errors of a user's last upload, the upload types with their layouts,
-- the work tables the Excel pages fill (one text column per sheet field, the IDs filled in by the procedures),
-- the procedures, and the columns the uploads fill in orders, products and expected receipts.
ALTER TABLE ファイル ADD COLUMN ファイル種別 text, ADD COLUMN ファイル名 text, ADD COLUMN サイズ int, ADD COLUMN データ件数 int,
  ADD COLUMN ファイル bytea, ADD COLUMN 更新ユーザID text;
CREATE SEQUENCE ファイルID;
CREATE SEQUENCE ファイルエラーID;
CREATE TABLE ファイルエラー (
  ファイルエラーID text PRIMARY KEY,
  行番号 int,
  エラーメッセージ text,
  更新ユーザID text,
  更新日 timestamp
);

CREATE TABLE アップロードレイアウト (
  アップロードレイアウトID text PRIMARY KEY,
  レイアウト名 text NOT NULL
);

CREATE TABLE アップロードファイル種別 (
  アップロードファイル種別ID text PRIMARY KEY,
  アップロードファイル種別名 text NOT NULL,
  単一ファイルレイアウトID text
);

ALTER TABLE 注文 ADD COLUMN 汎用1 text, ADD COLUMN 汎用2 text, ADD COLUMN 汎用3 text, ADD COLUMN 汎用4 text, ADD COLUMN 汎用5 text,
  ADD COLUMN 汎用6 text, ADD COLUMN 汎用7 text, ADD COLUMN 汎用8 text, ADD COLUMN 汎用9 text, ADD COLUMN 汎用10 text;
ALTER TABLE 注文明細 ADD COLUMN 状態 text, ADD COLUMN ロット text, ADD COLUMN 有効期限 timestamp, ADD COLUMN シリアル text,
  ADD COLUMN 汎用4 text, ADD COLUMN 汎用5 text, ADD COLUMN 汎用6 text, ADD COLUMN 汎用7 text, ADD COLUMN 汎用8 text,
  ADD COLUMN 汎用9 text, ADD COLUMN 汎用10 text;
ALTER TABLE 商品 ADD COLUMN 最大注文数 int, ADD COLUMN サイズ縦 text, ADD COLUMN サイズ横 text, ADD COLUMN サイズ高 text,
  ADD COLUMN 表示開始日 timestamp, ADD COLUMN 表示終了日 timestamp, ADD COLUMN 管理期限 timestamp,
  ADD COLUMN 汎用1 text, ADD COLUMN 汎用2 text, ADD COLUMN 汎用3 text, ADD COLUMN 汎用4 text, ADD COLUMN 汎用5 text,
  ADD COLUMN 汎用6 text, ADD COLUMN 汎用7 text, ADD COLUMN 汎用8 text, ADD COLUMN 汎用9 text, ADD COLUMN 汎用10 text;
ALTER TABLE 入庫予定 ADD COLUMN ファイルID text, ADD COLUMN 汎用1 text, ADD COLUMN 汎用2 text, ADD COLUMN 汎用3 text, ADD COLUMN 汎用4 text, ADD COLUMN 汎用5 text,
  ADD COLUMN 汎用6 text, ADD COLUMN 汎用7 text, ADD COLUMN 汎用8 text, ADD COLUMN 汎用9 text, ADD COLUMN 汎用10 text;
ALTER TABLE 入庫予定明細 ADD COLUMN 入庫予定明細コード text, ADD COLUMN ロット text, ADD COLUMN 有効期限 timestamp, ADD COLUMN シリアル text,
  ADD COLUMN 汎用1 text, ADD COLUMN 汎用2 text, ADD COLUMN 汎用3 text, ADD COLUMN 汎用4 text, ADD COLUMN 汎用5 text,
  ADD COLUMN 汎用6 text, ADD COLUMN 汎用7 text, ADD COLUMN 汎用8 text, ADD COLUMN 汎用9 text, ADD COLUMN 汎用10 text;

-- A new product without a JAN gets the next in-store code (12 digits starting with 2) and its check digit.
CREATE SEQUENCE JANコード START 200000000000 MINVALUE 200000000000 MAXVALUE 299999999999;
CREATE SEQUENCE 入庫予定コード;
CREATE SEQUENCE 入庫予定明細コード;

CREATE SEQUENCE ワーク注文アップロードID;
CREATE TABLE ワーク注文アップロード (
  ワーク注文アップロードID text PRIMARY KEY, 行番号 int, 注文_注文コード text, 注文_イレギュラー区分 text, 注文_注文区分 text, 注文_注文日 text,
  注文_配達指定日 text, 注文_配達指定時間帯名 text, 注文_伝票種別名 text, 注文_運送事業者名 text, 注文_伝票品名 text, 注文_伝票備考 text, 注文_備考 text,
  注文_イレギュラー理由 text, 注文_汎用1 text, 注文_汎用2 text, 注文_汎用3 text, 注文_汎用4 text, 注文_汎用5 text, 注文_汎用6 text, 注文_汎用7 text,
  注文_汎用8 text, 注文_汎用9 text, 注文_汎用10 text, 注文依頼主_依頼者名 text, 注文依頼主_郵便番号1 text, 注文依頼主_郵便番号2 text, 注文依頼主_都道府県 text,
  注文依頼主_住所1 text, 注文依頼主_住所2 text, 注文依頼主_住所3 text, 注文依頼主_電話番号 text, 注文依頼主_FAX番号 text, 注文依頼主_メールアドレス text,
  注文荷届先_荷届先名 text, 注文荷届先_郵便番号1 text, 注文荷届先_郵便番号2 text, 注文荷届先_都道府県 text, 注文荷届先_住所1 text, 注文荷届先_住所2 text,
  注文荷届先_住所3 text, 注文荷届先_電話番号 text, 注文荷届先_FAX番号 text, 注文荷届先_メールアドレス text, 注文明細_注文明細コード text, 注文明細_商品コード text,
  注文明細_状態 text, 注文明細_数量 text, 注文明細_販売単価 text, 注文明細_税区分 text, 注文明細_消費税 text, 注文明細_販売価格 text, 注文明細_ロット text,
  注文明細_有効期限 text, 注文明細_シリアル text, 注文明細_汎用1 text, 注文明細_汎用2 text, 注文明細_汎用3 text, 注文明細_汎用4 text, 注文明細_汎用5 text,
  注文明細_汎用6 text, 注文明細_汎用7 text, 注文明細_汎用8 text, 注文明細_汎用9 text, 注文明細_汎用10 text, 注文金額_明細合計 text, 注文金額_送料 text,
  注文金額_手数料 text, 注文金額_調整 text, 注文金額_消費税 text, 注文金額_合計 text, 運送事業者ID text, 伝票種別ID text, 配達指定時間帯ID text,
  得意先ID text, 商品ID text, 更新ユーザID text, 更新日 timestamp
);

CREATE SEQUENCE ワーク商品アップロードID;
CREATE TABLE ワーク商品アップロード (
  ワーク商品アップロードID text PRIMARY KEY, 行番号 int, エラーフラグ text, 商品_商品コード text, 商品_商品名 text, 商品_商品名カナ text,
  商品_仕入先コード text, 商品_型番 text, 商品_JANコード text, 商品_カテゴリコード text, 商品_在庫管理 text, 商品_ロット管理 text, 商品_有効期限管理 text,
  商品_状態管理 text, 商品_シリアル管理 text, 商品_入庫単位 text, 商品_入数 text, 商品_出荷単位 text, 商品_出荷単位数 text, 商品_最大注文数 text,
  商品_サイズ縦 text, 商品_サイズ横 text, 商品_サイズ高 text, 商品_色 text, 商品_サイズ text, 商品_割れ物 text, 商品_単価管理 text, 商品_発注点管理 text,
  商品_セット管理 text, 商品_ラベル出力 text, 商品_ピッキングリスト印字 text, 商品_納品書印字 text, 商品_表示開始日 text, 商品_表示終了日 text, 商品_管理期限 text,
  商品_備考 text, 商品_汎用1 text, 商品_汎用2 text, 商品_汎用3 text, 商品_汎用4 text, 商品_汎用5 text, 商品_汎用6 text, 商品_汎用7 text,
  商品_汎用8 text, 商品_汎用9 text, 商品_汎用10 text, 商品単価_仕入単価 text, 商品単価_販売単価 text, 商品単価_税区分 text, 商品単価_消費税 text,
  商品発注点_発注点 text, 商品発注点_発注数 text, 商品発注点_発注ロット text, 商品発注点_発注単位 text, 商品ID text, 仕入先ID text, カテゴリID text,
  更新ユーザID text, 更新日 timestamp
);

CREATE SEQUENCE ワーク入庫予定アップロードID;
CREATE TABLE ワーク入庫予定アップロード (
  ワーク入庫予定アップロードID text PRIMARY KEY, 行番号 int, エラーフラグ text, 入庫予定_入庫予定コード text, 入庫予定_仕入先コード text, 入庫予定_発注日 text,
  入庫予定_予定日 text, 入庫予定_備考 text, 入庫予定_汎用1 text, 入庫予定_汎用2 text, 入庫予定_汎用3 text, 入庫予定_汎用4 text, 入庫予定_汎用5 text,
  入庫予定_汎用6 text, 入庫予定_汎用7 text, 入庫予定_汎用8 text, 入庫予定_汎用9 text, 入庫予定_汎用10 text, 入庫予定明細_入庫予定明細コード text,
  入庫予定明細_商品コード text, 入庫予定明細_ロット text, 入庫予定明細_有効期限 text, 入庫予定明細_シリアル text, 入庫予定明細_予定数量 text, 入庫予定明細_汎用1 text,
  入庫予定明細_汎用2 text, 入庫予定明細_汎用3 text, 入庫予定明細_汎用4 text, 入庫予定明細_汎用5 text, 入庫予定明細_汎用6 text, 入庫予定明細_汎用7 text,
  入庫予定明細_汎用8 text, 入庫予定明細_汎用9 text, 入庫予定明細_汎用10 text, 仕入先ID text, 商品ID text, 更新ユーザID text, 更新日 timestamp
);

-- The upload procedures (called with ユーザID, 更新日, ファイル種別ID; 0 = ran). アップデート fills in the IDs of the
-- user's work rows from their codes and names; チェック writes a ファイルエラー row for each problem of a row.
CREATE FUNCTION pr注文アップロードアップデート(ユーザID text, 更新日 timestamp, ファイル種別ID text) RETURNS int AS $$
BEGIN
  -- The sheet may name a carrier short (ヤマト for ヤマト運輸); the delivery customer is found by name and phone.
  UPDATE ワーク注文アップロード w SET
    商品ID = (SELECT s.商品ID FROM 商品 s WHERE s.商品コード = w.注文明細_商品コード LIMIT 1),
    運送事業者ID = (SELECT u.運送事業者ID FROM 運送事業者 u WHERE u.運送事業者名 LIKE w.注文_運送事業者名 || '%' ORDER BY u.表示順 LIMIT 1),
    得意先ID = (SELECT t.得意先ID FROM 得意先 t WHERE t.得意先名 = w.注文荷届先_荷届先名 AND t.電話番号 = w.注文荷届先_電話番号 LIMIT 1)
  WHERE w.更新ユーザID = $1;
  UPDATE ワーク注文アップロード w SET 伝票種別ID = (SELECT d.伝票種別ID FROM 伝票種別 d
    WHERE d.運送事業者ID = w.運送事業者ID AND d.伝票種別名 = w.注文_伝票種別名 LIMIT 1) WHERE w.更新ユーザID = $1;
  UPDATE ワーク注文アップロード w SET 配達指定時間帯ID = (SELECT h.配達指定時間帯ID FROM 配達指定時間帯 h
    WHERE h.伝票種別ID = w.伝票種別ID AND h.配達指定時間帯名 = w.注文_配達指定時間帯名 LIMIT 1) WHERE w.更新ユーザID = $1;
  RETURN 0;
END $$ LANGUAGE plpgsql;

CREATE FUNCTION pr注文アップロードチェック(ユーザID text, 更新日 timestamp, ファイル種別ID text) RETURNS int AS $$
BEGIN
  INSERT INTO ファイルエラー (ファイルエラーID, 行番号, エラーメッセージ, 更新ユーザID, 更新日)
  SELECT nextval('ファイルエラーID')::text, w.行番号, e.m, $1, $2 FROM ワーク注文アップロード w CROSS JOIN LATERAL (VALUES
    (w.商品ID IS NULL, '商品コード「' || w.注文明細_商品コード || '」は登録されていません。'),
    (coalesce(w.注文明細_数量, '') !~ '^[0-9]+$', '数量が正しくありません。'),
    (w.運送事業者ID IS NULL, '運送事業者「' || coalesce(w.注文_運送事業者名, '') || '」は登録されていません。'),
    (w.伝票種別ID IS NULL, '伝票種別「' || coalesce(w.注文_伝票種別名, '') || '」は登録されていません。'),
    (w.配達指定時間帯ID IS NULL AND coalesce(w.注文_配達指定時間帯名, '') <> '', '配達指定時間帯「' || w.注文_配達指定時間帯名 || '」は指定できません。'),
    ('' IN (coalesce(w.注文荷届先_荷届先名, ''), coalesce(w.注文荷届先_住所1, ''), coalesce(w.注文荷届先_電話番号, '')), '荷届先の名前、住所、電話番号は必須です。'),
    ('' IN (coalesce(w.注文依頼主_依頼者名, ''), coalesce(w.注文依頼主_住所1, ''), coalesce(w.注文依頼主_電話番号, '')), '依頼主の名前、住所、電話番号は必須です。')
  ) AS e(error, m) WHERE w.更新ユーザID = $1 AND e.error;
  RETURN 0;
END $$ LANGUAGE plpgsql;

-- A product's category code is its カテゴリID.
CREATE FUNCTION pr商品アップロードアップデート(ユーザID text, 更新日 timestamp, ファイル種別ID text) RETURNS int AS $$
BEGIN
  UPDATE ワーク商品アップロード w SET
    商品ID = (SELECT s.商品ID FROM 商品 s WHERE s.商品コード = w.商品_商品コード LIMIT 1),
    仕入先ID = (SELECT s.仕入先ID FROM 仕入先 s WHERE s.仕入先コード = w.商品_仕入先コード LIMIT 1),
    カテゴリID = (SELECT c.カテゴリID FROM カテゴリ c WHERE c.カテゴリID = w.商品_カテゴリコード)
  WHERE w.更新ユーザID = $1;
  RETURN 0;
END $$ LANGUAGE plpgsql;

CREATE FUNCTION pr商品アップロードチェック(ユーザID text, 更新日 timestamp, ファイル種別ID text) RETURNS int AS $$
BEGIN
  INSERT INTO ファイルエラー (ファイルエラーID, 行番号, エラーメッセージ, 更新ユーザID, 更新日)
  SELECT nextval('ファイルエラーID')::text, w.行番号, e.m, $1, $2 FROM ワーク商品アップロード w CROSS JOIN LATERAL (VALUES
    (coalesce(w.商品_商品名, '') = '', '商品名は必須です。'),
    (w.仕入先ID IS NULL, '仕入先コード「' || coalesce(w.商品_仕入先コード, '') || '」は登録されていません。'),
    (w.カテゴリID IS NULL AND coalesce(w.商品_カテゴリコード, '') <> '', 'カテゴリコード「' || w.商品_カテゴリコード || '」は登録されていません。')
  ) AS e(error, m) WHERE w.更新ユーザID = $1 AND e.error;
  RETURN 0;
END $$ LANGUAGE plpgsql;

CREATE FUNCTION pr入庫予定アップロードアップデート(ユーザID text, 更新日 timestamp, ファイル種別ID text) RETURNS int AS $$
BEGIN
  UPDATE ワーク入庫予定アップロード w SET
    商品ID = (SELECT s.商品ID FROM 商品 s WHERE s.商品コード = w.入庫予定明細_商品コード LIMIT 1),
    仕入先ID = (SELECT s.仕入先ID FROM 仕入先 s WHERE s.仕入先コード = w.入庫予定_仕入先コード LIMIT 1)
  WHERE w.更新ユーザID = $1;
  RETURN 0;
END $$ LANGUAGE plpgsql;

CREATE FUNCTION pr入庫予定アップロードチェック(ユーザID text, 更新日 timestamp, ファイル種別ID text) RETURNS int AS $$
BEGIN
  INSERT INTO ファイルエラー (ファイルエラーID, 行番号, エラーメッセージ, 更新ユーザID, 更新日)
  SELECT nextval('ファイルエラーID')::text, w.行番号, e.m, $1, $2 FROM ワーク入庫予定アップロード w CROSS JOIN LATERAL (VALUES
    (w.商品ID IS NULL, '商品コード「' || w.入庫予定明細_商品コード || '」は登録されていません。'),
    (coalesce(w.入庫予定明細_予定数量, '') !~ '^[0-9]+$', '予定数量が正しくありません。'),
    (w.仕入先ID IS NULL, '仕入先コード「' || coalesce(w.入庫予定_仕入先コード, '') || '」は登録されていません。')
  ) AS e(error, m) WHERE w.更新ユーザID = $1 AND e.error;
  RETURN 0;
END $$ LANGUAGE plpgsql;

-- Downloads: the download types with their layouts; the files offered are ファイル rows whose ファイル種別 is
-- the layout's ID, recorded by the warehouse side.
CREATE TABLE ダウンロードファイルレイアウト (
  ダウンロードファイルレイアウトID text PRIMARY KEY,
  レイアウト名 text NOT NULL
);

CREATE TABLE ダウンロードファイル種別 (
  ダウンロードファイル種別ID text PRIMARY KEY,
  ダウンロードファイル種別名 text NOT NULL,
  ダウンロードファイルレイアウトID text
);

-- The upload types name the class that reads their files (its assembly file in bin, its full name) and the
-- header and detail layouts of the combined kind.
ALTER TABLE アップロードファイル種別 ADD COLUMN アセンブリ名 text, ADD COLUMN クラス名 text, ADD COLUMN 複合ヘッダレイアウトID text,
  ADD COLUMN 複合明細レイアウトID text;
