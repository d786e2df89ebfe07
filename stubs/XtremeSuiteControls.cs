// Stand-in for the Codejock SuiteControls ActiveX library (XtremeSuiteControls /
// AxXtremeSuiteControls), which is Windows-only COM. AxPushButton is a plain WinForms button that
// raises ClickEvent when clicked; since the ActiveX state (OcxState) is not read, a button with no
// text shows its own name without the "botao" prefix.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace XtremeSuiteControls
{
    public enum XTPTabAppearanceStyle { xtpTabAppearancePropertyPage, xtpTabAppearanceWinXP }
    public enum AppearanceStyle { Standard, Office2013 }
    public enum XTPTabColorStyle { xtpTabColorDefault, xtpTabColorOffice2013 }
}

namespace AxXtremeSuiteControls
{
    public class AxPushButton : Button, ISupportInitialize
    {
        public AxHost.State OcxState { get; set; }
        public event EventHandler ClickEvent;
        public void BeginInit() { }
        public void EndInit() { }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (string.IsNullOrEmpty(Text) && Name != null)
                Text = Name.StartsWith("botao") ? Name.Substring(5) : Name;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (ClickEvent != null) ClickEvent(this, e);
        }
    }
}
