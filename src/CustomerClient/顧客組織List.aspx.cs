/*
 * Shows customer organizations as a tree under a fixed "トップ" root, with a modal popup to register,
 * edit, copy, delete and reorder them. On first load it fills the menu-group dropdown and builds
 * the tree. Every action reads the selected tree node's value as the organization ID and calls
 * 顧客組織Logic. After a change succeeds, it rebuilds the tree with CreateList and refreshes the
 * panel. SetUpData and CreateData move values between a record and the popup's fields.
 * Page_PreRender hides the action buttons and then shows only those that fit the selected node's
 * position.
 */
using System;
using System.Collections.Generic;
using System.Web.UI;
using System.Web.UI.WebControls;
using Fenroto.Common.Data;
using Fenroto.Common.Data.Generator;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Logistics.Customer.Web.Common.Controls.SubControls;

namespace Fenroto.Logistics.Customer.Web.CustomerClient {
	/// <summary>
	/// 顧客組織List画面
	/// </summary>
	public partial class 顧客組織List : BasePage {

		/// <summary>
		/// ページロードイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントパラメータ</param>
		protected void Page_Load(object sender, EventArgs e) {
			// The tree is not rebuilt on postback, so the handlers see the nodes and selection
			// from the previous request.
			if (IsPostBack) {
				MaintainScrollPositionOnPostBack = true;
			} else {
				SetUpPage();
				CreateList();
			}
		}

		/// <summary>
		/// ページの初期化を行います。
		/// </summary>
		private void SetUpPage() {
			SetUpPage_ddl顧客ユーザ_メニューグループID();
		}

		/// <summary>
		/// ページの初期化を行います。（ddl顧客ユーザ_メニューグループID用）
		/// </summary>
		private void SetUpPage_ddl顧客ユーザ_メニューグループID() {
			var メニューグループLogic = new メニューグループLogic(SessionLoginUser);

			// Menu groups are read with no condition, sorted by 表示順. If there are none, the
			// placeholder hides the whole field.
			var メニューグループLVOList = メニューグループLogic.GetメニューグループLVOList(null, new SortInfo("メニューグループ.表示順", SortOrderType.Ascending), null, 0);
			if(メニューグループLVOList.Count == 0) {
				plh顧客ユーザ_メニューグループID.Visible = false;
			} else {
				ddl顧客ユーザ_メニューグループID.DataTextField = "メニューグループ名";
				ddl顧客ユーザ_メニューグループID.DataValueField = "メニューグループID";
				ddl顧客ユーザ_メニューグループID.DataSource = メニューグループLVOList;
				ddl顧客ユーザ_メニューグループID.DataBind();
				// The blank first item lets a record have no menu group. SetUpData's
				// ClearSelection falls back to this item.
				ddl顧客ユーザ_メニューグループID.Items.Insert(0, new ListItem());
			}
		}

		/// <summary>
		/// 一覧を作成します。
		/// </summary>
		private void CreateList() {
			// Clearing first stops the rebuilds after register, edit, delete and reorder from
			// adding the same nodes twice.
			trv顧客組織.Nodes.Clear();

			顧客組織Logic logic = new 顧客組織Logic(SessionLoginUser);

			顧客組織CVO cvo = null;
			// Sorting by 階層 and then 表示順 gives siblings in display order, because
			// AddTreeNodeRecursive adds children in list order.
			SortInfo sortInfo = new SortInfo("顧客組織.階層,顧客組織.表示順", SortOrderType.Ascending);
			int? maxResultCount = null;
			int resultListNo = 0;
			bool isConvertCode = true;
			顧客組織Logic.Join join = null;
			List<顧客組織LVO> 顧客組織LVOList = logic.Get顧客組織LVOList(cvo, sortInfo, maxResultCount, resultListNo, isConvertCode, join);

			// The root's value is empty. Other handlers use this empty value to treat the root as
			// no organization.
			TreeNode topNode = new TreeNode("トップ", string.Empty);
			AddTreeNodeRecursive(topNode, 顧客組織LVOList);

			trv顧客組織.Nodes.Add(topNode);
			trv顧客組織.ExpandAll();
		}

