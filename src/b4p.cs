/*
 * Runs a Windows Forms program that keeps its state in string fields, where numbers are stored in
 * invariant-culture form and an empty string reads as 0. The constructor records the program
 * folder and thread data, runs initialize, _globals and app_start, then hands the shown form to
 * Application.Run. app_start builds table1's columns and fills combobox1 from the Flotila column
 * of Auto.csv. It then takes the first line of Set.ini as the name of a semicolon-separated file,
 * loads that file into table1, calls the sub registered as Vypocet_Spot and shows value1 divided
 * by r in label2. The Menu6 handler appends a row built from the entry inputs to that file, and
 * the combobox1 handler saves a new name to Set.ini; both reload table1 and repeat the
 * calculation. Each sub catches its own exceptions and passes them to ShowError, and a stream
 * stays in htStreams only between being opened and being closed.
 */
namespace Dbasic {
   public partial class b4p {
      public Dbasic.EnhancedControls.CEnhancedForm mainForm;
      public Dbasic.EnhancedControls.CEnhancedForm shownForm;
      public Dbasic.EnhancedControls.CEnhancedObject CEnhancedObject;
      public System.Collections.CaseInsensitiveComparer caseNotCompare;
      public System.Collections.Comparer caseCompare;
      public CCompareNumbers numbersCompare;
      /// <summary>
      /// Set by CloseProgram and by a No answer in ShowError; once it is set, ShowError returns
      /// true without showing any dialog.
      /// </summary>
      public bool quitFlag;
      private Other Other;

      private object[] localVars;

      // Every log is written and read with the invariant culture.
      public static System.Globalization.CultureInfo cul = System.Globalization.CultureInfo.InvariantCulture;
      // Scale of the table columns' widths: the forms are laid out in pixels at 96 DPI, so 1.
      public double fixX = 1;
      public bool autoScale;
      public delegate string del0();
      public delegate string del2(string index, string value);

      public System.Drawing.Color transColor = System.Drawing.Color.Violet;
      public System.Drawing.SolidBrush foreBrush = new System.Drawing.SolidBrush(System.Drawing.Color.Violet);
      /// <summary>
      /// Maps "_" plus the lowercased result of FixRuntimeControlName to a del0 delegate; the subs
      /// below look up Vypocet_Spot and Click_Click here and invoke the entry at once, so a missing
      /// entry ends in a NullReferenceException that ShowError reports.
      /// </summary>
      public System.Collections.Hashtable htSubs = new System.Collections.Hashtable();
      public string dateFormat;
      public string timeFormat;
      public string b4pdir;
      public static string cPPC;
      public System.Threading.Thread tdRunning;
      /// <summary>
      /// Looked up by name in AddRuntimeEvent and walked by ShowError and CloseProgram to reach
      /// timers, forms and disposable controls.
      /// </summary>
      public CHtControls htControls = new CHtControls();
      public System.Text.ASCIIEncoding ae = new System.Text.ASCIIEncoding();
      public System.Exception lastError;
      public string sender = "";
      /// <summary>
      /// Open streams keyed by names such as "_main_c5"; Hashtable.Add throws on a duplicate key,
      /// so each sub closes and removes its key before the same key can be added again.
      /// </summary>
      public System.Collections.Hashtable htStreams = new System.Collections.Hashtable();
      private System.Random rnd = new System.Random();
      /// <summary>
      /// Holds the command-line arguments; the other var__main_ fields are the program's variables,
      /// kept as strings and parsed with cul wherever arithmetic needs them.
      /// </summary>
      private string[] var__main_args;
      private string var__main_auto = "";
      private string var__main_nazev = "";
      private string var__main_seznam = "";
      /// <summary>
      /// Last row index of a table (row count minus 1), set by app_start from table2 and
      /// overwritten by __main_vypocet_spot from table1; an empty table gives "-1".
      /// </summary>
      private string var__main_r = "";
      private string var__main_i = "";
      private string var__main_datum = "";
      private string var__main_stanice = "";
      private string var__main_ccs = "";
      private string var__main_tachometr = "";
      private string var__main_palivo = "";
      private string var__main_platba = "";
      private string var__main_cena = "";
      private string var__main_spotreba = "";
      private string var__main_dojezd = "";
      private string var__main_m = "";
      private string var__main_y = "";
      private string var__main_z = "";
      private string var__main_x = "";
      private string var__main_posledni = "";
      /// <summary>
      /// Running total of the Spotřeba column built by __main_vypocet_spot; value2 holds the
      /// N1-formatted quotient shown in label2.
      /// </summary>
      private string var__main_value1 = "";
      private string var__main_value2 = "";
      private string var__main_text1 = "";
      private string var__main_text2 = "";
      private string var__main_vyber = "";
      private string var__main_nic = "";

