// Stand-in for AjaxControlToolkit (not served by any registry here): the types this site's pages and
// markup use, as plain working server controls without the toolkit's client-side scripts.
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace AjaxControlToolkit
{
    /// <summary>The page's script manager (the toolkit's one only adds its scripts).</summary>
    public class ToolkitScriptManager : ScriptManager
    {
    }

    /// <summary>Base of the extenders: a control that names the control it extends.</summary>
    [NonVisualControl]
    public abstract class ExtenderControlBase : Control
    {
        [IDReferenceProperty, DefaultValue("")]
        public string TargetControlID
        {
            get { return (string)ViewState["TargetControlID"] ?? string.Empty; }
            set { ViewState["TargetControlID"] = value; }
        }

        public string BehaviorID { get; set; }

        /// <summary>Whether the extender acts on its target.</summary>
        public bool Enabled
        {
            get { return (bool?)ViewState["Enabled"] ?? true; }
            set { ViewState["Enabled"] = value; }
        }

        protected Control FindTarget(string id)
        {
            return string.IsNullOrEmpty(id) ? null : NamingContainer.FindControl(id);
        }

        protected override void Render(HtmlTextWriter writer)
        {
        }
    }

    /// <summary>Shows a validator's message beside its input; here the validator's own text is shown, and a disabled callout hides it.</summary>
    public class ValidatorCalloutExtender : ExtenderControlBase
    {
        public string Width { get; set; }
        public string HighlightCssClass { get; set; }

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            var validator = FindTarget(TargetControlID) as BaseValidator;
            if (validator != null && !Enabled) validator.Display = ValidatorDisplay.None;
        }
    }

    /// <summary>Rounds a panel's corners in the browser; nothing to do on the server.</summary>
    public class RoundedCornersExtender : ExtenderControlBase
    {
        public int Radius { get; set; }
        public string Corners { get; set; }
        public string Color { get; set; }
    }

    /// <summary>Shows its popup panel over the page from Show() until Hide(); the panel is hidden otherwise.</summary>
    public class ModalPopupExtender : ExtenderControlBase
    {
        [IDReferenceProperty]
        public string PopupControlID { get; set; }
        public string BackgroundCssClass { get; set; }
        public string CancelControlID { get; set; }
        public string OkControlID { get; set; }
        public string DropShadow { get; set; }

        private bool Shown
        {
            get { return (bool?)ViewState["Shown"] ?? false; }
            set { ViewState["Shown"] = value; }
        }

        public void Show() { Shown = true; }

        public void Hide() { Shown = false; }

        protected override void OnPreRender(System.EventArgs e)
        {
            base.OnPreRender(e);
            // The target button opens the popup, the cancel button closes it.
            var target = FindTarget(TargetControlID);
            if (target != null && Page.Request.Form[target.UniqueID] != null) Shown = true;
            var cancel = FindTarget(CancelControlID);
            if (cancel != null && Page.Request.Form[cancel.UniqueID] != null) Shown = false;
            var popup = FindTarget(PopupControlID) as WebControl;
            if (popup == null) return;
            if (Shown && Enabled)
            {
                // Set, not removed: Mono's Style.Remove leaves the kept style attribute (display:none) as it was.
                popup.Style["display"] = "block";
                popup.Style["position"] = "fixed";
                popup.Style["top"] = "10%";
                popup.Style["left"] = "10%";
                popup.Style["z-index"] = "1000";
                popup.Style["background-color"] = "#fff";
                popup.Style["border"] = "1px solid #888";
            }
            else
            {
                popup.Style["display"] = "none";
            }
        }
    }
}
