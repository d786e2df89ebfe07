// Tests of the add-ons through their own classes, on the SQLite-backed database; a small runner
// that prints "N passed, N failed". Screens run under Xvfb; message boxes are answered by a timer.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Garlavel;

/// <summary>
/// The container each screen is placed in for the tests: it carries only the parameter string and
/// the user id, which Tela and PermissoesGravaELe set before SetHost.
/// </summary>
public class Host : Panel
{
    public string Parametros { get; set; }
    public int IdUsuario { get; set; }
}

/// <summary>A record whose table name differs from its class name.</summary>
public class OcorrenciaLida : DbTabelaDef
{
    public int Codigo { get; set; }
    public string Assunto { get; set; }
    public override string GetNome() { return "Tabela_Ocorrencias"; }
}

public static class Tests
{
    /// <summary>
    /// The database file beside the test program; Main deletes it before every test, so no test
    /// sees rows another test wrote.
    /// </summary>
    static string Banco { get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Garlavel.db"); } }
    /// <summary>
    /// Text of each modal form the timer in Main closed; cleared before every test, so tests count
    /// the dialogs their own steps opened.
    /// </summary>
    static readonly List<string> Mensagens = new List<string>();

    /// <summary>
    /// Finds the method by name among public and non-public instance methods; an overloaded name
    /// makes GetMethod throw, and an unknown one gives null, so Invoke fails. Exceptions thrown
    /// inside come wrapped in a TargetInvocationException, which Main unwraps.
    /// </summary>
    static object Chamar(object alvo, string metodo, params object[] args)
    {
        return alvo.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(alvo, args);
    }
    /// <summary>
    /// Reads only non-public instance fields declared on the object's runtime type; a private field
    /// of a base class is not found by this lookup and the call then throws on null.
    /// </summary>
    static T Campo<T>(object alvo, string nome)
    {
        return (T)alvo.GetType().GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(alvo);
    }
    /// <summary>
    /// Throws instead of returning, so the first failed check ends the test and Main counts it as
    /// failed with this text.
    /// </summary>
    static void Verificar(bool condicao, string texto) { if (!condicao) throw new Exception(texto); }

    /// <summary>Places the screen in a host container and drives it as the host does.</summary>
    static T Tela<T>(string parametros) where T : Garlavel.Controls.ExCadastro, new()
    {
        var host = new Host { Parametros = parametros, IdUsuario = 1 };
        var tela = new T();
        host.Controls.Add(tela);
        tela.SetHost(host);
        tela.InitInterface();
        tela.Inicializar();
        tela.Executar(parametros);
        return tela;
    }

    /// <summary>
    /// Each helper opens its own DbSql and disposes it, so no connection is held between steps; the
    /// values fill the ? placeholders in order.
    /// </summary>
    static void Sql(string sql, params object[] valores) { using (var db = new DbSql()) db.ExecuteNonQuery(sql, valores); }
    static object Escalar(string sql, params object[] valores) { using (var db = new DbSql()) return db.ExecuteScalar(sql, valores); }

    /// <summary>
    /// Runs the program's own build in a separate process and waits for it; since the database file
    /// was deleted before this test, a row with Assunto "Teste" can only come from that run.
    /// </summary>
    static void ProgramMainGravaOcorrencia()
    {
        // Started as the README says: the program's own build, with its own Garlavel.exe.config.
        var programa = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("mono", "Garlavel.exe")
            { WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory, UseShellExecute = false });
        programa.WaitForExit();
        Verificar(programa.ExitCode == 0, "program failed");
        Verificar(Convert.ToInt32(Escalar("SELECT COUNT(*) FROM Tabela_Ocorrencias WHERE Assunto = ?", "Teste")) == 1, "row not saved");
    }

