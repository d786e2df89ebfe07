using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;

namespace Garlavel {
  /// <summary>
  /// Data access for the occurrences of one relation (Cliente, Fornecedor or Transportadora), with
  /// their deletion log.
  /// </summary>
  public class DbOcorrencias : DbAtualizador {
    private readonly string fCampoRelacao;

    public DbOcorrencias(DbSql dbSql, string campoRelacao) : base(dbSql) {
      fCampoRelacao = campoRelacao;
    }

    protected override void OnAtualizar() {
      Add(new Tabela_Ocorrencias());
      Add(new Tabela_Exclusoes());
    }

    public List<Tabela_Ocorrencias> CarregarOcorrencias(int codigo) {
      return DbTabelaDef.Carregar<Tabela_Ocorrencias>(CurrentSql, string.Format("{0} = {1} ORDER BY Dia", fCampoRelacao, codigo))
        ?? new List<Tabela_Ocorrencias>();
    }

    public void ExcluirOcorrencias(int codigo) {
      CurrentSql.Excluir("Tabela_Ocorrencias", fCampoRelacao, codigo);
    }

    /// <summary>The subjects already used for this relation, in order.</summary>
    public string[] CarregarAssuntos() {
      DataTable table = CurrentSql.Fill(string.Format("SELECT DISTINCT Assunto FROM Tabela_Ocorrencias WHERE {0} IS NOT NULL AND Assunto IS NOT NULL ORDER BY Assunto", fCampoRelacao));
      return table == null ? new string[0] : table.Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
    }

    /// <summary>
    /// Deletes the removed rows that were stored (logging each in Tabela_Exclusoes), then saves the
    /// rows not yet stored (Codigo_Contador -1) under the code.
    /// </summary>
    public void GravarOcorrencias(BindingList<Tabela_Ocorrencias> registros, List<Tabela_Ocorrencias> excluidos, int codigo) {
      foreach (Tabela_Ocorrencias registro in excluidos.Where(r => r.Codigo_Contador != -1)) {
        CurrentSql.Excluir("Tabela_Ocorrencias", "Codigo", registro.Codigo);
        Tabela_Exclusoes ex = new Tabela_Exclusoes();
        ex.Tabela = "TABELA_OCORRENCIAS";
        ex.Data_gpo = ex.Data_inclusao = DateTime.Today;
        ex.Onde = string.Format("CODIGO = {0}", registro.Codigo);
        ex.Gravar(CurrentSql);
      }
      foreach (Tabela_Ocorrencias registro in registros.Where(r => r.Codigo_Contador == -1)) {
        typeof(Tabela_Ocorrencias).GetProperty(fCampoRelacao).SetValue(registro, codigo, null);
        registro.Gravar(CurrentSql);
      }
    }

    /// <summary>Fills each row's Usuario with its employee's name from Tabela_Fun.</summary>
    public void AtualizaUsuarioDasOcorrencias(IEnumerable<Tabela_Ocorrencias> registros) {
      foreach (Tabela_Ocorrencias registro in registros) {
        object nome = CurrentSql.ExecuteScalar("SELECT Nome FROM Tabela_Fun WHERE Codigo = ?", registro.Funcionario);
        registro.Usuario = nome == null || nome == DBNull.Value ? "" : nome.ToString();
      }
    }
  }
}
