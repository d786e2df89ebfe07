// Stand-in for the host program that loads the add-on screens; it is not rebuilt here. It opens a
// window, creates the screen named on the command line and drives it as the host does:
//   mono Host.exe <Screen> [parameter ...] [permission id | code]
// A code is loaded with the screen's Carregar; the window's Gravar button saves it with Gravar.
using System;
using System.Windows.Forms;

namespace Host
{
    /// <summary>Receives the screens' events (ExBase.OnEvento) and prints them.</summary>
    public class ClassEvent
    {
        public void DotNetRaiseEvent(string parametro) { Console.WriteLine("Evento: " + parametro); }
    }

    /// <summary>The container the screen is placed in, with the properties the screens read by name.</summary>
    public class HostContainer : Panel
    {
        public string Parametros { get; set; }
        public object ObjectClassEvent { get; set; }
        public int IdUsuario { get; set; }
        public string DbArquivo { get; set; }
        public string Caption { get; set; }
        public bool Alterado { get; set; }
        public string LicNome { get; set; }
        public string LicVersao { get; set; }
    }

    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            if (args.Length == 0)
            {
                Console.WriteLine("usage: Host.exe ExCodigoBarras|ExOcorrencias|ExConsultaTarefas|ExFilaPrecos [parameter ...] [permission id | code]");
                return;
            }
            var host = new HostContainer { Dock = DockStyle.Fill, ObjectClassEvent = new ClassEvent(), IdUsuario = 1,
                DbArquivo = System.Configuration.ConfigurationManager.AppSettings["DbArquivo"], LicNome = "Host", LicVersao = "1.00.000" };
            var form = new Form { Text = args[0], ClientSize = new System.Drawing.Size(900, 600) };
            form.Controls.Add(host);

            var screen = (Garlavel.ExBase)Activator.CreateInstance(typeof(Garlavel.ExBase).Assembly.GetType("Garlavel." + args[0], true));
            var consulta = screen as Garlavel.ExConsulta;
            string codigo = args.Length > 2 ? args[args.Length - 1] : null;
            if (consulta != null && codigo != null) consulta.ID = int.Parse(codigo);
            screen.Dock = DockStyle.Fill;
            host.Controls.Add(screen);
            screen.SetHost(host);
            screen.InitInterface();
            screen.Inicializar();
            var cadastro = screen as Garlavel.Controls.ExCadastro;
            var carregar = screen.GetType().GetMethod("Carregar", new[] { typeof(string) });
            bool carrega = consulta == null && carregar != null && codigo != null;
            // Once the window is shown, as with the host's open screen, each parameter reaches Executar.
            form.Shown += (s, e) =>
            {
                for (int i = 1; cadastro != null && i < Math.Max(2, args.Length - 1); i++) cadastro.Executar(i < args.Length ? args[i] : "");
                if (carrega) carregar.Invoke(screen, new object[] { codigo });
            };
            if (carrega)
            {
                var gravar = new Button { Text = "Gravar", Dock = DockStyle.Bottom };
                gravar.Click += (s, e) => screen.GetType().GetMethod("Gravar", new[] { typeof(string) }).Invoke(screen, new object[] { codigo });
                form.Controls.Add(gravar);
            }
            if (!string.IsNullOrEmpty(host.Caption)) form.Text = host.Caption;
            Application.Run(form);
        }
    }
}
