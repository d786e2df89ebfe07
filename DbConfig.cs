using System;
using System.Configuration;
using System.Reflection;
using System.Windows.Forms;

namespace Garlavel {
  /// <summary>
  /// The host's settings for a screen. Each value is read from and written to the host container's
  /// property of the same name, as ExBase does with Parametros; a host without that property keeps
  /// the value here.
  /// </summary>
  public class DbConfig {
    private readonly Control fHost;
    private readonly System.Collections.Generic.Dictionary<string, object> fValores = new System.Collections.Generic.Dictionary<string, object>();

    public DbConfig(Control hostContainer) {
      fHost = hostContainer;
    }

    internal static PropertyInfo Propriedade(object host, string nome) {
      return host == null ? null : host.GetType().GetProperty(nome, BindingFlags.Public | BindingFlags.Instance);
    }

    private T Ler<T>(string nome, T padrao) {
      object valor = null;
      PropertyInfo pi = Propriedade(fHost, nome);
      if (pi != null && pi.CanRead)
        valor = pi.GetValue(fHost, null);
      else if (fValores.ContainsKey(nome))
        valor = fValores[nome];
      return valor == null || valor == DBNull.Value ? padrao : (T)Convert.ChangeType(valor, typeof(T));
    }

    private void Gravar(string nome, object valor) {
      PropertyInfo pi = Propriedade(fHost, nome);
      if (pi != null && pi.CanWrite)
        pi.SetValue(fHost, Convert.ChangeType(valor, pi.PropertyType), null);
      else
        fValores[nome] = valor;
    }

    public string Parametros { get { return Ler("Parametros", ""); } set { Gravar("Parametros", value ?? ""); } }
    public int IdUsuario { get { return Ler("IdUsuario", 0); } set { Gravar("IdUsuario", value); } }
    /// <summary>The database file; without one from the host, the DbArquivo setting in App.config.</summary>
    public string DbArquivo { get { return Ler("DbArquivo", ConfigurationManager.AppSettings["DbArquivo"]); } set { Gravar("DbArquivo", value); } }
    public int TemaAtual { get { return Ler("TemaAtual", 0); } set { Gravar("TemaAtual", value); } }
    public string Caption { get { return Ler("Caption", ""); } set { Gravar("Caption", value); } }
    public bool Alterado { get { return Ler("Alterado", false); } set { Gravar("Alterado", value); } }
    public bool UsaUN { get { return Ler("UsaUN", false); } set { Gravar("UsaUN", value); } }
    public bool PodeQual { get { return Ler("PodeQual", false); } set { Gravar("PodeQual", value); } }
    public bool FixedSizeForm { get { return Ler("FixedSizeForm", false); } set { Gravar("FixedSizeForm", value); } }
    public bool MinButton { get { return Ler("MinButton", true); } set { Gravar("MinButton", value); } }
    public bool MaxButton { get { return Ler("MaxButton", true); } set { Gravar("MaxButton", value); } }
  }

  /// <summary>
  /// Licence and unit data that the host shows; read from the host container's properties of the
  /// same name, empty when the host has none.
  /// </summary>
  public class HostInfo {
    private readonly Control fHost;

    public HostInfo(Control hostContainer) {
      fHost = hostContainer;
    }

    private string Ler(string nome) {
      PropertyInfo pi = DbConfig.Propriedade(fHost, nome);
      object valor = pi == null ? null : pi.GetValue(fHost, null);
      return valor == null ? "" : valor.ToString();
    }

    public string LicNome { get { return Ler("LicNome"); } }
    public string LicNomeFilial { get { return Ler("LicNomeFilial"); } }
    public string LicVersao { get { return Ler("LicVersao"); } }
    public string IDUnidade { get { return Ler("IDUnidade"); } }
  }
}
