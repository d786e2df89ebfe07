using System.Windows.Forms;

namespace Garlavel.Controls
{
  /// <summary>
  /// Classe de Formulários Cadastros do Garlavel Addons
  /// (Não deverá ser acesada pelo código)
  /// </summary>
  [System.ComponentModel.ToolboxItem(false)]
  public class ExCadastro : ExBase
  {
    /// <summary>
    /// Evento para <see cref="OnExecutar"/>
    /// </summary>
    public void Executar(string parametros) {
      // Host entry point; subclasses override OnExecutar to act on the parameters.
      OnExecutar(parametros);
    }
    
    protected virtual void OnExecutar(string parametros) {
    }
  }
}
