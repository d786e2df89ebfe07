/*
 * Wraps a command bar so that screens add commands by a numeric id and get each click back as an
 * Execute event carrying that id. Clicks on commands not added through AdicionarControle are
 * ignored. The same id-to-control dictionary backs the Set and Get calls. For unknown ids these do
 * nothing, or return false.
 */
using System;
using System.Collections.Generic;
using AxXtremeCommandBars;
using XtremeCommandBars;

namespace Garlavel {
  /// <summary>Command ids of the list dialogs' menu bar.</summary>
  public enum MenuIcons {
    Search = 14,
    Print = 74,
    Export = 77,
    SearchClear = 78
  }

  public class MenuInfoEventArgs : EventArgs {
    public MenuInfoEventArgs(int iconeID) {
      IconeID = iconeID;
    }

    /// <summary>
    /// The id of the clicked command, the same one given to AdicionarControle.
    /// </summary>
    public int IconeID { get; private set; }
  }

  /// <summary>
  /// A screen's menu bar: commands added by id, each click raised as Execute with that id.
  /// </summary>
  public class MenuInfo {
    private readonly AxCommandBars fBarra;
    /// <summary>
    /// Keyed by command id. Adding an id twice keeps only the newer control here.
    /// </summary>
    private readonly Dictionary<int, CommandBarControl> fControles = new Dictionary<int, CommandBarControl>();

    public event EventHandler<MenuInfoEventArgs> Execute;

    public MenuInfo(AxCommandBars barra, ImageManagerIcons icones, bool mostrarTexto = true,
                    XTPBarPosition posicao = XTPBarPosition.xtpBarTop, bool fixa = true) {
      fBarra = barra;
      // Execute is raised with this MenuInfo as sender, and only when someone subscribes and the
      // id was added here.
      fBarra.Execute += (sender, e) => {
        if (Execute != null && fControles.ContainsKey(e.control.Id))
          Execute(this, new MenuInfoEventArgs(e.control.Id));
      };
    }

    public CommandBarControl AdicionarControle(int id, string caption, string descricao, bool grupo = false, bool oculto = false, bool marcado = false) {
      CommandBarControl controle = fBarra.Add(id, caption);
      controle.ToolTipText = descricao;
      controle.BeginGroup = grupo;
      // The flag is inverted: oculto true makes the command invisible.
      controle.Visible = !oculto;
      controle.Checked = marcado;
      fControles[id] = controle;
      return controle;
    }

    /// <summary>
    /// An id that was never added is ignored silently, as in SetVisible and SetEnabled.
    /// </summary>
    public void SetChecked(int id, bool check) {
      if (fControles.ContainsKey(id)) fControles[id].Checked = check;
    }

    public void SetVisible(int id, bool visivel) {
      if (fControles.ContainsKey(id)) fControles[id].Visible = visivel;
    }

    public void SetEnabled(int id, bool enabled) {
      if (fControles.ContainsKey(id)) fControles[id].Enabled = enabled;
    }

    /// <summary>
    /// Returns false both for an unchecked command and for an id that was never added.
    /// </summary>
    public bool GetChecked(int id) {
      return fControles.ContainsKey(id) && fControles[id].Checked;
    }

    /// <summary>False for a command that was never added.</summary>
    public bool GetVisible(int id) {
      return fControles.ContainsKey(id) && fControles[id].Visible;
    }
  }
}
