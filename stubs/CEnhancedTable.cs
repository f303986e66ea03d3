// Stand-in for the runtime layer's table control: a DataGrid over a DataTable, shown and
// indexed through its DefaultView, that loads and saves the program's logs. A small working
// replacement written from the callers in src/.
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls
{
	public class CEnhancedTable : DataGrid, IEnhancedControl
	{
		public string name;
		public DataTable dataTable = new DataTable();
		// The grid shows the columns that AddCol puts in this style, with their widths.
		private DataGridTableStyle style = new DataGridTableStyle();
		private b4p program;

		public CEnhancedTable(b4p program, string name)
		{
			this.program = program;
			this.name = name;
			dataTable.TableName = name;
			style.MappingName = name;
			TableStyles.Add(style);
			CaptionVisible = false;
			// The rows change only through the program's own forms.
			ReadOnly = true;
			DataSource = dataTable;
		}

		public Color propColor
		{
			get { return style.BackColor; }
			set { style.BackColor = value; }
		}

		public new Color HeaderBackColor
		{
			get { return style.HeaderBackColor; }
			set { style.HeaderBackColor = value; }
		}

		public new bool ColumnHeadersVisible
		{
			get { return style.ColumnHeadersVisible; }
			set { style.ColumnHeadersVisible = base.ColumnHeadersVisible = value; }
		}

		// Adds a column of that type and width; the program passes false for the last argument.
		public void AddCol(Type type, string columnName, int width, bool flag)
		{
			dataTable.Columns.Add(columnName, type);
			DataGridTextBoxColumn column = new DataGridTextBoxColumn();
			column.MappingName = columnName;
			column.HeaderText = columnName;
			column.Width = width;
			column.FormatInfo = b4p.cul;
			style.GridColumnStyles.Add(column);
		}

		// The value at that row of the view: as text formatted with cul (an empty cell is ""),
		// or the value itself.
		public object GetCell(string column, int row, bool asText)
		{
			object value = dataTable.DefaultView[row][column];
			if (!asText)
				return value;
			IFormattable formattable = value as IFormattable;
			return formattable != null ? formattable.ToString(null, b4p.cul) : value.ToString();
		}

		// Adds a row for each line of the file, its fields parsed into the columns' types with
		// cul; an empty field leaves the cell empty. The program's files have no header line and
		// the columns are those of AddCol, so it passes false for both flags.
		public void LoadCSV(string file, char separator, bool header, bool addColumns)
		{
			// Mono's grid, shown and bound to an empty table that then gets rows, no longer
			// follows its current cell and scrolls past the first row: the rows come in unbound.
			DataSource = null;
			using (StreamReader reader = new StreamReader(Path.Combine(program.b4pdir, file), Encoding.UTF8))
			{
				string line;
				while ((line = reader.ReadLine()) != null)
				{
					string[] fields = line.Split(separator);
					DataRow row = dataTable.NewRow();
					for (int i = 0; i < fields.Length && i < dataTable.Columns.Count; i++)
					{
						if (fields[i] != "")
							row[i] = Convert.ChangeType(fields[i], dataTable.Columns[i].DataType, b4p.cul);
					}
					dataTable.Rows.Add(row);
				}
			}
			DataSource = dataTable;
		}

		// Writes the rows of the view back the way LoadCSV reads them, with no header line.
		public void SaveCSV(string file, char separator, bool header)
		{
			using (StreamWriter writer = new StreamWriter(Path.Combine(program.b4pdir, file), false, Encoding.UTF8))
			{
				for (int row = 0; row < dataTable.DefaultView.Count; row++)
				{
					string[] fields = new string[dataTable.Columns.Count];
					for (int i = 0; i < fields.Length; i++)
						fields[i] = (string)GetCell(dataTable.Columns[i].ColumnName, row, true);
					writer.WriteLine(string.Join(separator.ToString(), fields));
				}
			}
		}

		// A table raises none of the events that the program has subs for.
		public void AddEvents()
		{
		}

		public void AddRunTimeEvent(string eventName, string subName)
		{
			CEnhancedObject.Join(program, this, eventName, subName);
		}
	}
}