      /// <summary>
      /// These forms and controls must exist before app_start runs, since it calls
      /// __main_form1.show() and works on both tables right away.
      /// </summary>
      private Dbasic.EnhancedControls.CEnhancedForm __main_form5;
      private Dbasic.EnhancedControls.CEnhancedLabel __main_label34;
      private Dbasic.EnhancedControls.CEnhancedLabel __main_label33;
      private Dbasic.EnhancedControls.CEnhancedLabel __main_label32;
      private Dbasic.EnhancedControls.CEnhancedLabel __main_label31;
      private Dbasic.EnhancedControls.CEnhancedLabel __main_label30;
      private Dbasic.EnhancedControls.CEnhancedLabel __main_label29;
      private Dbasic.EnhancedControls.CEnhancedImage __main_image1;
      private Dbasic.EnhancedControls.CEnhancedMenu __main_menu12;
      private Dbasic.EnhancedControls.CEnhancedForm __main_form3;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button57;
      private Dbasic.EnhancedControls.CEnhancedLabel __main_label37;
      private Dbasic.EnhancedControls.CEnhancedLabel __main_label24;
      private Dbasic.EnhancedControls.CEnhancedTable __main_table2;
      private Dbasic.EnhancedControls.CEnhancedLabel __main_label13;
      private Dbasic.EnhancedControls.CEnhancedTextBox __main_textbox5;
      private Dbasic.EnhancedControls.CEnhancedMenu __main_menu9;
      private Dbasic.EnhancedControls.CEnhancedForm __main_form4;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button56;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button55;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button54;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button53;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button52;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button51;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button50;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button49;
      private Dbasic.EnhancedControls.CEnhancedLabel __main_label28;
      private Dbasic.EnhancedControls.CEnhancedLabel __main_label27;
      private Dbasic.EnhancedControls.CEnhancedLabel __main_label26;
      private Dbasic.EnhancedControls.CEnhancedLabel __main_label25;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button44;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button43;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button42;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button41;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button40;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button39;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button38;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button37;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button36;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button35;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button34;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button33;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button32;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button31;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button30;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button29;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button28;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button27;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button26;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button25;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button24;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button23;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button22;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button21;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button20;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button19;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button18;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button17;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button16;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button15;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button10;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button7;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button8;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button9;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button4;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button5;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button6;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button3;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button2;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button1;
      private Dbasic.EnhancedControls.CEnhancedMenu __main_menu10;
      private Dbasic.EnhancedControls.CEnhancedMenu __main_menu11;
      private Dbasic.EnhancedControls.CEnhancedForm __main_form2;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button48;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button47;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button46;
      private Dbasic.EnhancedControls.CEnhancedButton __main_button45;
      private Dbasic.EnhancedControls.CEnhancedLabel __main_label22;
      private Dbasic.EnhancedControls.CEnhancedLabel __main_label21;
      private Dbasic.EnhancedControls.CEnhancedLabel __main_label20;
      private Dbasic.EnhancedControls.CEnhancedLabel __main_label19;
      private Dbasic.EnhancedControls.CEnhancedLabel __main_label18;
      private Dbasic.EnhancedControls.CEnhancedLabel __main_label17;
      private Dbasic.EnhancedControls.CEnhancedLabel __main_label16;
      private Dbasic.EnhancedControls.CEnhancedLabel __main_label15;
      private Dbasic.EnhancedControls.CEnhancedLabel __main_label14;
      private Dbasic.EnhancedControls.CEnhancedLabel __main_label12;
      private Dbasic.EnhancedControls.CEnhancedLabel __main_label11;
      private Dbasic.EnhancedControls.CEnhancedLabel __main_label10;
      private Dbasic.EnhancedControls.CEnhancedCombo __main_combobox2;
      private Dbasic.EnhancedControls.CEnhancedLabel __main_label9;
      private Dbasic.EnhancedControls.CEnhancedLabel __main_label8;
      private Dbasic.EnhancedControls.CEnhancedLabel __main_label7;
      private Dbasic.EnhancedControls.CEnhancedLabel __main_label6;
      private Dbasic.EnhancedControls.CEnhancedLabel __main_label5;
      private Dbasic.EnhancedControls.CEnhancedLabel __main_label4;
      private Dbasic.EnhancedControls.CEnhancedDateTime __main_calendar1;
      private Dbasic.EnhancedControls.CEnhancedMenu __main_menu6;
      private Dbasic.EnhancedControls.CEnhancedMenu __main_menu7;
      private Dbasic.EnhancedControls.CEnhancedForm __main_form1;
      private Dbasic.EnhancedControls.CEnhancedLabel __main_label3;
      private Dbasic.EnhancedControls.CEnhancedLabel __main_label2;
      private Dbasic.EnhancedControls.CEnhancedCombo __main_combobox1;
      private Dbasic.EnhancedControls.CEnhancedTable __main_table1;
      private Dbasic.EnhancedControls.CEnhancedMenu __main_menu1;
      private Dbasic.EnhancedControls.CEnhancedMenu __main_menu2;
      private Dbasic.EnhancedControls.CEnhancedMenu __main_menu13;
      private Dbasic.EnhancedControls.CEnhancedMenu __main_menu14;
      private Dbasic.EnhancedControls.CEnhancedMenu __main_menu15;
      private Dbasic.EnhancedControls.CEnhancedMenu __main_menu3;
      private Dbasic.EnhancedControls.CEnhancedMenu __main_menu4;
      private Dbasic.EnhancedControls.CEnhancedMenu __main_menu5;
      private Dbasic.EnhancedControls.CEnhancedMenu __main_menu16;

//===============================================Runtime Stuff
      public b4p(string[] args) {
         // Runs the whole program, from setup through the start sub to the message loop, so the
         // constructor returns only after Application.Run ends or an exception escapes.
         try {
            CEnhancedObject = new Dbasic.EnhancedControls.CEnhancedObject(this);
            Other = new Dbasic.Other(this);
            // With cul, dateFormat gives month/day/year with slashes whatever the system culture,
            // so dates written by the Menu6 handler look the same on every machine.
            dateFormat = "MM/dd/yyyy";
            timeFormat = "HH:mm";

            // Keeps the thread that runs both setup and the message loop.
            tdRunning = System.Threading.Thread.CurrentThread;
            b4pdir = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetName().CodeBase);
            cPPC = "true";
            // CodeBase is a URI. On the desktop, GetDirectoryName leaves a "file:\" prefix (on
            // Mono under Linux "file:"), which is cut off here; only then is cPPC set to false,
            // unless the platform is WinCE.
            if (b4pdir.StartsWith("file:")) {
               // For "file:\C:\Prog" six characters are cut, giving "C:\Prog"; for
               // "file:/home/prog" five are cut, giving "/home/prog".
               b4pdir = b4pdir.Remove(0, b4pdir.StartsWith(@"file:\") ? 6 : 5);
               if (System.Environment.OSVersion.Platform != System.PlatformID.WinCE)
                  cPPC = "false";
            }
            // bool.Parse accepts only "true" or "false", which the lines above guarantee for cPPC.
            // Thread data slots are per thread, so these values can be read only from this thread.
            System.Threading.Thread.SetData(System.Threading.Thread.GetNamedDataSlot("cPPC"), bool.Parse(cPPC));
            System.Threading.Thread.SetData(System.Threading.Thread.GetNamedDataSlot("optimized"), true);
            System.Threading.Thread.SetData(System.Threading.Thread.GetNamedDataSlot("b4p"), this);
            System.Threading.Thread.SetData(System.Threading.Thread.GetNamedDataSlot("version"), 6.9);

            var__main_args = args;
            autoScale = true;
            initialize();
            _globals();
            __main_app_start();
            // When no form has been shown, setup ends without a message loop and Main returns.
            if (shownForm != null)
               System.Windows.Forms.Application.Run(shownForm);

         } catch (System.Exception ex) {
            // Only exceptions outside the subs reach this point, because app_start catches its own
            // and reports them through ShowError.
            System.Windows.Forms.MessageBox.Show("Error loading program.\n" + ex.Message, "Basic4ppc", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
         }
      }

      /// <summary>
      /// Controls that implement IEnhancedControl attach the event themselves; any other entry goes
      /// to CEnhancedObject together with its name.
      /// </summary>
      private void AddRuntimeEvent(string name, string eventName, string subName) {
         if (htControls[name] is IEnhancedControl)
            ((IEnhancedControl)htControls[name]).AddRunTimeEvent(eventName, subName);
         else
            CEnhancedObject.AddRunTimeEvent(htControls[name], name, eventName, subName);
      }
      /// <summary>
      /// Treats "" and "0" as equal in either order, because unset variables hold "" and read as 0;
      /// ("", "0") is true, while ("0", "0.0") is false, since everything else is plain string
      /// equality.
      /// </summary>
      public bool CompareEqual(string lSide, string rSide) {
         if (lSide == "" && rSide == "0" || lSide == "0" && rSide == "") return true;
         return lSide == rSide;
      }
      /// <summary>
      /// Only an empty left side matches "0" on the right; ("0", "") falls through to string
      /// equality and is false.
      /// </summary>
      public bool LCompareEqual(string lSide, string rSide) {
         if (lSide == "" && rSide == "0") return true;
         return lSide == rSide;
      }
      /// <summary>
      /// Mirror of LCompareEqual: only "0" on the left matches an empty right side.
      /// </summary>
      public bool RCompareEqual(string lSide, string rSide) {
         if (lSide == "0" && rSide == "") return true;
         return lSide == rSide;
      }

      /// <summary>
      /// Returns true when the program is stopping, either because it was already quitting or
      /// because the user answered No, and false when the user chose to continue.
      /// </summary>
      public bool ShowError(System.Exception ex, string subName) {
         System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
         // Once the program is quitting, later errors are dropped silently, so no dialog appears
         // during shutdown.
         if (quitFlag) return true;
         // Only timers that were running are remembered, so a Yes answer restarts exactly those
         // and leaves stopped timers stopped.
         System.Collections.ArrayList disabledTimers = new System.Collections.ArrayList();
         foreach (System.Collections.DictionaryEntry he in htControls) {
            object ctrl = he.Value;
            if (ctrl is System.Windows.Forms.Timer) {
               if (((System.Windows.Forms.Timer)ctrl).Enabled) {
                  ((System.Windows.Forms.Timer)ctrl).Enabled = false;
                  disabledTimers.Add(ctrl);
               }
            }
         }
         if (System.Windows.Forms.MessageBox.Show("An error occurred on sub " + subName + ".\r\n\r\n" + ex.Message + "\r\nContinue?", "Basic4ppc", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Error, System.Windows.Forms.MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.No) {
            // quitFlag is set before the main form closes, so any error raised while closing
            // returns at once instead of opening another dialog.
            quitFlag = true;
            if (mainForm != null) mainForm.Close();
            return true;
         }
         foreach (System.Windows.Forms.Timer ctrl in disabledTimers) {
            ctrl.Enabled = true;
         }
         return false;
      }
      /// <summary>
      /// Sets quitFlag first so that ShowError stays silent during teardown, then closes every
      /// stream before the controls are walked and disposed.
      /// </summary>
      public void CloseProgram() {
         quitFlag = true;
         shownForm = null;
         if (CEnhancedObject.htShemotAzamim != null)
             CEnhancedObject.htShemotAzamim.Clear();
         foreach (System.Collections.DictionaryEntry he in htStreams) {
            ((IStream)he.Value).Close();
         }
         htStreams.Clear();
         foreach (System.Collections.DictionaryEntry he in htControls) {
            object ctrl = he.Value;
            // mainForm itself is not closed here; other forms are closed and running timers
            // stopped, and then any control that is IDisposable is disposed.
            if (ctrl is Dbasic.EnhancedControls.CEnhancedForm && ctrl != mainForm) {
               ((Dbasic.EnhancedControls.CEnhancedForm)ctrl).Close();
            } else if (ctrl is System.Windows.Forms.Timer) {
               ((System.Windows.Forms.Timer)ctrl).Enabled = false;
            }
            // Dispose errors are swallowed, so one failing control does not stop the rest from
            // being disposed, and htControls is still cleared afterwards.
            try {
                if (ctrl != null && ctrl is System.IDisposable)
                    ((System.IDisposable)ctrl).Dispose();
            }
            catch { }
         }
         htControls.Clear();
         System.GC.Collect();
         System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
      }

      /// <summary>
      /// The constructor runs the whole program, so Main returns when the constructor does.
      /// </summary>
      private static void Main(string[] args) {
         new b4p(args);
      }

//===============================================Globals
      private string _globals() {
         return "";
      }

//===============================================Sub app_start
      private string __main_app_start() {
         // Like every sub here it returns "". An exception skips the remaining steps and is
         // reported by ShowError under the name _main_app_start.
         string tempStr;
         double maxVal;
         double curVal;
         string returnVal;

         try {
            __main_form1.show();
            __main_table1.HeaderBackColor = System.Drawing.Color.FromArgb(166, 178, 108);

            // The Menu6 handler writes its nine fields in this same order: Datum, Stanice, CCS,
            // Tachometr, Objem, Platba, Cena, Spotřeba, Dojezd.
            __main_table1.AddCol(typeof(string), "Datum", (int)((80.0 * fixX)), false);
            __main_table1.AddCol(typeof(string), "Stanice", (int)((60.0 * fixX)), false);
            __main_table1.AddCol(typeof(double), "CCS", (int)((100.0 * fixX)), false);
            __main_table1.AddCol(typeof(double), "Tachometr", (int)((80.0 * fixX)), false);
            __main_table1.AddCol(typeof(double), "Objem", (int)((50.0 * fixX)), false);
            __main_table1.AddCol(typeof(double), "Platba", (int)((50.0 * fixX)), false);
            __main_table1.AddCol(typeof(double), "Cena", (int)((50.0 * fixX)), false);
            __main_table1.AddCol(typeof(double), "Spotřeba", (int)((60.0 * fixX)), false);
            __main_table1.AddCol(typeof(double), "Dojezd", (int)((55.0 * fixX)), false);

            // table2 has a single column, so each loaded line supplies one Flotila entry.
            __main_table2.AddCol(typeof(string), "Flotila", (int)((146.0 * fixX)), false);
            __main_table2.ColumnHeadersVisible = false;

            // Clear followed by AcceptChanges empties the table before loading, so a reload
            // replaces the rows instead of adding to them.
            __main_table2.dataTable.Clear();
            __main_table2.dataTable.AcceptChanges();
            // FileInfo.Length throws FileNotFoundException when Auto.csv is missing, which ends
            // app_start through ShowError; a file under 5 bytes counts as empty and is not loaded.
            if (new System.IO.FileInfo(System.IO.Path.Combine(b4pdir, "Auto.csv")).Length < 5.0) {
               var__main_nic = "0";
            } else {
               __main_table2.LoadCSV("Auto.csv", ';', false, false);
            }
            // Four rows give "3"; an empty table gives "-1", and the loop below then does not run.
            var__main_r = ((__main_table2.dataTable.DefaultView.Count - 1.0)).ToString(cul);
            var__main_i = "0";
            maxVal = (var__main_r == "" ? 0.0 : double.Parse(var__main_r, cul));
            curVal = (var__main_i == "" ? 0.0 : double.Parse(var__main_i, cul));
            // The loop runs while i is at most r, so indexes 0..r are included. i is read back
            // from its string form after each increment, so each pass parses and re-formats the
            // counter.
            while (curVal <= maxVal) {
               // GetCell with true returns the cell as a string, which is added to combobox1 as
               // text; items are appended here and never cleared.
               var__main_seznam = ((string)__main_table2.GetCell("Flotila", ((int)(var__main_i == "" ? 0.0 : double.Parse(var__main_i, cul))), true));
               __main_combobox1.Items.Add(var__main_seznam);
               var__main_i = ((curVal + 1)).ToString(cul);
               curVal = (var__main_i == "" ? 0.0 : double.Parse(var__main_i, cul));
            }
            // Only the first line of Set.ini is read, and it names the data file. An empty Set.ini
            // makes ReadLine return null, so m becomes "@eof@" and that name is then looked up in
            // the program folder.
            htStreams.Add("_main_c5", new CStreamReader(System.IO.Path.Combine(b4pdir, "Set.ini"), System.Text.Encoding.UTF8));
            var__main_m = (tempStr = ((System.IO.StreamReader)htStreams["_main_c5"]).ReadLine()) == null ? "@eof@" : tempStr;
            // Closing and removing the key right away lets the Menu6 handler add "_main_c5" again
            // without a duplicate-key error from Hashtable.Add.
            if (htStreams.Contains("_main_c5")) {
               ((IStream)htStreams["_main_c5"]).Close();
               htStreams.Remove("_main_c5");
               System.GC.Collect();
            }
            __main_combobox1.Text = var__main_m;

            __main_table1.dataTable.Clear();
            __main_table1.dataTable.AcceptChanges();
            // m is combined with b4pdir, so Set.ini holds a name relative to the program folder;
            // under Path.Combine a rooted path in Set.ini replaces b4pdir.
            if (new System.IO.FileInfo(System.IO.Path.Combine(b4pdir, var__main_m)).Length < 5.0) {
               var__main_nic = "0";
            } else {
               __main_table1.LoadCSV(var__main_m, ';', false, false);
            }
            ((b4p.del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName("Vypocet_Spot", "main").ToLower(cul)])();

            // Relies on the Vypocet_Spot sub called just above to have set value1 to the column
            // total and r to table1's last row index, as __main_vypocet_spot does; N1 with cul
            // gives one decimal and a comma group separator, so 1234.56 becomes "1,234.6".
            var__main_value2 = ((((var__main_value1 == "" ? 0.0 : double.Parse(var__main_value1, cul)) / ((var__main_r == "" ? 0.0 : double.Parse(var__main_r, cul))))).ToString("N1", cul));
            __main_label2.Text = var__main_value2;

            returnVal = "";
         } catch (System.Exception ex) {
            ShowError(ex, "_main_app_start");
            returnVal = "";
         }
         return returnVal;
      }

//===============================================Sub Vypocet_Spot
      private string __main_vypocet_spot() {
         // Totals the Spotřeba column of table1 into value1 and leaves r as table1's last row
         // index; its callers read both fields afterwards.
         double maxVal;
         double curVal;
         string returnVal;

         try {
            var__main_r = ((__main_table1.dataTable.DefaultView.Count - 1.0)).ToString(cul);
            // One row makes r 0 and no rows make it -1; in both cases value1 becomes "0", and
            // because the loop starts at 1 it does not run either.
            if (0.0 >= (var__main_r == "" ? 0.0 : double.Parse(var__main_r, cul))) {
               var__main_value1 = "0";

            } else {
               // Row 0 is read as a string to seed the total, and later rows are read as doubles.
               // With 5.5, 6 and 7, r is 2 and value1 starts at "5.5", becomes "11.5" at i = 1 and
               // "18.5" at i = 2.
               var__main_value1 = ((string)__main_table1.GetCell("Spotřeba", 0, true));

            }
            var__main_i = "1";
            maxVal = (var__main_r == "" ? 0.0 : double.Parse(var__main_r, cul));
            curVal = (var__main_i == "" ? 0.0 : double.Parse(var__main_i, cul));
            while (curVal <= maxVal) {
               // Each pass parses the running total from its string, adds the double at row i and
               // stores the sum back as an invariant-culture string.
               var__main_value1 = (((var__main_value1 == "" ? 0.0 : double.Parse(var__main_value1, cul)) + (((double)__main_table1.GetCell("Spotřeba", ((int)(var__main_i == "" ? 0.0 : double.Parse(var__main_i, cul))), false)))).ToString(cul));
               var__main_i = ((curVal + 1)).ToString(cul);
               curVal = (var__main_i == "" ? 0.0 : double.Parse(var__main_i, cul));
            }

            returnVal = "";
         } catch (System.Exception ex) {
            ShowError(ex, "_main_vypocet_spot");
            returnVal = "";
         }
         return returnVal;
      }

//===============================================Sub Menu1_Click
      private string __main_menu1_click() {
         // Shows form2, which the Menu6 handler closes after saving a row.
         try {
            __main_form2.show();

            return "";
         } catch (System.Exception ex) {
            ShowError(ex, "_main_menu1_click");
            return "";
         }
      }

//===============================================Sub Menu5_Click
      private string __main_menu5_click() {
         try {
            __main_form1.close();

            return "";
         } catch (System.Exception ex) {
            ShowError(ex, "_main_menu5_click");
            return "";
         }
      }

//===============================================Sub Menu7_click
      private string __main_menu7_click() {
         try {
            // Closes form2 without saving anything; only the Menu6 handler writes a row.
            __main_form2.close();

            return "";
         } catch (System.Exception ex) {
            ShowError(ex, "_main_menu7_click");
            return "";
         }
      }

//===============================================Sub Menu3_click
      private string __main_menu3_click() {
         try {
            // Shows form3; __main_form3_show refills table2 from Auto.csv.
            __main_form3.show();

            return "";
         } catch (System.Exception ex) {
            ShowError(ex, "_main_menu3_click");
            return "";
         }
      }

//===============================================Sub Menu9_Click
      private string __main_menu9_click() {
         try {
            __main_form3.close();

            return "";
         } catch (System.Exception ex) {
            ShowError(ex, "_main_menu9_click");
            return "";
         }
      }

//===============================================Sub Form3_show
      private string __main_form3_show() {
         // Reloads table2 from Auto.csv with the same size check as app_start but leaves combobox1
         // alone, so its items stay as app_start loaded them.
         try {
            __main_table2.dataTable.Clear();
            __main_table2.dataTable.AcceptChanges();
            if (new System.IO.FileInfo(System.IO.Path.Combine(b4pdir, "Auto.csv")).Length < 5.0) {
               var__main_nic = "0";
            } else {
               __main_table2.LoadCSV("Auto.csv", ';', false, false);
            }

            return "";
         } catch (System.Exception ex) {
            ShowError(ex, "_main_form3_show");
            return "";
         }
      }

//===============================================Sub Menu6_Click
      private string __main_menu6_click() {
         // Builds one semicolon-separated line from the entry inputs, appends it to the data file
         // named in Set.ini, reloads table1, recomputes label2 and clears four buttons.
         string tempStr;
         string returnVal;

         try {
            // The Datum field uses dateFormat with cul, giving month/day/year with slashes.
            var__main_datum = __main_calendar1.Value.ToString(dateFormat, cul);
            var__main_stanice = ((__main_combobox2.Text));
            var__main_ccs = ((__main_button45.Text));
            var__main_tachometr = ((__main_button46.Text));
            var__main_palivo = ((__main_button47.Text));
            var__main_platba = ((__main_button48.Text));
            // Set.ini is read again here, so the row goes to whichever file its first line names
            // at this moment.
            htStreams.Add("_main_c5", new CStreamReader(System.IO.Path.Combine(b4pdir, "Set.ini"), System.Text.Encoding.UTF8));
            var__main_m = (tempStr = ((System.IO.StreamReader)htStreams["_main_c5"]).ReadLine()) == null ? "@eof@" : tempStr;
            if (htStreams.Contains("_main_c5")) {
               ((IStream)htStreams["_main_c5"]).Close();
               htStreams.Remove("_main_c5");
               System.GC.Collect();
            }
            // y gets table1's last row index before the Click_Click sub runs.
            var__main_y = ((__main_table1.dataTable.DefaultView.Count - 1.0)).ToString(cul);
            ((b4p.del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName("Click_Click", "main").ToLower(cul)])();

            // cena, spotreba and dojezd are not set in this method and are written with whatever
            // earlier subs left in them, or "" if nothing has. Fields are joined by ";" without
            // quoting, so a value that contains ";" would add a column when the file is loaded.
            htStreams.Add("_main_c2", new CStreamWriter(System.IO.Path.Combine(b4pdir, var__main_m), true, System.Text.Encoding.UTF8));
            ((System.IO.StreamWriter)htStreams["_main_c2"]).WriteLine((var__main_datum + (";" + (var__main_stanice + (";" + (var__main_ccs + (";" + (var__main_tachometr + (";" + (var__main_palivo + (";" + (var__main_platba + (";" + (var__main_cena + (";" + (var__main_spotreba + (";" + (var__main_dojezd))))))))))))))))));
            if (htStreams.Contains("_main_c2")) {
               ((IStream)htStreams["_main_c2"]).Close();
               htStreams.Remove("_main_c2");
               System.GC.Collect();
            }

            __main_table1.dataTable.Clear();
            __main_table1.dataTable.AcceptChanges();
            // The reload picks up the new line, so the Vypocet_Spot call that follows includes it
            // in the total.
            if (new System.IO.FileInfo(System.IO.Path.Combine(b4pdir, var__main_m)).Length < 5.0) {
               var__main_nic = "0";
            } else {
               __main_table1.LoadCSV(var__main_m, ';', false, false);
            }
            ((b4p.del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName("Vypocet_Spot", "main").ToLower(cul)])();

            var__main_value2 = ((((var__main_value1 == "" ? 0.0 : double.Parse(var__main_value1, cul)) / ((var__main_r == "" ? 0.0 : double.Parse(var__main_r, cul))))).ToString("N1", cul));
            __main_label2.Text = var__main_value2;
            // form2 closes only after every step above has succeeded; an exception leaves it open
            // and skips the clearing of buttons 53 to 56.
            __main_form2.close();
            __main_button53.Text = "";
            __main_button54.Text = "";
            __main_button55.Text = "";
            __main_button56.Text = "";

            returnVal = "";
         } catch (System.Exception ex) {
            ShowError(ex, "_main_menu6_click");
            returnVal = "";
         }
         return returnVal;
      }

//===============================================Sub Combobox1_SelectionChanged(Byval Index,Byval Value)
      private string __main_combobox1_selectionchanged(string var__main_index, string var__main_value) {
         // Saves the selected name to Set.ini and switches table1 to that file, so both the next
         // start and the next Menu6 save use it.
         string returnVal;

         try {
            var__main_m = ((__main_combobox1.Text));
            // Set.ini gets the name as a single line, which app_start and the Menu6 handler read
            // back as its first line.
            htStreams.Add("_main_c3", new CStreamWriter(System.IO.Path.Combine(b4pdir, "Set.ini"), false, System.Text.Encoding.UTF8));
            ((System.IO.StreamWriter)htStreams["_main_c3"]).WriteLine(var__main_m);
            if (htStreams.Contains("_main_c3")) {
               ((IStream)htStreams["_main_c3"]).Close();
               htStreams.Remove("_main_c3");
               System.GC.Collect();
            }

            __main_table1.dataTable.Clear();
            __main_table1.dataTable.AcceptChanges();
            // If the selected file does not exist, FileInfo.Length throws and ShowError reports
            // it, but Set.ini already holds the new name.
            if (new System.IO.FileInfo(System.IO.Path.Combine(b4pdir, var__main_m)).Length < 5.0) {
               var__main_nic = "0";
            } else {
               __main_table1.LoadCSV(var__main_m, ';', false, false);
            }
            ((b4p.del0)htSubs["_" + Dbasic.Other.FixRuntimeControlName("Vypocet_Spot", "main").ToLower(cul)])();

            // At this point r is table1's last index from the Vypocet_Spot call, not table2's from
            // app_start.
            var__main_value2 = ((((var__main_value1 == "" ? 0.0 : double.Parse(var__main_value1, cul)) / ((var__main_r == "" ? 0.0 : double.Parse(var__main_r, cul))))).ToString("N1", cul));
            __main_label2.Text = var__main_value2;

            returnVal = "";
         } catch (System.Exception ex) {
            ShowError(ex, "_main_combobox1_selectionchanged");
            returnVal = "";
         }
         return returnVal;
      }

   }
}