    /// <summary>
    /// Barcode P1 is accepted, added and saved; the same barcode under P2 must then be refused with
    /// exactly one dialog, an empty barcode refused too, and Excluir of P1 must leave Tabela_Codigo
    /// with no rows.
    /// </summary>
    static void CodigoBarrasAdicionaGravaEExclui()
    {
        var tela = Tela<ExCodigoBarras>("GRADE:False");
        tela.Carregar("P1");
        var texto = Campo<Control>(tela, "TextoCodigodebarras2");
        texto.Text = "7891234567895";
        // On refusal the failure text includes any dialog text the timer captured, to show why.
        Verificar((bool)Chamar(tela, "podeAdicionarRegistro"), "refused: " + string.Join(";", Mensagens));
        Chamar(tela, "adicionarRegistro");
        tela.Gravar("P1");
        Verificar(Convert.ToString(Escalar("SELECT Codigo FROM Tabela_Codigo WHERE Barras = ?", "7891234567895")) == "P1", "not saved");
        tela.Carregar("P2");
        texto.Text = "7891234567895";
        Verificar(!(bool)Chamar(tela, "podeAdicionarRegistro"), "repeated barcode accepted");
        // The single message is the dialog raised by the refused duplicate; the timer closed it
        // while the check ran.
        Verificar(Mensagens.Count == 1, "no message shown");
        texto.Text = "";
        Verificar(!(bool)Chamar(tela, "podeAdicionarRegistro"), "empty barcode accepted");
        tela.Excluir("P1");
        Verificar(Convert.ToInt32(Escalar("SELECT COUNT(*) FROM Tabela_Codigo")) == 0, "not deleted");
    }

    /// <summary>
    /// With one row stored for P1, the grid must show one row without the Data_Atualizado column,
    /// and a double click must open a dialog whose title begins with "Códigos de Barras".
    /// </summary>
    static void CodigoBarrasListaAbreDialogo()
    {
        Sql("INSERT INTO Tabela_Codigo (Barras, Codigo) VALUES ('7891234567895', 'P1')");
        var tela = Tela<ExCodigoBarras>("GRADE:False");
        tela.Carregar("P1");
        var grade = Campo<DataGridView>(tela, "gridCodigos");
        Verificar(grade.Rows.Count == 1 && !grade.Columns.Contains("Data_Atualizado"), "generated columns shown");
        Chamar(tela, "gridCodigos_DoubleClick", grade, EventArgs.Empty);
        Verificar(Mensagens.Count == 1 && Mensagens[0].StartsWith("Códigos de Barras"), "list dialog not opened");
    }

    /// <summary>
    /// EAN-13 weights the twelve body digits 1,3,1,3… from the left: for 400638133393 the sum is
    /// 4+0+0+18+3+24+1+9+3+9+9+9 = 89, and (10 − 89 mod 10) mod 10 = 1. A body shorter than twelve
    /// digits is expected to give "0".
    /// </summary>
    static void DigitoEAN13()
    {
        var tela = new ExCodigoBarras();
        Verificar(tela.CalculaDigitoEAN13("400638133393") == "1", "wrong check digit");
        Verificar(tela.CalculaDigitoEAN13("123") == "0", "short body not 0");
    }