		/// <summary>
		/// 再帰的にTreeNodeにTreeNodeを追加します
		/// </summary>
		/// <param name="parentTreeNode">親TreeNode</param>
		/// <param name="顧客組織LVOList">顧客組織VOList</param>
		private void AddTreeNodeRecursive(TreeNode parentTreeNode, List<顧客組織LVO> 顧客組織LVOList) {
			// Every call scans the whole list, so each level keeps only the direct children of
			// parentTreeNode.
			foreach(顧客組織LVO 顧客組織LVO in 顧客組織LVOList) {
				// Under the root (empty value), only records without 親組織ID pass. Below the root,
				// only records whose 親組織ID equals the parent's value pass. Example: the record
				// with 親組織ID "5" is skipped under the root ("" differs from "5") and is added
				// under the node whose value is "5".
				if((parentTreeNode.Value != string.Empty || 顧客組織LVO.親組織ID.HasValue) && parentTreeNode.Value != 顧客組織LVO.親組織ID) {
					continue;
				}

				TreeNode childTreeNodo = new TreeNode(顧客組織LVO.組織名, 顧客組織LVO.顧客組織ID);

				parentTreeNode.ChildNodes.Add(childTreeNodo);

				// Recursing with the full list attaches each child's own children, to any depth.
				AddTreeNodeRecursive(childTreeNodo, 顧客組織LVOList);
			}
		}

		/// <summary>
		/// 登録ポップアップボタンクリック時のイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントパラメータ</param>
		protected void clbtn登録ポップアップ_Click(object sender, EventArgs e) {
			// Opens the popup with an empty record and shows only the registration buttons.
			mpe顧客組織.Show();
			SetUpData(new 顧客組織LVO());

			clbtn登録.Visible = true;
			clbtn修正.Visible = false;
			clbtnリセットFor登録.Visible = true;
			clbtnリセットFor修正.Visible = false;

			// Copy loads the selected record, so it is offered only when a real organization is
			// selected rather than the root.
			if(string.IsNullOrEmpty(trv顧客組織.SelectedNode.Value)) {
				clbtnコピー.Visible = false;
			} else {
				clbtnコピー.Visible = true;
			}
		}

		/// <summary>
		/// 修正ポップアップボタンクリック時のイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントパラメータ</param>
		protected void clbtn修正ポップアップ_Click(object sender, EventArgs e) {
			mpe顧客組織.Show();

			顧客組織Logic logic = new 顧客組織Logic(SessionLoginUser);
			顧客組織LVO 顧客組織LVO = logic.Get顧客組織LVO(trv顧客組織.SelectedNode.Value);
			SetUpData(顧客組織LVO);

			clbtn登録.Visible = false;
			clbtn修正.Visible = true;
			clbtnリセットFor登録.Visible = false;
			clbtnリセットFor修正.Visible = true;

			// Copy is hidden when the organization being edited is at the top level (階層 1).
			if(顧客組織LVO.階層 == 1) {
				clbtnコピー.Visible = false;
			} else {
				clbtnコピー.Visible = true;
			}
		}

		/// <summary>
		/// コピーボタンクリック時のイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントパラメータ</param>
		protected void clbtnコピー_Click(object sender, EventArgs e) {
			顧客組織Logic logic = new 顧客組織Logic(SessionLoginUser);
			顧客組織LVO 顧客組織LVO = logic.Get顧客組織LVO(trv顧客組織.SelectedNode.Value);
			// Only the fields are filled. Registering still places the new record under the
			// selected node, because CreateData takes the parent from the selection.
			SetUpData(顧客組織LVO);
		}

