/*
 * Checks the About form, the shutdown through Menu > Konec and the error dialog, each on a
 * one-vehicle fleet with an empty log.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Dbasic;
using Dbasic.EnhancedControls;
using Xunit;

namespace Tests
{
	public class ProgramTests
	{
		[Fact]
		public void AboutShowsTheImageAndTheVersionUntilOk()
		{
			Harness.OneVehicle();
			bool shown = false, shownAfterOk = true;
			Size image = Size.Empty;
			string version = null;
			Harness.Run(program =>
			{
				Harness.Click(program, "__main_menu4");
				shown = Harness.Get<Form>(program, "__main_form5").Visible;
				image = Harness.Get<CEnhancedImage>(program, "__main_image1").MyBitmap.Size;
				version = Harness.Text(program, "__main_label29");
				Harness.Click(program, "__main_menu12");
				shownAfterOk = Harness.Get<Form>(program, "__main_form5").Visible;
			});
			Assert.True(shown);
			Assert.Equal(new Size(70, 70), image);
			Assert.Equal("Mauto 1.0", version);
			Assert.False(shownAfterOk);
		}

		[Fact]
		public void ExitClosesTheStreamsAndDisposesTheControls()
		{
			Harness.OneVehicle();
			Form[] forms = null;
			StreamWriter open = null;
			b4p ended = Harness.Run(program =>
			{
				forms = program.htControls.Values.OfType<Form>().ToArray();
				// Registered in htStreams so that shutting down has to close it too; the
				// ObjectDisposedException below shows that it was closed.
				open = new CStreamWriter(Path.Combine(Harness.Dir, "open.txt"), false, Encoding.UTF8);
				program.htStreams.Add("_main_c9", open);
			});
			// Run clicks Konec after the script because quitFlag is still false, so by now every
			// form should be disposed and both tables emptied.
			Assert.Equal(5, forms.Length);
			Assert.All(forms, form => Assert.True(form.IsDisposed));
			Assert.Empty(ended.htControls);
			Assert.Empty(ended.htStreams);
			Assert.Throws<ObjectDisposedException>(() => open.Write("x"));
		}

		// Smazat záznam with an empty log fails in its sub; the test answers the dialog itself.
		[Theory]
		[InlineData("Yes", false)]
		[InlineData("No", true)]
		public void TheErrorDialogGoesOnOrQuits(string answer, bool quits)
		{
			Harness.OneVehicle();
			bool asked = false, quitting = false, mainShown = false;
			Harness.Run(program =>
			{
				// A Windows Forms timer ticks on the program's thread even while the modal dialog
				// runs its own message loop, so it can find and answer the dialog every 100 ms.
				Timer timer = new Timer { Interval = 100 };
				timer.Tick += delegate
				{
					// Any open form that is not a CEnhancedForm is taken to be the dialog; until
					// it and the wanted button appear, the tick returns and waits for the next
					// one.
					Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => !(form is CEnhancedForm));
					Button button = dialog == null ? null : dialog.Controls.OfType<Button>().FirstOrDefault(b => b.Text == answer);
					if (button == null)
						return;
					// Stopped before the click so that a later tick cannot press a button again.
					timer.Stop();
					asked = true;
					button.PerformClick();
				};
				timer.Start();
				Harness.Click(program, "__main_menu15");
				quitting = program.quitFlag;
				mainShown = program.mainForm.Visible;
			});
			Assert.True(asked);
			Assert.Equal(quits, quitting);
			Assert.Equal(!quits, mainShown);
		}
	}
}
