/*
 * Entry point that opens a DbSql on a fixed .mdb file path, fills one Tabela_Ocorrencias record
 * with today's date and test values, and saves it through that DbSql. No form is shown.
 */
using System;
using System.Windows.Forms;
using System.Management;

using XtremeCommandBars;
using XtremeSuiteControls;

using Garlavel.Controls;

namespace Garlavel
{
    internal static class Program
    {
        public static string VersaoAtual = null;
        public static string VersaoGarlavel = null;
        public static string AppName = "ExOcorrencias";

        public static bool versao11 = false;


        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            using (DbSql db = new DbSql (@"C:\ProjetoGarlavel\Projeto9\Garlavel\Garlavel.mdb"))
            {
                // The format {0:00} pads 1 to two digits, so Ocorrencia becomes "Teste de
                // ocorrência 01".
                Tabela_Ocorrencias oc = new Tabela_Ocorrencias
                {
                    Usuario = "Marcos",
                    Assunto = "Teste",
                    Contato = "Marcos",
                    Dia = DateTime.Today,
                    Ocorrencia = string.Format(@"Teste de ocorrência {0:00}", 1)
                };
                // The using block disposes db after this call, even if Gravar throws.
                oc.Gravar(db);
            }
        }
    }
}