    /// <summary>
    /// One occurrence for id 7 is saved, read back, then saved again with an empty list and the
    /// read item passed as removed, which must leave none for id 7 and log one removal for
    /// TABELA_OCORRENCIAS.
    /// </summary>
    static void OcorrenciasGravaCarregaExclui()
    {
        using (var db = new DbSql())
        {
            var dbo = new DbOcorrencias(db, "Fornecedor");
            dbo.Atualizar();
            var lista = new BindingList<Tabela_Ocorrencias> { new Tabela_Ocorrencias { Codigo_Contador = -1, Assunto = "A", Contato = "C", Dia = DateTime.Today, Ocorrencia = "texto", Funcionario = 1 } };
            dbo.GravarOcorrencias(lista, new List<Tabela_Ocorrencias>(), 7);
            List<Tabela_Ocorrencias> lidas = dbo.CarregarOcorrencias(7);
            Verificar(lidas.Count == 1 && lidas[0].Ocorrencia == "texto", "not loaded");
            dbo.GravarOcorrencias(new BindingList<Tabela_Ocorrencias>(), lidas, 7);
            Verificar(dbo.CarregarOcorrencias(7).Count == 0, "not removed");
            Verificar(Convert.ToInt32(db.ExecuteScalar("SELECT COUNT(*) FROM Tabela_Exclusoes WHERE Tabela = ?", "TABELA_OCORRENCIAS")) == 1, "removal not logged");
            // The indexer must find a field by name on a fresh instance, before any record has
            // been loaded.
            Verificar(new Tabela_Ocorrencias()["Assunto"] != null, "field not found before the fields were read");
            lista = new BindingList<Tabela_Ocorrencias> { new Tabela_Ocorrencias { Codigo_Contador = -1, Assunto = "B", Dia = DateTime.Today, Ocorrencia = "outro", Funcionario = 1 } };
            dbo.GravarOcorrencias(lista, new List<Tabela_Ocorrencias>(), 7);
            Verificar(DbTabelaDef.CarregarTodos<OcorrenciaLida>(db).Count == 1, "loaded from the class name, not the table name");
            // Relies on the save having filled Codigo of the saved item; a record holding only
            // that Codigo must be deleted, with Excluir returning null.
            Verificar(DbTabelaDef.Excluir(db, new Tabela_Ocorrencias { Codigo = lista[0].Codigo }) == null && dbo.CarregarOcorrencias(7).Count == 0, "record built in code not deleted");
        }
    }

    /// <summary>
    /// Contact and subject are filled but the occurrence text is left empty, which must be refused.
    /// </summary>
    static void OcorrenciaSemTextoRecusada()
    {
        var tela = Tela<ExOcorrencias>("RELACAO:Fornecedor");
        Campo<Control>(tela, "textoContato").Text = "C";
        Campo<Control>(tela, "comboAssunto").Text = "A";
        Verificar(!(bool)Chamar(tela, "podeAdicionarOcorrencia"), "accepted without text");
    }

    /// <summary>
    /// The table is rebuilt with Barras only five characters wide and without Quantidade; Atualizar
    /// must widen Barras, add Quantidade and keep the existing row.
    /// </summary>
    static void AtualizadorAlargaColuna()
    {
        Sql("DROP TABLE Tabela_Codigo");
        Sql("CREATE TABLE Tabela_Codigo (Barras TEXT(5) PRIMARY KEY, Codigo TEXT(40))");
        Sql("INSERT INTO Tabela_Codigo (Barras, Codigo) VALUES (?, ?)", "12345", "P1");
        using (var db = new DbSql()) new DbCodigoBarras(db).Atualizar();
        using (var db = new DbSql())
        {
            var tabela = db.GetSchema("Tabela_Codigo");
            Verificar(tabela.Columns["Barras"].MaxLength > 5, "not widened");
            Verificar(tabela.Columns.Contains("Quantidade"), "column not added");
        }
        Verificar(Convert.ToString(Escalar("SELECT TOP 1 Codigo FROM Tabela_Codigo")) == "P1", "row lost");
    }

    /// <summary>
    /// With nothing stored, the first read of permission 500 for user 1 must give the default true;
    /// the call with true, false is expected to store false, which the next read must return.
    /// </summary>
    static void PermissoesGravaELe()
    {
        var seg = new DbSeguranca(new DbConfig(new Host()));
        Verificar(seg.PermissoesV6(500, 1, false, true), "default not given");
        seg.PermissoesV6(500, 1, true, false);
        Verificar(!seg.PermissoesV6(500, 1, false, true), "stored value not read");
        // A master employee is added; the screen's two-argument check for code 2 must still return
        // false.
        Sql("INSERT INTO Tabela_Fun (Codigo, Nome, Mestre) VALUES (1, 'Ana', True)");
        var tela = new ExBase();
        tela.SetHost(new Host { IdUsuario = 1 });
        Verificar(!tela.PermissoesV6(500, 2), "a master's first read skipped the employee and code checks");
    }

