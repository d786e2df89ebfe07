/*
 * Offers preset date ranges from a drop-down menu under a button. Each menu entry keeps two
 * functions that are called only when the entry is clicked, so "today" is read at that moment, not
 * when the control was built. SetPeriodo writes the start and end DataEdit controls, skipping
 * either one that is not set, and then raises DateChanged.
 */
using System;
using System.Windows.Forms;

namespace Garlavel.Controls {
  /// <summary>
  /// A button that offers the usual periods; picking one fills the two date controls and raises
  /// DateChanged.
  /// </summary>
  public class FiltroPeriodo : UserControl {
    private readonly Button fBotao = new Button();
    private readonly ContextMenuStrip fMenu = new ContextMenuStrip();

    public DataEdit DataInicialControl { get; set; }
    public DataEdit DataFinalControl { get; set; }

    public event EventHandler DateChanged;

    public FiltroPeriodo() {
      fBotao.Text = "...";
      fBotao.Dock = DockStyle.Fill;
      // The menu opens just below the button, aligned with its left edge.
      fBotao.Click += (s, e) => fMenu.Show(fBotao, 0, fBotao.Height);
      Controls.Add(fBotao);
      Adicionar("Hoje", () => DateTime.Today, () => DateTime.Today);
      Adicionar("Ontem", () => DateTime.Today.AddDays(-1), () => DateTime.Today.AddDays(-1));
      Adicionar("Últimos 7 dias", () => DateTime.Today.AddDays(-6), () => DateTime.Today);
      Adicionar("Este mês", () => InicioMes(0), () => DateTime.Today);
      // This is the first day of last month up to the day before this month's first day, so the
      // end date is always the last day of the previous month.
      Adicionar("Mês anterior", () => InicioMes(-1), () => InicioMes(0).AddDays(-1));
      Adicionar("Este ano", () => new DateTime(DateTime.Today.Year, 1, 1), () => DateTime.Today);
    }

    /// <summary>
    /// Adds meses months to the first day of the current month: 0 gives this month's first day, -1
    /// the previous month's.
    /// </summary>
    private static DateTime InicioMes(int meses) {
      return new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(meses);
    }

    private void Adicionar(string nome, Func<DateTime> inicio, Func<DateTime> fim) {
      // The delegates are captured rather than their results.
      fMenu.Items.Add(nome, null, (s, e) => SetPeriodo(inicio(), fim()));
    }

    public void SetPeriodo(DateTime inicio, DateTime fim) {
      if (DataInicialControl != null) DataInicialControl.Value = inicio;
      if (DataFinalControl != null) DataFinalControl.Value = fim;
      // DateChanged is raised even when neither date control is set.
      if (DateChanged != null) DateChanged(this, EventArgs.Empty);
    }

    /// <summary>Empty dates start as this month up to today.</summary>
    public void Inicializar() {
      if (DataInicialControl != null && DataInicialControl.EditValue == null) DataInicialControl.Value = InicioMes(0);
      if (DataFinalControl != null && DataFinalControl.EditValue == null) DataFinalControl.Value = DateTime.Today;
    }
  }
}
