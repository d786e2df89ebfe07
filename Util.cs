using System.IO;
using System.Linq;

namespace Garlavel {
  public static class StringUtil {
    public static string SomenteNumeros(string texto) {
      return new string((texto ?? "").Where(char.IsDigit).ToArray());
    }
  }

  public static class ArquivoUtil {
    /// <summary>Deletes the file if it is there; a file in use is left.</summary>
    public static bool Deletar(string arquivo) {
      try {
        if (File.Exists(arquivo)) File.Delete(arquivo);
        return true;
      } catch (IOException) {
        return false;
      }
    }
  }
}

namespace Garlavel.Garlavel_Util {
  public static class UtilFormulario {
    /// <summary>Gives the control the standard font; with todos, every child too.</summary>
    public static void PadronizarControles(System.Windows.Forms.Control controle, string fonte = "Segoe UI", float tamanho = 8f,
                                           System.Drawing.FontStyle estilo = System.Drawing.FontStyle.Regular, bool todos = false) {
      controle.Font = new System.Drawing.Font(fonte, tamanho, estilo);
      if (todos)
        foreach (System.Windows.Forms.Control filho in controle.Controls)
          PadronizarControles(filho, fonte, tamanho, estilo, true);
    }
  }
}
