using System;

namespace Garlavel
{
  /// <summary>
  /// Outcome of an operation with its message.
  /// </summary>
  public class InfoResult : IResult
  {
    public string Codigo { get; set; }
    public string Mensagem { get; set; }
    public bool Sucesso { get; set; }
  }

  /// <summary>
  /// Outcome that carries the data it produced.
  /// </summary>
  public class ItemResult<T> : InfoResult, IDisposable
  {
    public T Dados { get; set; }

    public InfoResult ToInfoResult()
    {
      return new InfoResult { Codigo = Codigo, Mensagem = Mensagem, Sucesso = Sucesso };
    }

    public void Dispose()
    {
      var dados = Dados as IDisposable;
      if (dados != null) dados.Dispose();
    }
  }

  public class SqlINSERTResult : InfoResult { }

  public class SqlUPDATEResult : InfoResult { }
}