    /// <summary>
    /// Two rows exist, so exactly one row back shows that TOP 1 limited the result.
    /// </summary>
    static void TopLimitaLinhas()
    {
        Sql("INSERT INTO Tabela_Cor (Codigo, Nome) VALUES ('01', 'Azul')");
        Sql("INSERT INTO Tabela_Cor (Codigo, Nome) VALUES ('02', 'Verde')");
        using (var db = new DbSql())
            Verificar(db.Fill("SELECT TOP 1 Nome FROM Tabela_Cor ORDER BY Codigo DESC").Rows.Count == 1, "TOP ignored");
    }

    /// <summary>
    /// First exports an unbound grid with three header lines; then the same grid, bound to a
    /// DataTable and given an extra unbound button column, must still export the bound value.
    /// </summary>
    static void ExportaHtml()
    {
        var grid = new DataGridView();
        grid.Columns.Add("c", "Coluna");
        grid.Rows.Add("valor-1");
        string arquivo = Path.Combine(Path.GetTempPath(), "garlavel-teste.html");
        Verificar(new GridExportarHtml(grid).Exportar("L1", "L2", "L3", arquivo), "export failed");
        string html = File.ReadAllText(arquivo);
        Verificar(html.Contains("valor-1") && html.Contains("Coluna") && html.Contains("L1"), "content missing");
        var tabela = new System.Data.DataTable();
        tabela.Columns.Add("c");
        tabela.Rows.Add("valor-2");
        // Placed on a form so the grid has a binding context; without one the bound columns are
        // not generated when DataSource is set.
        new Form().Controls.Add(grid);
        // Removes the unbound "c" column so only the DataTable's columns come from binding.
        grid.Columns.Clear();
        grid.DataSource = tabela;
        grid.Columns.Add(new DataGridViewButtonColumn { Name = "b", HeaderText = "Botão" });
        Verificar(new GridExportarHtml(grid).Exportar("L1", "L2", "L3", arquivo) && File.ReadAllText(arquivo).Contains("valor-2"), "grid with an unbound column not exported");
    }

    /// <summary>The list dialogs: stepping through a search, then a search with no match; the selection filter over a filter.</summary>
    static void PesquisaEFiltraSelecao(Form lista, string grade, string encontra, string filtra)
    {
        lista.Show();
        var texto = Campo<Control>(lista, "textoPesquisa");
        texto.Text = encontra;
        Chamar(lista, "botaoPesquisar_ClickEvent", null, EventArgs.Empty);
        Chamar(lista, "botaoProximo_ClickEvent", null, EventArgs.Empty);
        Chamar(lista, "botaoProximo_ClickEvent", null, EventArgs.Empty);
        texto.Text = "nada assim";
        Chamar(lista, "botaoPesquisar_ClickEvent", null, EventArgs.Empty);
        Chamar(lista, "botaoAnterior_ClickEvent", null, EventArgs.Empty);
        texto.Text = filtra;
        Chamar(lista, "botaoFiltrar_ClickEvent", null, EventArgs.Empty);
        var grid = Campo<DataGridView>(lista, grade);
        Verificar(grid.Rows.Count == 2, "filter not applied");
        grid.CurrentCell = grid.Rows[1].Cells[0];
        // Sends the command as the menu would, with the icon's number as the id.
        Chamar(lista, "menuInfo_Execute", null, new MenuInfoEventArgs((int)MenuIcons.SearchClear));
        Verificar(grid.Rows.Count == 1, "selected rows of the filter lost");
        lista.Close();
    }

