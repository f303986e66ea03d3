/*
 * Seeds data files through Harness, runs the program once, and inside the callback copies the
 * table's station column, the combo box's items and text, and a label's text into locals, which
 * are asserted after Run returns.
 */
using System.Linq;
using Dbasic;
using Dbasic.EnhancedControls;
using Xunit;

namespace Tests
{
	public class StartTests
	{
		[Fact]
		public void StartShowsTheSelectedVehiclesLogTheFleetAndTheAverage()
		{
			Harness.Write("Auto.csv", "Octavia.csv", "Fabia.csv");
			// Set.ini names Fabia.csv, and the test expects it as the combo box's selected text
			// even though Auto.csv lists Octavia.csv first.
			Harness.Write("Set.ini", "Fabia.csv");
			// Octavia.csv gets no rows, so the three stations asserted below can only come from
			// Fabia.csv, the selected vehicle.
			Harness.Write("Octavia.csv");
			Harness.Write("Fabia.csv",
				"12/01/2026;Shell;100;1000;40;1450;36.3;0;0",
				"12/05/2026;OMV;200;1500;35;1300;37.1;7;500",
				"12/10/2026;Jet;300;2000;42;1500;35.7;8.4;500");
			string[] stations = null, vehicles = null;
			string selected = null, average = null;
			Harness.Run(program =>
			{
				CEnhancedTable table = Harness.Get<CEnhancedTable>(program, "__main_table1");
				stations = Enumerable.Range(0, table.dataTable.DefaultView.Count).Select(i => (string)table.GetCell("Stanice", i, true)).ToArray();
				CEnhancedCombo combo = Harness.Get<CEnhancedCombo>(program, "__main_combobox1");
				vehicles = combo.Items.Cast<string>().ToArray();
				selected = combo.Text;
				average = Harness.Text(program, "__main_label2");
			});
			Assert.Equal(new[] { "Shell", "OMV", "Jet" }, stations);
			Assert.Equal(new[] { "Octavia.csv", "Fabia.csv" }, vehicles);
			Assert.Equal("Fabia.csv", selected);
			// (0 + 7 + 8.4) / (3 - 1)
			Assert.Equal("7.7", average);
		}
	}
}
