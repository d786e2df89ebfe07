using System.Drawing;
using System.Windows.Forms;
using AxXtremeCommandBars;
using XtremeCommandBars;

namespace Garlavel {
  /// <summary>
  /// Base of the query screens: a menu bar whose commands reach OnMenuExecute, and the calls that
  /// adjust the host's window.
  /// </summary>
  [System.ComponentModel.ToolboxItem(false)]
  public class ExConsulta : Controls.ExCadastro {
    public const string STRING_SETFOCUS = "SETFOCUS";
    public const string STRING_ACTIVATE = "ACTIVATE";

    protected enum Abas {
      Selecao,
      Resultado,
      Resumo
    }

    /// <summary>The screen's permission code, set by the host; ID + n are its commands.</summary>
    public int ID { get; set; }

    public MenuInfo Menu { get; private set; }

    protected void OnMenu(AxCommandBars barra, ImageManagerIcons icones) {
      Menu = new MenuInfo(barra, icones, true, XTPBarPosition.xtpBarTop, true);
      Menu.Execute += OnMenuExecute;
    }

    protected virtual void OnMenuExecute(object sender, MenuInfoEventArgs e) {
    }

    protected void OnAjustarCaption(string caption) {
      Config.Caption = caption;
      Form form = FindForm();
      if (form != null) form.Text = caption;
    }

    protected void OnAjustarTelaConsulta(int largura, int altura) {
      Form form = FindForm();
      if (form != null) form.ClientSize = new Size(largura, altura);
    }

    protected void OnFechar() {
      Form form = FindForm();
      if (form != null) form.Close();
    }
  }
}
