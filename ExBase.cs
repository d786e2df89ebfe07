/*
 * Base user control for add-on screens hosted inside another program's container. SetHost must
 * come first: it stores the container, builds the DbConfig used by Config, GetParametros and the
 * permission checks, then calls OnSetHost. InitInterface and Inicializar run the subclass hooks
 * and show any exception in a message box instead of rethrowing it. Parameters and events reach
 * the host through the late-bound Parametros, ObjectClassEvent and DotNetRaiseEvent members, and
 * permission checks go through a lazily created DbSeguranca after a cached master lookup.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace Garlavel {
  /// <summary>
  /// Classe de Formulários "Programa" do Garlavel Addons
  /// (Não deverá ser acesada pelo código)
  /// </summary>
  [System.ComponentModel.ToolboxItem(false)]
  public class ExBase : UserControl {
    
    
    
    private Control fHostContainer;
    private DbConfig fConfig;
    private HostInfo fHostInfo;
    private DbSeguranca fSeguranca;
    private object fObjectClassEvent; 

    public ExBase() {
    }
    protected override void OnPaint(PaintEventArgs e) {
      // Antialiased text applies to everything drawn in base.OnPaint and by subclasses.
      e.Graphics.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
      base.OnPaint(e);
    }

    public void SetHost(System.Windows.Forms.Control hostContainer) {
      fHostContainer = hostContainer;
      fConfig = new DbConfig(hostContainer);      
      OnSetHost();
    }
    
    public void InitInterface() {
      try {
        OnInitInterface();
        
      } catch (Exception e) {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.AppendFormat("Erro ao inicializar a interface [{0}.OnInitInterface]: {1}", this.GetType().Name, e.ToString());
        MessageBox.Show(sb.ToString(), "Garlavel", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    public void Inicializar() {
      try {
        OnInicializar();
        
      } catch (Exception e) {
        System.Text.StringBuilder sb = new System.Text.StringBuilder();
        sb.AppendFormat("Erro ao inicializar o componente [{0}.OnInitInterface]: {1}", this.GetType().Name, e.ToString());
        MessageBox.Show(sb.ToString(), "Garlavel", MessageBoxButtons.OK, MessageBoxIcon.Error);
      }
    }
    
    protected  virtual void OnInicializar() {
      
    }

    protected virtual void OnSetHost() {      
    }
    
    protected virtual void OnInitInterface() {      
    }
    

    public Control HostContainer {
      get { return fHostContainer; }
    }
    
    public DbConfig Config {
      get { return fConfig; }
    }
    
    /// <summary>
    /// Config is written only after SetHost has run; a host without a writable Parametros property,
    /// or one whose setter throws, is ignored.
    /// </summary>
    public void SetParametros(string parametros) {
    	if (fConfig != null)
    		fConfig.Parametros = parametros;
      if (fHostContainer != null) {
        var pi = fHostContainer.GetType().GetProperty("Parametros");
        if (pi != null) {
          try {
            pi.SetValue(fHostContainer, parametros, null);
          } catch (Exception) {
          }
        }
      }
    }
    
    public string GetParametros() {
      // This throws if SetHost has not run, since fConfig is still null; a non-null Parametros
      // value from the host overrides the config value.
      string result = fConfig.Parametros;
      
      if (fHostContainer != null) {
        var pi = fHostContainer.GetType().GetProperty("Parametros");
        if (pi != null) {
          try {
            object p = pi.GetValue(fHostContainer, null);
            if (p != null)
              result = p.ToString();
          } catch (Exception) {
          }
        }
      }
      
      return result;
    }
    
    /// <summary>
    /// Created on first use from the host container, so reading it before SetHost builds it with a
    /// null container.
    /// </summary>
    protected HostInfo HostInfo {
      get {
        if (fHostInfo == null)
          fHostInfo = new HostInfo(fHostContainer);         
        return  fHostInfo;     
      }
    }
    
    bool? fMestre = null;
    
    /// <summary>
    /// Permissões V6
    /// </summary>
    /// <param name="codigo">O código da função </param>
    public bool PermissoesV6(int codigo, int funcionario, bool escrita = false, bool defaultValue = false, bool ignoraMestre = false) {
      // Reads for funcionario -1 are always granted, while writes skip the master shortcut and go
      // straight to DbSeguranca.
      if (!escrita) {
        // leitura: 
        if (funcionario == -1)
          return true;
      
        
        if (!ignoraMestre) {
          // começa a analisar se é mestre...
          if (fMestre == null) {
            // fMestre caches the user's master flag across calls; without a Mestre column it
            // becomes false, but a null result or no matching row leaves it null, so the query
            // runs again on the next call.
            using (DbSql dbSql = new DbSql(this.Config)) {
              if (dbSql.CampoExiste("Tabela_Fun","Mestre")) {
                object res = dbSql.ExecuteScalar("SELECT Mestre FROM Tabela_Fun WHERE Codigo = " + Config.IdUsuario);
                if (res != null && res != DBNull.Value)
                  fMestre = Convert.ToBoolean(res);
                // On the first lookup a master gets the same checks as on later calls: their own
                // user and codes 1010000 to 9030500.
                if (fMestre == true && funcionario == Config.IdUsuario && codigo >= 1010000 && codigo <= 9030500) {
                  return true;
                }
              } else {
                fMestre = false;
              }
            }
          }
          
          // For example, a master asking about code 2000000 for their own user gets true without
          // DbSeguranca, while code 9030501 or another employee falls through to it.
          if (fMestre == true && funcionario == Config.IdUsuario) {
            if (codigo >= 1010000 && codigo <= 9030500) {
              return true;
            }
          }
        }
      }
      
      // Se não é mestre...  
      if (fSeguranca == null)
        fSeguranca = new DbSeguranca(Config);
      
      return fSeguranca.PermissoesV6(codigo, funcionario, escrita, defaultValue);
    }
    
    /// <summary>
    /// Ordenações V6
    /// </summary>
    public int OrdenacoesV6(int codigo, int funcionario, bool gravar = false, int defaultValue = 0) {
      // Shares the DbSeguranca instance that PermissoesV6 creates lazily.
      if (fSeguranca == null)
        fSeguranca = new DbSeguranca(Config);
      
      return fSeguranca.Ordenacao(codigo, funcionario, gravar, defaultValue);
    }

    public void OnEvento(string parametro) {
      // The host's ObjectClassEvent is fetched once and cached; a null value or a failed read
      // leaves it null, so the next call tries again.
      if (fObjectClassEvent == null) {
        if (fHostContainer != null) {
          PropertyInfo pi = fHostContainer.GetType().GetProperty("ObjectClassEvent");
          if (pi != null) {
            try {
              fObjectClassEvent = pi.GetValue(fHostContainer, null);
            } catch (Exception) {
              fObjectClassEvent = null;              
            } 
          }
        }
      }
      if (fObjectClassEvent != null) {
        try {
          // Calls DotNetRaiseEvent by name on that object with the parameter string, and any
          // failure is swallowed.
          fObjectClassEvent.GetType().InvokeMember("DotNetRaiseEvent", BindingFlags.InvokeMethod, null, fObjectClassEvent, 
                                                   new[] { parametro });
        } catch (Exception) {
        }
      }
    }
  }
}
