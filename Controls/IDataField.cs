/*
 * Declares two contracts: a settable data-field name, and a result with code, message and success
 * flag.
 */
using System.Windows.Forms;

namespace Garlavel.Controls
{
	public interface IDataField
	{
		string DataField
		{
			get;
			set;
		}
	}
}

namespace Garlavel
{
	public interface IResult
	{
		string Codigo
		{
			get;
			set;
		}

		string Mensagem
		{
			get;
			set;
		}
		bool Sucesso
		{
			get;
			set;
		}
	}
}