    /// <summary>
    /// In each list exactly two of the three items match the filter text: two barcodes with colour
    /// "02" and two occurrences with subject "Entrega".
    /// </summary>
    static void ListasPesquisamEFiltram()
    {
        var config = new DbConfig(new Host());
        var codigos = new BindingList<Tabela_Codigo>();
        foreach (var barras in new[] { "7891234567895", "7891234567802", "7891234567819" })
            codigos.Add(new Tabela_Codigo { Barras = barras, Codigo = "P1", Cor = barras.EndsWith("5") ? "01" : "02" });
        PesquisaEFiltraSelecao(new FormCodigoBarras(config, null, codigos), "gridCodigos", "789", "02");
        var ocorrencias = new BindingList<Tabela_Ocorrencias>();
        foreach (var assunto in new[] { "Entrega", "Preço", "Entrega" })
            ocorrencias.Add(new Tabela_Ocorrencias { Assunto = assunto, Ocorrencia = "texto", Dia = DateTime.Today });
        PesquisaEFiltraSelecao(new FormOcorrencias(config, null, ocorrencias, "Fornecedor"), "gridOcorrencias", "texto", "Entrega");
    }

    /// <summary>
    /// Two queued prices: P1 at 12 and one for a product code not in Tabela_Pro. Applying must set
    /// P1 to 12 and stamp Data_Aplicacao on both queue rows. A later P2 entry is then cancelled,
    /// and with all situations listed again, applying must leave P2 at its old 20.
    /// </summary>
    static void FilaPrecosAplicaECancela()
    {
        Sql("INSERT INTO Tabela_Fun (Codigo, Nome) VALUES (1, 'Ana')");
        Sql("INSERT INTO Tabela_Pro (Codigo, Descricao, Preco_Venda) VALUES ('P1', 'Camisa', 10)");
        Sql("INSERT INTO Tabela_Pro (Codigo, Descricao, Preco_Venda) VALUES ('P2', 'Calça', 20)");
        Sql("INSERT INTO Tabela_Fila_Precos (Tipo, Codigo, Preco, Funcionario, Data_Cadastro) VALUES ('1010100', 'P1', 12, 1, ?)", DateTime.Now);
        Sql("INSERT INTO Tabela_Fila_Precos (Tipo, Codigo, Preco, Funcionario, Data_Cadastro) VALUES ('1010100', 'P9', 30, 1, ?)", DateTime.Now); // product removed
        var tela = Tela<ExFilaPrecos>("");
        Chamar(tela, "Consulta");
        // TableConsulta stays null when the query did not run; the dialog texts then tell why.
        Verificar(Campo<System.Data.DataTable>(tela, "TableConsulta") != null, "no result: " + string.Join(";", Mensagens));
        Chamar(tela, "aplicarAlteracoes");
        Verificar(Convert.ToDecimal(Escalar("SELECT Preco_Venda FROM Tabela_Pro WHERE Codigo = 'P1'")) == 12, "price not applied");
        Verificar(Convert.ToInt32(Escalar("SELECT COUNT(*) FROM Tabela_Fila_Precos WHERE Data_Aplicacao IS NULL")) == 0, "queue rows not stamped");
        Sql("INSERT INTO Tabela_Fila_Precos (Tipo, Codigo, Preco, Funcionario, Data_Cadastro) VALUES ('1010100', 'P2', 25, 1, ?)", DateTime.Now);
        Chamar(tela, "Consulta");
        var linhas = new List<System.Data.DataRow>(Campo<System.Data.DataTable>(tela, "TableConsulta").Select("Codigo = 'P2'"));
        // Passes only the P2 rows, as a selection would.
        Chamar(tela, "aplicarCancelamentos", linhas);
        Verificar(!(Escalar("SELECT Data_Exclusao FROM Tabela_Fila_Precos WHERE Codigo = 'P2'") is DBNull), "not cancelled");
        Campo<ComboBox>(tela, "comboSituacao").SelectedIndex = 3; // (Todos): the cancelled row is listed again
        Chamar(tela, "Consulta");
        Verificar(tela.Menu.GetVisible((int)MenuIcons.Print) && tela.Menu.GetVisible((int)MenuIcons.Export), "print and export not on the bar");
        Chamar(tela, "aplicarAlteracoes");
        Verificar(Convert.ToDecimal(Escalar("SELECT Preco_Venda FROM Tabela_Pro WHERE Codigo = 'P2'")) == 20, "cancelled price applied");
    }