		/// <summary>
		/// 登録ボタンクリック時のイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントパラメータ</param>
		protected void clbtn登録_Click(object sender, EventArgs e) {
			顧客組織VO 顧客組織VO = CreateData(ExecuteMode.登録);

			顧客組織Logic logic = new 顧客組織Logic(SessionLoginUser);

			// On a UserException the message is shown and the method returns before Hide, so the
			// popup stays open with the user's input.
			try {
				logic.登録(顧客組織VO);
			} catch(Fenroto.Common.Util.Exception.UserException ex) {
				MessageAjax.SetError(ex.Message);
				return;
			}

			mpe顧客組織.Hide();
			MessageAjax.SetInfo("登録しました。");
			CreateList();
			// UpdateContentPanel runs after the rebuild so the refreshed tree and message are sent
			// back.
			UpdateContentPanel();
		}

		/// <summary>
		/// 修正ボタンクリック時のイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントパラメータ</param>
		protected void clbtn修正_Click(object sender, EventArgs e) {
			顧客組織VO 顧客組織VO = CreateData(ExecuteMode.修正);

			顧客組織Logic logic = new 顧客組織Logic(SessionLoginUser);

			try {
				// The selected node's value names the record to update. In 修正 mode CreateData
				// leaves 親組織ID, 階層 and 表示順 unset.
				logic.修正(顧客組織VO, trv顧客組織.SelectedNode.Value);
			} catch(Fenroto.Common.Util.Exception.UserException ex) {
				MessageAjax.SetError(ex.Message);
				return;
			}

			mpe顧客組織.Hide();
			MessageAjax.SetInfo("修正しました。");
			CreateList();
			UpdateContentPanel();
		}

		/// <summary>
		/// リセットFor登録ボタンクリック時のイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントパラメータ</param>
		protected void clbtnリセットFor登録_Click(object sender, EventArgs e) {
			SetUpData(new 顧客組織LVO());
		}

		/// <summary>
		/// リセットFor修正ボタンクリック時のイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントパラメータ</param>
		protected void clbtnリセットFor修正_Click(object sender, EventArgs e) {
			顧客組織Logic logic = new 顧客組織Logic(SessionLoginUser);
			顧客組織LVO 顧客組織LVO = logic.Get顧客組織LVO(trv顧客組織.SelectedNode.Value);
			SetUpData(顧客組織LVO);
		}

		/// <summary>
		/// 削除ボタンクリック時のイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントパラメータ</param>
		protected void clbtn削除_Click(object sender, EventArgs e) {
			顧客組織Logic logic = new 顧客組織Logic(SessionLoginUser);

			try {
				// Deletes the selected organization directly, without the popup.
				logic.削除(trv顧客組織.SelectedNode.Value);
			} catch(Fenroto.Common.Util.Exception.UserException ex) {
				MessageAjax.SetError(ex.Message);
				return;
			}

			MessageAjax.SetInfo("削除しました。");
			CreateList();
			UpdateContentPanel();
		}

		/// <summary>
		/// 上へボタンクリック時のイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントパラメータ</param>
		protected void clbtn上へ_Click(object sender, EventArgs e) {
			TreeNode node1 = trv顧客組織.SelectedNode;
			int index = node1.Parent.ChildNodes.IndexOf(node1);
			// Page_PreRender shows this button only when the node is not first among its siblings,
			// so index - 1 stays in range.
			TreeNode node2 = node1.Parent.ChildNodes[index - 1];

			顧客組織Logic logic = new 顧客組織Logic(SessionLoginUser);
			// The two siblings' 表示順 values are exchanged and the tree is rebuilt in the new order.
			logic.Swap表示順(node1.Value, node2.Value);
			CreateList();
			UpdateContentPanel();
		}

