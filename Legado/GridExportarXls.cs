// The Excel export kept in GridExportarXls.cs at the project's root is the one the program uses;
// this earlier copy stays apart in its own namespace.
namespace Garlavel.Legado
{
	public class GridExportarXls
	{
		/// <summary>
		/// The grid whose visible columns and row count shape the Excel formatting; the same grid
		/// is handed to the HTML export.
		/// </summary>
		private System.Windows.Forms.DataGridView fGrid;

		public GridExportarXls(System.Windows.Forms.DataGridView grid)
		{
			this.fGrid = grid;
		}

		/// <summary>
		/// Returns true only when every Excel step succeeds and the workbook is saved to arquivo;
		/// any exception inside the try yields false, and the temporary HTML file is deleted in
		/// both cases.
		/// </summary>
		public bool Exportar(string linha1, string linha2, string linha3, string arquivo)
		{
			bool val = false;
			// The grid is first written as HTML to a temporary file. Excel then opens that file
			// and reformats it; the file is deleted at the end.
			var arqTemp = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.IO.Path.GetRandomFileName() + ".html");
			new GridExportarHtml(this.fGrid).Exportar(linha1, linha2, linha3, arqTemp);
			object excelApp = null;
			object oWorkBooks = null;
			object oWorkbook = null;
			try {
				// Excel is bound late through its ProgID, so no interop reference is needed; if
				// Excel is not registered, type is null, CreateInstance throws, and the catch
				// returns false.
				var type = System.Type.GetTypeFromProgID("Excel.Application");
				excelApp = System.Activator.CreateInstance(type);
				// With alerts off, Excel raises no dialogs that would block this hidden instance,
				// such as when SaveAs overwrites an existing file.
				type.InvokeMember("DisplayAlerts", System.Reflection.BindingFlags.SetProperty, null, excelApp, new object[] {
					false
				});
				oWorkBooks = type.InvokeMember("Workbooks", System.Reflection.BindingFlags.GetProperty, null, excelApp, null);
				oWorkBooks.GetType().InvokeMember("Open", System.Reflection.BindingFlags.InvokeMethod, null, oWorkBooks, new object[] {
					arqTemp
				});
				// The workbook just opened from the HTML file is the active one, and all later
				// formatting applies to it.
				oWorkbook = type.InvokeMember("ActiveWorkbook", System.Reflection.BindingFlags.GetProperty, null, excelApp, null);
				var dCols = new System.Collections.Generic.List<System.Windows.Forms.DataGridViewColumn>();
				// A column's position in this list, not its grid index, picks its sheet column
				// letter, so hidden columns shift later columns left.
				for (int i = 0; i <= this.fGrid.ColumnCount - 1; i++) {
					if (this.fGrid.Columns[i].Visible)
						dCols.Add(this.fGrid.Columns[i]);
				}

				object oRange = null;
				string rangeStr = null;
				for (int i = 0; i <= dCols.Count - 1; i++) {
					System.Windows.Forms.DataGridViewColumn dCol = dCols[i];
					rangeStr = this.GetRange(i);
					// A single letter becomes a whole-column range, for example "C:C".
					rangeStr = rangeStr + ":" + rangeStr;

					// The double negations reduce to: the format contains "#0.", or it contains
					// neither "/" nor "%". "#0.00" gets the numeric format and width 12. An empty
					// format becomes text ("@"). A format such as "dd/MM/yyyy" or one with "%" is
					// left as Excel parsed it.
					if ((!(dCol.DefaultCellStyle.Format.Contains("#0.").Equals(false))) || (!(!dCol.DefaultCellStyle.Format.Contains("/") && !dCol.DefaultCellStyle.Format.Contains("%")).Equals(false))) {
						oRange = excelApp.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, excelApp, new object[] {
							rangeStr
						});
						if ((!(dCol.DefaultCellStyle.Format.Contains("#0.").Equals(false)))) {
							string formato = "#,##0.00_);(#,##0.00)";
							oRange.GetType().InvokeMember("NumberFormat", System.Reflection.BindingFlags.SetProperty, null, oRange, new object[] {
								formato
							});
							oRange.GetType().InvokeMember("ColumnWidth", System.Reflection.BindingFlags.SetProperty, null, oRange, new object[] {
								12
							});
						} else {
							oRange.GetType().InvokeMember("NumberFormat", System.Reflection.BindingFlags.SetProperty, null, oRange, new object[] {
								"@"
							});
						}
					}
				}

