/*
 * Edits one customer record whose ID is read from session state on every request. The first
 * non-postback load fetches the record through 得意先Logic and copies its fields into the controls;
 * later postbacks keep the posted control values. The update button validates the page, builds a
 * VO from the controls and passes it to 得意先Logic together with the session ID. The delete button
 * passes only the session ID. On success both show a message and redirect to the list; on a
 * UserException they show its message and stay on the page.
 */
using System;

using Fenroto.Common.Data.Generator;
using Fenroto.Common.Web.UI.Code;
using Fenroto.Common.Web.Util;
using Fenroto.Logistics.Common.Web;
using Fenroto.Logistics.Customer.Common.Logic;
using Fenroto.Logistics.Customer.Common.Orm;
using Fenroto.Common.Util.Exception;
using System.Web.UI.WebControls;

namespace Fenroto.Logistics.Customer.Web.Client {
	public class 得意先Modify : BasePage {
		protected TextBox txt得意先_得意先コード;
		protected RequiredFieldValidator vreq得意先_得意先コード;
		protected AjaxControlToolkit.ValidatorCalloutExtender vcreq得意先_得意先コード;
		protected TextBox txt得意先_得意先名;
		protected RequiredFieldValidator vreq得意先_得意先名;
		protected AjaxControlToolkit.ValidatorCalloutExtender vcreq得意先_得意先名;
		protected TextBox txt得意先_得意先名カナ;
		protected Fenroto.Logistics.Customer.Web.Common.Controls.SubControls.PostCodeAjax post得意先_郵便番号;
		protected CodeDropDownList cdl得意先_都道府県;
		protected TextBox txt得意先_住所1;
		protected RequiredFieldValidator vreq得意先_住所1;
		protected AjaxControlToolkit.ValidatorCalloutExtender vcreq得意先_住所1;
		protected TextBox txt得意先_住所2;
		protected TextBox txt得意先_住所3;
		protected TextBox txt得意先_電話番号;
		protected RequiredFieldValidator vreq得意先_電話番号;
		protected AjaxControlToolkit.ValidatorCalloutExtender vcreq得意先_電話番号;
		protected TextBox txt得意先_FAX番号;
		protected TextBox txt得意先_メールアドレス;
		protected TextBox txt得意先_ホームページ;
		protected CodeRadioButtonList crbl得意先_個人法人;
		protected Fenroto.Common.Web.UI.TextBox.MultiLineTextBox txa得意先_備考;
		protected Label lbl得意先_得意先ID;
		protected Label lbl得意先_更新日;
		protected CodeRadioButtonList crl得意先_表示;
		protected CoolButton clbtn修正;
		protected CoolButton clbtnリセット;
		protected CoolButton clbtn削除;
		protected CoolButton clbtn戻る;

		/// <summary>
		/// The key is prefixed with the page's full type name so it does not clash with other
		/// pages' session entries. The getter casts, so a non-string value stored under this key
		/// would throw.
		/// </summary>
		private static readonly string SessionKey_得意先ID = typeof(得意先Modify).FullName + ":得意先ID";
		/// <summary>
		/// Static and tied to the current HTTP context, so it only works inside a request that has
		/// session state.
		/// </summary>
		public static string Session得意先ID {
			get { return (string) System.Web.HttpContext.Current.Session[SessionKey_得意先ID]; }
			set {System.Web.HttpContext.Current.Session[SessionKey_得意先ID] = value;}
		}

		protected void Page_Load(object sender, EventArgs e)
		{
			// Data is loaded only on the first request, because reloading on postback would
			// overwrite the user's edits before the click handlers read them.
			if (this.IsPostBack) 
			{
				this.MaintainScrollPositionOnPostBack = true;
			}
			else 
			{
				this.SetUpPage();
				this.SetUpLVO(new 得意先Logic(BasePage.SessionLoginUser).Get得意先LVO(Session得意先ID));
			}
		}

		protected void clbtn修正_Click(object sender, EventArgs e) 
		{
			// IsValid reflects the required-field validators on code, name, address 1 and phone.
			if (! this.Page.IsValid) 
			{
				MessageAjax.SetError("エラーがあります");
				this.MaintainScrollPositionOnPostBack = false;
			}
			else 
			{
				try 
				{
					// The record ID comes from session, not from the ID label, so the label is
					// display-only.
					new 得意先Logic(BasePage.SessionLoginUser).修正(this.CreateVO(),得意先Modify.Session得意先ID);
				}
				catch (UserException ue) 
				{
					MessageAjax.SetError(ue.Message);
					// Returning here skips the redirect, which keeps the user's entries on screen
					// for correction.
					return;
				}
				MessageAjax.SetInfo("修正しました。");
				new PageTransfer("得意先List.aspx").Redirect();
			}
		}

