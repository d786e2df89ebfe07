/*
 * Declares two DbTabelaDef table layouts, one property per column, with attributes such as
 * DbTamanho, DbChaveSimples, DbChaveCalculada, DbComplementar and DbNaoPersistir set on some of
 * them.
 */
namespace Garlavel
{
	public class Tabela_Exclusoes : DbTabelaDef
	{
		[DbTamanho(40)]
		public string Tabela { get; set; }

		public int Tipo { get; set; }

		[DbTamanho]
		public string Onde { get; set; }

		public System.DateTime Data_inclusao { get; set; }

		[DbChaveCalculada(true)]
		public int Codigo { get; set; }

		public System.DateTime Data_gpo { get; set; }
	}

	public class Tabela_Ocorrencias : DbTabelaDef
	{
		[DbChaveSimples(true)]
		public int Codigo { get; set; }

		[DbComplementar]
		public int Codigo_Contador { get; set; }

		/// <summary>
		/// Cliente, Fornecedor and Transportadora are int?, so they can hold null, unlike
		/// Funcionario, which is a plain int.
		/// </summary>
		public int? Cliente { get; set; }

		public int? Fornecedor { get; set; }

		public int? Transportadora { get; set; }

		public int Funcionario { get; set; }

		[DbTamanho(50)]
		public string Assunto { get; set; }

		[DbTamanho(50)]
		public string Contato { get; set; }

		public System.DateTime Data_cadastro { get; set; }

		public System.DateTime Dia { get; set; }

		[DbTamanho]
		public string Ocorrencia { get; set; }

		public System.DateTime Data_Atualizado { get; set; }

		[DbNaoPersistir]
		public string Usuario { get; set; }

		[DbNaoPersistir]
		public bool Selecionado { get; set; }
	}

}