    /// <summary>
    /// Three products at 10, each with a queued price of 12. With row 2 current and row 1 also
    /// selected, filtering must keep two rows, and applying must change exactly those two products.
    /// </summary>
    static void FilaPrecosFiltraSelecaoEAplica()
    {
        foreach (var codigo in new[] { "P1", "P2", "P3" })
        {
            Sql("INSERT INTO Tabela_Pro (Codigo, Descricao, Preco_Venda) VALUES (?, 'Camisa', 10)", codigo);
            Sql("INSERT INTO Tabela_Fila_Precos (Tipo, Codigo, Preco, Funcionario, Data_Cadastro) VALUES ('1010100', ?, 12, 1, ?)", codigo, DateTime.Now);
        }
        var tela = Tela<ExFilaPrecos>("");
        var janela = new Form(); // shown, so the grid moves its current cell as the applied rows leave it
        janela.Controls.Add(tela.HostContainer);
        janela.Show();
        Chamar(tela, "Consulta");
        var grade = Campo<DataGridView>(tela, "gridResultado");
        grade.CurrentCell = grade.Rows[2].Cells[2];
        grade.Rows[1].Selected = true;
        Chamar(tela, "filtrarSelecao");
        Verificar(grade.Rows.Count == 2, "selection not filtered");
        Chamar(tela, "aplicarAlteracoes");
        Verificar(Convert.ToInt32(Escalar("SELECT COUNT(*) FROM Tabela_Pro WHERE Preco_Venda = 12")) == 2, "filtered rows not applied");
    }

    /// <summary>
    /// Of the two tasks, the one dated a year back must fall outside the default period. The
    /// remaining row must carry the executor's name and the names for status 2 and priority 4. A
    /// task with no executor, added a minute later, is expected first in the result and must still
    /// open.
    /// </summary>
    static void ConsultaTarefasFiltraEAbre()
    {
        Sql("INSERT INTO tabela_config (Unidade) VALUES (1)");
        Sql("INSERT INTO Tabela_Fun (Codigo, Nome, Mestre) VALUES (1, 'Ana', True)");
        Sql("INSERT INTO Tabela_Tarefas (Dia_lancamento, Quem_Criou, Quem_Executa, Assunto, Status, Prioridade) VALUES (?, 1, 1, 'Pagar', 2, 4)", DateTime.Now);
        Sql("INSERT INTO Tabela_Tarefas (Dia_lancamento, Quem_Criou, Quem_Executa, Assunto, Status, Prioridade) VALUES (?, 1, 1, 'Antiga', 2, 4)", DateTime.Now.AddYears(-1));
        var tela = Tela<ExConsultaTarefas>("");
        Chamar(tela, "Consulta");
        var tabela = Campo<System.Data.DataTable>(tela, "TableConsulta");
        Verificar(tabela != null && tabela.Rows.Count == 1, "period not applied: " + string.Join(";", Mensagens));
        var linha = tabela.Rows[0];
        Verificar((string)linha["Assunto"] == "Pagar" && (string)linha["Quem_Executa_Nome"] == "Ana", "wrong row");
        Verificar((string)linha["Status"] == "Em andamento" && (string)linha["Prioridade"] == "Alta", "lookup names wrong");
        var grade = Campo<DataGridView>(tela, "gridResultado");
        grade.CurrentCell = grade.Rows[0].Cells[1];
        Chamar(tela, "gridResultado_CellDoubleClick", grade, new DataGridViewCellEventArgs(1, 0));
        Verificar(Mensagens.Count == 1 && Mensagens[0].Contains("Pagar"), "task not opened: " + string.Join(";", Mensagens));
        Sql("INSERT INTO Tabela_Tarefas (Dia_lancamento, Quem_Criou, Assunto, Status, Prioridade) VALUES (?, 1, 'Sem executor', 2, 4)", DateTime.Now.AddMinutes(1));
        Chamar(tela, "Consulta");
        grade.CurrentCell = grade.Rows[0].Cells[1];
        Chamar(tela, "gridResultado_CellDoubleClick", grade, new DataGridViewCellEventArgs(1, 0));
        Verificar(Mensagens.Count == 2 && Mensagens[1].Contains("Sem executor"), "task without executor not opened");
    }

