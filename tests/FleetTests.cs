/*
 * Checks how the program switches between vehicles and adds new ones, on a fleet of two logs that
 * every test writes first; the fleet list, the selected vehicle and each log are files read back
 * after the program ends.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;
using Xunit;

namespace Tests
{
	public class FleetTests
	{
		static void TwoVehicles()
		{
			// Auto.csv lists the fleet and Set.ini names the vehicle selected at start, here
			// Octavia.
			Harness.Write("Auto.csv", "Octavia.csv", "Fabia.csv");
			Harness.Write("Set.ini", "Octavia.csv");
			Harness.Write("Octavia.csv", "12/01/2026;Shell;100;1000;40;1450;36.3;0;0");
			Harness.Write("Fabia.csv",
				"12/02/2026;Agip;10;1000;30;1000;33.3;0;0",
				"12/09/2026;Agip;20;1400;28;950;33.9;7;400",
				"12/12/2026;Jet;30;1800;36;1200;33.3;9;400");
		}

		[Fact]
		public void ChoosingAnotherVehicleShowsItsLogAndKeepsItForTheNextStart()
		{
			TwoVehicles();
			int rows = 0;
			string average = null;
			Harness.Run(program =>
			{
				// Setting SelectedIndex raises SelectedIndexChanged, the event that Join wires to
				// the combo's selectionchanged sub.
				Harness.Get<CEnhancedCombo>(program, "__main_combobox1").SelectedIndex = 1;
				rows = Harness.Get<CEnhancedTable>(program, "__main_table1").dataTable.DefaultView.Count;
				average = Harness.Text(program, "__main_label2");
			});
			Assert.Equal("Fabia.csv", Harness.Lines("Set.ini")[0]);
			Assert.Equal(3, rows);
			// 8.0 matches the mean of 7 and 9, the non-zero values in the eighth field of Fabia's
			// log.
			Assert.Equal("8.0", average);
		}

		[Fact]
		public void AddingAVehicleCreatesItsEmptyLogAndPutsItInTheFleet()
		{
			TwoVehicles();
			// The data files are shared between runs, so a log left by an earlier run is removed
			// to make the program create it.
			File.Delete(Path.Combine(Harness.Dir, "Superb.csv"));
			bool form3Shown = false;
			string[] listed = null, vehicles = null;
			string name = null;
			Harness.Run(program =>
			{
				Harness.Click(program, "__main_menu3");
				form3Shown = Harness.Get<Form>(program, "__main_form3").Visible;
				CEnhancedTable fleet = Harness.Get<CEnhancedTable>(program, "__main_table2");
				listed = Enumerable.Range(0, fleet.dataTable.DefaultView.Count).Select(i => (string)fleet.GetCell("Flotila", i, true)).ToArray();
				Harness.Get<TextBox>(program, "__main_textbox5").Text = "Superb";
				Harness.Click(program, "__main_button57");
				name = Harness.Text(program, "__main_textbox5");
				vehicles = Harness.Get<CEnhancedCombo>(program, "__main_combobox1").Items.Cast<string>().ToArray();
				Harness.Click(program, "__main_menu9");
			});
			Assert.True(form3Shown);
			Assert.Equal(new[] { "Octavia.csv", "Fabia.csv" }, listed);
			Assert.True(new FileInfo(Path.Combine(Harness.Dir, "Superb.csv")).Length < 5);
			Assert.Equal(new[] { "Octavia.csv", "Fabia.csv", "Superb.csv" }, Harness.Lines("Auto.csv"));
			Assert.Equal(new[] { "Octavia.csv", "Fabia.csv", "Superb.csv" }, vehicles);
			Assert.Equal("", name);
		}

		[Fact]
		public void AddingAVehicleWhoseLogExistsKeepsItsFillUps()
		{
			TwoVehicles();
			// Read before the run, so the comparison shows that adding a name whose log exists
			// leaves that log untouched.
			string[] before = Harness.Lines("Fabia.csv");
			Harness.Run(program =>
			{
				Harness.Click(program, "__main_menu3");
				Harness.Get<TextBox>(program, "__main_textbox5").Text = "Fabia";
				Harness.Click(program, "__main_button57");
			});
			Assert.Equal(before, Harness.Lines("Fabia.csv"));
		}
	}
}