		protected void clbtnリセット_Click(object sender, EventArgs e) 
		{
			// Reloads the stored record, which discards any unsaved edits in the controls.
			this.SetUpLVO(new 得意先Logic(BasePage.SessionLoginUser).Get得意先LVO(得意先Modify.Session得意先ID));
		}

		protected void clbtn削除_Click(object sender, EventArgs e) 
		{
			try 
			{
				// Deletion needs only the session ID; the second argument is passed as null.
				new 得意先Logic(BasePage.SessionLoginUser).削除(Session得意先ID, null);
			}
			catch (UserException ue) 
			{
				MessageAjax.SetError(ue.Message);
				return;
			}
			MessageAjax.SetInfo("削除しました。");
			new PageTransfer("得意先List.aspx").Redirect();
		}
		protected void clbtn戻る_Click(object sender, EventArgs e) 
		{
			new PageTransfer("得意先List.aspx").Redirect();
		}

		/// <summary>
		/// Empty; it runs on the first load only, before the record is copied into the controls.
		/// </summary>
		private void SetUpPage() 
		{
		}

		private void SetUpLVO(得意先LVO 得意先LVO) 
		{
			lbl得意先_得意先ID.Text = 得意先LVO.得意先ID;

			txt得意先_得意先コード.Text = 得意先LVO.得意先コード;

			txt得意先_得意先名.Text = 得意先LVO.得意先名;

			txt得意先_得意先名カナ.Text = 得意先LVO.得意先名カナ;

			post得意先_郵便番号.郵便番号1 = 得意先LVO.郵便番号1;
			post得意先_郵便番号.郵便番号2 = 得意先LVO.郵便番号2;

			cdl得意先_都道府県.SelectedValue = 得意先LVO.都道府県;

			txt得意先_住所1.Text = 得意先LVO.住所1;

			txt得意先_住所2.Text = 得意先LVO.住所2;

			txt得意先_住所3.Text = 得意先LVO.住所3;

			txt得意先_電話番号.Text = 得意先LVO.電話番号;

			txt得意先_FAX番号.Text = 得意先LVO.FAX番号;

			txt得意先_メールアドレス.Text = 得意先LVO.メールアドレス;

			txt得意先_ホームページ.Text = 得意先LVO.ホームページ;

			crbl得意先_個人法人.SelectedValue = 得意先LVO.個人法人;

			txa得意先_備考.Text = 得意先LVO.備考;

			// The format keeps minutes and drops seconds.
			lbl得意先_更新日.Text = 得意先LVO.更新日.ToString("yyyy/MM/dd HH:mm");

			crl得意先_表示.SelectedValue = 得意先LVO.表示;
		}
		
		/// <summary>
		/// Neither the ID nor the update date is copied into the VO, because the ID is sent
		/// separately to 修正.
		/// </summary>
		private 得意先VO CreateVO() 
		{
			得意先VO vo = new 得意先VO();

			vo.得意先コード = GeneratorUtil.ToStringValue(txt得意先_得意先コード.Text);

			vo.得意先名 = GeneratorUtil.ToStringValue(txt得意先_得意先名.Text);

			vo.得意先名カナ = GeneratorUtil.ToStringValue(txt得意先_得意先名カナ.Text);

			vo.郵便番号1 = GeneratorUtil.ToStringValue(post得意先_郵便番号.郵便番号1);
			vo.郵便番号2 = GeneratorUtil.ToStringValue(post得意先_郵便番号.郵便番号2);

			vo.都道府県 = GeneratorUtil.ToStringValue(cdl得意先_都道府県.SelectedValue);

			vo.住所1 = GeneratorUtil.ToStringValue(txt得意先_住所1.Text);

			vo.住所2 = GeneratorUtil.ToStringValue(txt得意先_住所2.Text);

			vo.住所3 = GeneratorUtil.ToStringValue(txt得意先_住所3.Text);

			vo.電話番号 = GeneratorUtil.ToStringValue(txt得意先_電話番号.Text);

			vo.FAX番号 = GeneratorUtil.ToStringValue(txt得意先_FAX番号.Text);

			vo.メールアドレス = GeneratorUtil.ToStringValue(txt得意先_メールアドレス.Text);

			vo.ホームページ = GeneratorUtil.ToStringValue(txt得意先_ホームページ.Text);

			vo.個人法人 = GeneratorUtil.ToStringValue(crbl得意先_個人法人.SelectedValue);

			vo.備考 = GeneratorUtil.ToStringValue(txa得意先_備考.Text);


			vo.表示 = GeneratorUtil.ToStringValue(crl得意先_表示.SelectedValue);

			return vo;
		}
		}
	}
