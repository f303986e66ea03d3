/*
 * Checks deleting, editing and printing the records of a three-line log, selecting a row of the
 * main table the way a user does.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;
using Xunit;

namespace Tests
{
	public class RecordTests
	{
		static readonly string[] Log =
		{
			"12/01/2026;Shell;100;1000;40;1450;36.3;0;0",
			"12/05/2026;OMV;200;1500;35;1300;37.1;7;500",
			"12/10/2026;Jet;300;2000;42;1500;35.7;8.4;500",
		};

		// The user selects a row of the main screen's table.
		static void Select(b4p program, int row)
		{
			Harness.Get<CEnhancedTable>(program, "__main_table1").CurrentCell = new DataGridCell(row, 0);
		}

		[Fact]
		public void DeletingTheSelectedRecordSavesTheLogWithoutIt()
		{
			Harness.OneVehicle(Log);
			int rows = 0;
			string average = null;
			Harness.Run(program =>
			{
				Select(program, 1);
				Harness.Click(program, "__main_menu15");
				rows = Harness.Get<CEnhancedTable>(program, "__main_table1").dataTable.DefaultView.Count;
				average = Harness.Text(program, "__main_label2");
			});
			Assert.Equal(new[] { Log[0], Log[2] }, Harness.Lines("Octavia.csv"));
			Assert.Equal(2, rows);
			// 8.4 matches the mean of the non-zero eighth fields left: with the deleted record's 7
			// gone, only 8.4 remains beside the 0.
			Assert.Equal("8.4", average);
		}

		[Fact]
		public void EditingFillsTheEntryFormFromTheSelectedRecord()
		{
			Harness.OneVehicle(Log);
			string[] fields = null;
			DateTime date = DateTime.MinValue;
			Harness.Run(program =>
			{
				// Row 2 is the third record, the Jet line, whose fields the expected texts repeat.
				Select(program, 2);
				Harness.Click(program, "__main_menu14");
				fields = new[] { "__main_combobox2", "__main_button45", "__main_button46", "__main_button47", "__main_button48", "__main_label17", "__main_label18", "__main_label19" }
					.Select(name => Harness.Text(program, name)).ToArray();
				date = Harness.Get<CEnhancedDateTime>(program, "__main_calendar1").Value;
			});
			Assert.Equal(new[] { "Jet", "300", "2000", "42", "1500", "35.7", "8.4", "500" }, fields);
			// The log's dates are read month first, so 12/10/2026 is 10 December.
			Assert.Equal(new DateTime(2026, 12, 10), date);
		}

		[Fact]
		public void PrintingAfterAddingAVehicleWritesEveryRecord()
		{
			// Adding a vehicle leaves r at the fleet's last index (1 here). The selected log is
			// not in the fleet list, so printing raises no selection event that loads it again.
			Harness.OneVehicle(Log);
			// Replaces the fleet list that OneVehicle wrote, leaving Fabia.csv as its only entry.
			Harness.Write("Auto.csv", "Fabia.csv");
			Harness.Run(program =>
			{
				Harness.Click(program, "__main_menu3");
				Harness.Get<TextBox>(program, "__main_textbox5").Text = "Superb";
				Harness.Click(program, "__main_button57");
				Harness.Click(program, "__main_menu16");
			});
			string[] page = Harness.Lines("print.htm");
			// Each record's row starts with its date cell; Substring(4, 10) takes the ten
			// characters after "<td>".
			Assert.Equal(new[] { "12/01/2026", "12/05/2026", "12/10/2026" }, page.Where(line => line.StartsWith("<td>12/")).Select(line => line.Substring(4, 10)));
			// 7.7 is the mean of 7 and 8.4, the non-zero eighth fields of the log.
			Assert.Contains("<td> <b>CELKEM:</b> </td> <td> </td> <td> </td> <td> </td> <td> </td> <td> </td> <td> </td> <td><b> 7.7</b>&nbsp; &nbsp; </td> <td></td>", page);
		}
	}
}
