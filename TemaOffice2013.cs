/*
 * Defines a theme whose constructor fills inherited TemaUtil fields with the white Office 2013
 * settings: file names, display name, and visual, button, tab and appearance styles.
 */
namespace Garlavel
{
    public class TemaOffice2013 : TemaUtil
    {
        public TemaOffice2013() 
        {
            fID = 2899;
            fArquivoDll = @"Dlls\Office2013.dll";
            fArquivoIni = @"Office2013White.ini";
            // Reuses the shared aqua colour from TemaUtil for alternate grid rows.
            fAlternativeGridRowBackColor =TemaUtil.AlternativeRowAquaBackColor;

            fNome = "Branco 2013";
            fVisualTheme = XtremeCommandBars.XTPVisualTheme.xtpThemeOffice2013;
            fButtonStyle = XtremeCommandBars.XTPButtonStyle.xtpButtonFlat;
            fTabAppearance =  XtremeSuiteControls.XTPTabAppearanceStyle.xtpTabAppearanceWinXP;
            fAppearance = XtremeSuiteControls.AppearanceStyle.Office2013;
            fTabColor = XtremeSuiteControls.XTPTabColorStyle.xtpTabColorOffice2013;
        }
    }

}
