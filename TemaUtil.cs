using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AxXtremeCommandBars;

namespace Garlavel {
  /// <summary>
  /// A visual theme; the static members hold the list of themes and apply the current one.
  /// </summary>
  public class TemaUtil {
    public static readonly Color AlternativeRowAquaBackColor = Color.FromArgb(234, 243, 251);
    /// <summary>Folder of the theme files (the database's folder).</summary>
    public static string BasePath;

    protected int fID;
    protected string fArquivoDll;
    protected string fArquivoIni;
    protected Color fAlternativeGridRowBackColor;
    protected string fNome;
    protected XtremeCommandBars.XTPVisualTheme fVisualTheme;
    protected XtremeCommandBars.XTPButtonStyle fButtonStyle;
    protected XtremeSuiteControls.XTPTabAppearanceStyle fTabAppearance;
    protected XtremeSuiteControls.AppearanceStyle fAppearance;
    protected XtremeSuiteControls.XTPTabColorStyle fTabColor;

    public int ID { get { return fID; } }
    public XtremeCommandBars.XTPVisualTheme VisualTheme { get { return fVisualTheme; } }

    public static readonly List<TemaUtil> Lista = new List<TemaUtil> { new TemaOffice2013() };

    private static TemaUtil fAtual;
    public static TemaUtil Atual { get { return fAtual ?? Lista[0]; } }

    /// <summary>An unknown theme (null) falls back to the first in the list.</summary>
    public static void SetTema(TemaUtil tema, AxCommandBars barra = null) {
      fAtual = tema ?? Lista[0];
      if (barra != null)
        Configurar(barra);
    }

    public static void SetTema(int id) {
      SetTema(Lista.FirstOrDefault(item => item.ID == id));
    }

    public static void Configurar(AxCommandBars barra) {
      barra.VisualTheme = Atual.VisualTheme;
    }

    /// <summary>Gives the grids the theme's alternate row colour and lets ITemaLayout forms relayout.</summary>
    public static void UpdateControlsLayout(Control controle) {
      DataGridView grid = controle as DataGridView;
      if (grid != null)
        grid.AlternatingRowsDefaultCellStyle.BackColor = Atual.fAlternativeGridRowBackColor;
      foreach (Control filho in controle.Controls)
        UpdateControlsLayout(filho);
      ITemaLayout layout = controle as ITemaLayout;
      if (layout != null)
        layout.RecalcLayout();
    }

    public static DialogResult ShowDialog(Form form) {
      UpdateControlsLayout(form);
      return form.ShowDialog();
    }
  }
}