		/// <summary>
		/// 下へボタンクリック時のイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントパラメータ</param>
		protected void clbtn下へ_Click(object sender, EventArgs e) {
			TreeNode node1 = trv顧客組織.SelectedNode;
			int index = node1.Parent.ChildNodes.IndexOf(node1);
			// The button appears only when the node is not last among its siblings, so index + 1
			// stays in range.
			TreeNode node2 = node1.Parent.ChildNodes[index + 1];

			顧客組織Logic logic = new 顧客組織Logic(SessionLoginUser);
			logic.Swap表示順(node1.Value, node2.Value);
			CreateList();
			UpdateContentPanel();
		}

		/// <summary>
		/// データをVOにセットします。
		/// </summary>
		/// <param name="顧客組織LVO">顧客組織LVO</param>
		private void SetUpData(顧客組織LVO 顧客組織LVO) {
			// Copies a record into the popup's fields. Passing new 顧客組織LVO() clears the form.
			txt顧客組織_組織コード.Text = 顧客組織LVO.組織コード;
			txt顧客組織_組織名.Text = 顧客組織LVO.組織名;
			pst顧客組織_郵便番号.郵便番号1 = 顧客組織LVO.郵便番号1;
			pst顧客組織_郵便番号.郵便番号2 = 顧客組織LVO.郵便番号2;

			// With no prefecture the code list is cleared, so a value from the previous record
			// does not remain.
			if(顧客組織LVO.都道府県.HasValue) {
				cdl顧客組織_都道府県.SelectedValue = 顧客組織LVO.都道府県;
			} else {
				cdl顧客組織_都道府県.Clear();
			}

			txt顧客組織_住所1.Text = 顧客組織LVO.住所1;
			txt顧客組織_住所2.Text = 顧客組織LVO.住所2;
			txt顧客組織_住所3.Text = 顧客組織LVO.住所3;
			txt顧客組織_電話番号.Text = 顧客組織LVO.電話番号;
			txt顧客組織_FAX番号.Text = 顧客組織LVO.FAX番号;
			txt顧客組織_メールアドレス.Text = 顧客組織LVO.メールアドレス;
			if(顧客組織LVO.メニューグループID.HasValue) {
				ddl顧客ユーザ_メニューグループID.SelectedValue = 顧客組織LVO.メニューグループID;
			} else {
				ddl顧客ユーザ_メニューグループID.ClearSelection();
			}
			txa顧客組織_備考.Text = 顧客組織LVO.備考;
		}

		/// <summary>
		/// データをVOにセットし取得します。
		/// </summary>
		/// <param name="executeMode">実行モード</param>
		/// <returns>VO</returns>
		private 顧客組織VO CreateData(ExecuteMode executeMode) {
			顧客組織VO 顧客組織VO = new 顧客組織VO();

			顧客組織VO.組織コード = GeneratorUtil.ToStringValue(txt顧客組織_組織コード.Text);
			顧客組織VO.組織名 = GeneratorUtil.ToStringValue(txt顧客組織_組織名.Text);
			顧客組織VO.郵便番号1 = GeneratorUtil.ToStringValue(pst顧客組織_郵便番号.郵便番号1);
			顧客組織VO.郵便番号2 = GeneratorUtil.ToStringValue(pst顧客組織_郵便番号.郵便番号2);
			顧客組織VO.都道府県 = GeneratorUtil.ToStringValue(cdl顧客組織_都道府県.SelectedValue);
			顧客組織VO.住所1 = GeneratorUtil.ToStringValue(txt顧客組織_住所1.Text);
			顧客組織VO.住所2 = GeneratorUtil.ToStringValue(txt顧客組織_住所2.Text);
			顧客組織VO.住所3 = GeneratorUtil.ToStringValue(txt顧客組織_住所3.Text);
			顧客組織VO.電話番号 = GeneratorUtil.ToStringValue(txt顧客組織_電話番号.Text);
			顧客組織VO.FAX番号 = GeneratorUtil.ToStringValue(txt顧客組織_FAX番号.Text);
			顧客組織VO.メールアドレス = GeneratorUtil.ToStringValue(txt顧客組織_メールアドレス.Text);
			顧客組織VO.備考 = GeneratorUtil.ToStringValue(txa顧客組織_備考.Text);
			顧客組織VO.メニューグループID = GeneratorUtil.ToStringValue(ddl顧客ユーザ_メニューグループID.SelectedValue);

			// Only registration works out the position. The new record becomes the last child of
			// the selected node.
			if(executeMode == ExecuteMode.登録) {
				if(string.IsNullOrEmpty(trv顧客組織.SelectedNode.Value)) {
					// Registering under the root makes a top-level organization.
					顧客組織VO.階層 = 1;
				} else {
					顧客組織Logic logic = new 顧客組織Logic(SessionLoginUser);
					顧客組織LVO 顧客組織LVO = logic.Get顧客組織LVO(trv顧客組織.SelectedNode.Value);

					顧客組織VO.親組織ID = 顧客組織LVO.顧客組織ID;
					// Example: under a selected node at 階層 2 the new record gets 階層 3 and that
					// node's ID as its parent.
					顧客組織VO.階層 = 顧客組織LVO.階層 + 1;
				}

				TreeNode selectedNode = trv顧客組織.SelectedNode;
				int 子Count = selectedNode.ChildNodes.Count;
				// Example: a selected node that already has 3 children gives 表示順 4.
				顧客組織VO.表示順 = 子Count + 1;
			}

			return 顧客組織VO;
		}

