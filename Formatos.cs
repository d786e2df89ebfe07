using System.Windows.Forms;

namespace Garlavel
{
    /// <summary>
    /// Which boundary a date comparison must cross: day, month or year.
    /// </summary>
    public enum TipoDiferenca
    {
        /// <summary>
        /// <para>
        ///     Ex.: 05/08/2021 - No dia 01 não está no mesmo dia
         /// </para>
        /// </summary>
        Dif_Dia = 0,

        /// <summary>
        /// <para>
        ///     Ex: 05/08/2021 - No dia 01 já está no mês de agosto 
        /// </para>
        /// </summary>
        Dif_Mes = 1,

        /// <summary>
        /// <para>
        ///     Ex: 31/12/2021 - No dia 01 já está no ano de 2022
        /// </para>
        /// </summary>
        Dif_Ano = 2
    }

    /// <summary>
    /// Numeric values are fixed explicitly because callers may store or pass them as integers;
    /// renumbering would change saved meanings.
    /// </summary>
    public enum Formatos
    {

        /// <summary>
        /// Ex.: 8
        /// </summary>
        Data_dia=0,

        /// <summary>
        /// Ex.: Segunda-Feira
        /// </summary>
        Data_DiaSemana=1,
        
        /// <summary>
        /// Ex.: 27
        /// </summary>
        Data_Semana=2,

        /// <summary>
        /// Ex.: 22/08
        /// </summary>
        Data_MesDia = 3,
        
        /// <summary>
        /// Ex.: 22/08
        /// </summary>
        Data_MesDiaSB = 4,
        
        /// <summary>
        /// Ex.: 22
        /// </summary>
        Data_Mes=5,

        /// <summary>
        /// Ex.: 22/2006
        /// </summary>
        Data_MesAno=6,

        /// <summary>
        /// Ex.: Agosto de 2006
        /// </summary>
        Data_MesExtAno=7,

        /// <summary>
        /// Ex.: 2006
        /// </summary>
        Data_Ano=8,

        /// <summary>
        /// Ex.: 2006/01
        /// </summary>
        Data_AnoMes=9,

        /// <summary>
        /// Ex.: 2006/01
        /// </summary>
        Data_AnoMesSB=10,

        /// <summary>
        /// Ex.: 2006/4
        /// </summary>
        Data_AnoBimestre=11,

        /// <summary>
        /// Ex.: 2006/02
        /// </summary>
        Data_AnoTrimestre=12,

        /// <summary>
        /// Ex.: 2006/2S
        /// </summary>
        Data_AnoSemestre=13,

        /// <summary>
        /// Ex.: 2T
        /// </summary>
        Data_Trimestre=14,

        /// <summary>
        /// Ex.: 2T/2006
        /// </summary>
        Data_TrimestreAno=15,

        /// <summary>
        /// Ex.: 22/12/2007
        /// </summary>
        Data_CompletaBra=16,

        /// <summary>
        /// Ex.: 2007/12/22
        /// </summary>
        Data_CompletaInt=17,

        /// <summary>
        /// Ex.: 21:13
        /// </summary>
        Data_HoraBra=18,

        /// <summary>
        /// Ex.: 21:13:52
        /// </summary>
        Data_HoraInt=19,

        /// <summary>
        /// Ex.: 14:42
        /// </summary>
        Hora_Hora=20,

        /// <summary>
        /// Ex.: 14:42:18
        /// </summary>
        Hora_Completa=21,

        /// <summary>
        /// Ex.: 2.000,00
        /// </summary>
        Valor_Standard=22,

        /// <summary>
        /// Ex.: R$ 2.000,00
        /// </summary>
        Valor_Currency=23,

        /// <summary>
        /// Ex.: 2000.00
        /// </summary>
        Valor_Currency2casas=24
    }
}