    /// <summary>
    /// A start date after the end date, then an empty start date, must each raise a dialog and
    /// leave TableConsulta null.
    /// </summary>
    static void ConsultaTarefasRecusaDatas()
    {
        var tela = Tela<ExConsultaTarefas>("");
        var inicial = Campo<Garlavel.Controls.DataEdit>(tela, "dataInicial");
        var final = Campo<Garlavel.Controls.DataEdit>(tela, "dataFinal");
        inicial.Value = DateTime.Today.AddDays(1);
        final.Value = DateTime.Today;
        Chamar(tela, "botaoOk_ClickEvent", null, EventArgs.Empty);
        inicial.Text = "";
        Chamar(tela, "botaoOk_ClickEvent", null, EventArgs.Empty);
        Verificar(Mensagens.Count == 2 && Campo<System.Data.DataTable>(tela, "TableConsulta") == null, "bad period queried");
    }

    [STAThread]
    public static int Main()
    {
        // A Windows Forms timer ticks only while a message loop runs; Main starts none, so it
        // ticks inside the modal loops of dialogs, closes them and records their text, letting
        // tests that raise dialogs go on.
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            // Copied first, so closing a form cannot change the collection while it is enumerated.
            foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
                if (f.Modal) { Mensagens.Add(TextoDe(f)); f.Close(); }
        };
        timer.Start();
        var testes = new Action[] { ProgramMainGravaOcorrencia, CodigoBarrasAdicionaGravaEExclui, CodigoBarrasListaAbreDialogo, DigitoEAN13, OcorrenciasGravaCarregaExclui,
            OcorrenciaSemTextoRecusada, AtualizadorAlargaColuna, PermissoesGravaELe, TopLimitaLinhas, ExportaHtml, ListasPesquisamEFiltram, FilaPrecosAplicaECancela, FilaPrecosFiltraSelecaoEAplica,
            ConsultaTarefasFiltraEAbre, ConsultaTarefasRecusaDatas };
        int ok = 0, falhas = 0;
        foreach (var teste in testes)
        {
            // File.Delete does nothing when the file does not exist, so the first test needs no
            // check.
            File.Delete(Banco);
            Mensagens.Clear();
            try { teste(); ok++; Console.WriteLine("ok   " + teste.Method.Name); }
            catch (Exception e) { falhas++; Console.WriteLine("FAIL " + teste.Method.Name + ": " + (e.InnerException ?? e)); }
        }
        Console.WriteLine("{0} passed, {1} failed", ok, falhas);
        // A nonzero exit code when any test failed, for scripts that run the tests.
        return falhas == 0 ? 0 : 1;
    }

    /// <summary>
    /// FormCollection is not generic; this yields its forms so they can fill a List&lt;Form&gt;.
    /// </summary>
    static IEnumerable<Form> Cast(this FormCollection forms) { foreach (Form f in forms) yield return f; }
    /// <summary>
    /// The control's text followed by its children's texts, depth first, joined by spaces, so a
    /// dialog's title and the message inside it can both be matched.
    /// </summary>
    static string TextoDe(Control c) { string t = c.Text; foreach (Control filho in c.Controls) t += " " + TextoDe(filho); return t; }
}
