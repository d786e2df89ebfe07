/*
 * Dialogs open centred on their parent and close on Escape, which the form receives first because
 * KeyPreview is set.
 */
using System.Windows.Forms;

namespace Garlavel.Controls {
  /// <summary>Base of the add-ons' dialogs.</summary>
  public class FormBase : Form {
    public FormBase() {
      StartPosition = FormStartPosition.CenterParent;
      KeyPreview = true;
    }

    protected override void OnKeyDown(KeyEventArgs e) {
      base.OnKeyDown(e);
      if (e.KeyCode == Keys.Escape) Close();
    }
  }
}