				// Borders start at row 4. For example, 3 visible columns and 10 grid rows give
				// "A4:C14".
				rangeStr = "A4:" + this.GetRange(dCols.Count - 1) + (this.fGrid.Rows.Count + 4);
				oRange = excelApp.GetType().InvokeMember("Range", System.Reflection.BindingFlags.GetProperty, null, excelApp, new object[] {
					rangeStr
				});
				object xlBorders = oRange.GetType().InvokeMember("Borders", System.Reflection.BindingFlags.GetProperty, null, oRange, null);
				xlBorders.GetType().InvokeMember("LineStyle", System.Reflection.BindingFlags.SetProperty, null, xlBorders, new object[] {
					0
				});
				xlBorders.GetType().InvokeMember("Value", System.Reflection.BindingFlags.SetProperty, null, xlBorders, new object[] {
					true
				});
				object oSheet = oWorkbook.GetType().InvokeMember("ActiveSheet", System.Reflection.BindingFlags.GetProperty, null, oWorkbook, null);
				// Excel can reject the parent's Text as a sheet name, which throws. The code then
				// tries "Relatório", and if that also fails, the default name stays.
				try {
					oSheet.GetType().InvokeMember("Name", System.Reflection.BindingFlags.SetProperty, null, oSheet, new object[] {
						this.fGrid.Parent.Text
					});
				} catch (System.Exception) {
					try {
						oSheet.GetType().InvokeMember("Name", System.Reflection.BindingFlags.SetProperty, null, oSheet, new object[] {
							"Relatório"
						});
					} catch (System.Exception) {
					}
				}

				oWorkbook.GetType().InvokeMember("SaveAs", System.Reflection.BindingFlags.InvokeMethod, null, oWorkbook, new object[] {
					arquivo,
					-4143
				});
				oWorkbook.GetType().InvokeMember("Close", System.Reflection.BindingFlags.InvokeMethod, null, oWorkbook, null);
				type.InvokeMember("Quit", System.Reflection.BindingFlags.InvokeMethod, null, excelApp, null);
				excelApp = null;
				val = true;
			} catch (System.Exception) {
				// The workbook is closed unsaved and Excel quit, so no hidden Excel stays running.
				try {
					if (oWorkbook != null)
						oWorkbook.GetType().InvokeMember("Close", System.Reflection.BindingFlags.InvokeMethod, null, oWorkbook, new object[] {
							false
						});
					if (excelApp != null)
						excelApp.GetType().InvokeMember("Quit", System.Reflection.BindingFlags.InvokeMethod, null, excelApp, null);
				} catch (System.Exception) {
				}
				excelApp = null;
				val = false;
			}
			// This runs after both the success and the failure path, so the temporary HTML file is
			// removed whether or not the save worked.
			ArquivoUtil.Deletar(arqTemp);

			return val;
		}

		/// <summary>
		/// Turns a zero-based column index into Excel letters. 0 gives "A" and 25 gives "Z". For
		/// 27, mod 1 and erange 1 give "A" then "B", so "AB". Indexes 0 through 701 yield one or
		/// two letters.
		/// </summary>
		private string GetRange(int column)
		{
			int mod = column % 26;
			int erange = (column - mod) / 26;
			string _range = string.Empty;

			if (erange > 0) {
				_range += System.Convert.ToChar(erange - 1 + 65).ToString();
			}

			_range += System.Convert.ToChar(mod + 65).ToString();
			return _range;
		}
	}
}