		/// <summary>
		/// 一覧のノード選択時のイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントパラメータ</param>
		protected void trv顧客組織_SelectedNodeChanged(object sender, EventArgs e) {
		}

		/// <summary>
		/// ページのプリレンダーイベント
		/// </summary>
		/// <param name="sender">イベント発生元</param>
		/// <param name="e">イベントパラメータ</param>
		protected override void Page_PreRender(object sender, EventArgs e) {
			base.Page_PreRender(sender, e);

			// All action buttons start hidden (kept in the layout by visibility) and are revealed
			// only as the selection allows.
			clbtn登録ポップアップ.Style.Add("visibility", "hidden");
			clbtn修正ポップアップ.Style.Add("visibility", "hidden");
			clbtn削除.Style.Add("visibility", "hidden");
			clbtn上へ.Style.Add("visibility", "hidden");
			clbtn下へ.Style.Add("visibility", "hidden");

			// With nothing selected, every action stays hidden.
			if(trv顧客組織.SelectedNode == null) {
				return;
			}

			clbtn登録ポップアップ.Style.Remove("visibility");

			// For the root only registration is offered. Edit and delete need a real organization.
			if(trv顧客組織.SelectedNode.Value != string.Empty) {
				clbtn修正ポップアップ.Style.Remove("visibility");
				clbtn削除.Style.Remove("visibility");
			}

			// The root has no parent, and an only child has nothing to swap with, so neither can
			// move.
			if(trv顧客組織.SelectedNode.Parent == null || trv顧客組織.SelectedNode.Parent.ChildNodes.Count == 1) {
				return;
			}

			// Example: with 3 siblings, index 0 shows only 下へ, index 2 shows only 上へ, and index 1
			// shows both.
			int index = trv顧客組織.SelectedNode.Parent.ChildNodes.IndexOf(trv顧客組織.SelectedNode);

			// 先頭以外のとき
			if(index != 0) {
				clbtn上へ.Style.Remove("visibility");
			}

			// 末尾以外のとき
			if(index != trv顧客組織.SelectedNode.Parent.ChildNodes.Count - 1) {
				clbtn下へ.Style.Remove("visibility");
			}
		}

		/// <summary>
		/// 実行モード
		/// </summary>
		private enum ExecuteMode {
			/// <summary>
			/// 登録
			/// </summary>
			登録,

			/// <summary>
			/// 修正
			/// </summary>
			修正,
		}
	}
}
