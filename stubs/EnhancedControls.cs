// Stand-in for the runtime layer's controls (namespace Dbasic.EnhancedControls) that
// b4p_designer.cs builds: Windows Forms controls with the members that the generated code
// uses, and the one piece that joins the subs of htSubs to their events. A small working
// replacement written from the callers in src/.
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace Dbasic.EnhancedControls
{
	public class CEnhancedObject
	{
		public System.Collections.Hashtable htShemotAzamim = new System.Collections.Hashtable();
		private b4p program;

		public CEnhancedObject(b4p program)
		{
			this.program = program;
		}

		// Joins a sub to an event of an object that is not an IEnhancedControl.
		public void AddRunTimeEvent(object obj, string name, string eventName, string subName)
		{
			Join(program, obj, eventName, subName);
		}

		// Each event that the control raises goes to the sub that htSubs holds under the
		// control's name + "_" + the event, where there is one.
		internal static void AddEvents(b4p program, object control, string name, params string[] eventNames)
		{
			foreach (string eventName in eventNames)
				Join(program, control, eventName, name + "_" + eventName);
		}

		// Joins the sub that htSubs holds under subName to the event of that name that target
		// raises: a combo's selectionchanged passes the new index and the selected text, a form's
		// show runs inside show(), any other is the object's own event of that name.
		internal static void Join(b4p program, object target, string eventName, string subName)
		{
			Delegate sub = program.htSubs[subName] as Delegate;
			if (sub == null)
				return;
			if (eventName == "selectionchanged")
			{
				ComboBox combo = (ComboBox)target;
				combo.SelectedIndexChanged += delegate { ((b4p.del2)sub)(combo.SelectedIndex.ToString(b4p.cul), combo.Text); };
			}
			else if (eventName == "show")
				((CEnhancedForm)target).showSub = (b4p.del0)sub;
			else
				target.GetType().GetEvent(eventName, BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase)
					.AddEventHandler(target, new EventHandler(delegate { ((b4p.del0)sub)(); }));
		}
	}

	public class CEnhancedForm : Form, IEnhancedControl
	{
		public string name;
		// The form's drawing surface: a bitmap of the form's size shown behind its controls.
		public Graphics graphics;
		internal b4p.del0 showSub;
		private b4p program;

		public CEnhancedForm(b4p program)
		{
			this.program = program;
			BackgroundImage = new Bitmap(Width, Height);
			graphics = Graphics.FromImage(BackgroundImage);
		}

		// The layout is 240 pixels wide and its lowest controls end at 260, below the menu bar.
		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			ClientSize = new Size(240, 260);
		}

		// Shows the form and makes it the shown one (the first is the main form), then runs its
		// show sub before returning, so that callers can set fields right after it.
		public void show()
		{
			if (program.mainForm == null)
				program.mainForm = this;
			program.shownForm = this;
			Show();
			Activate();
			if (showSub != null)
				showSub();
		}

		public void close()
		{
			Close();
		}

		// Any form but the main one is only hidden, also from its title bar, so that it can be
		// shown again, until the program quits.
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			base.OnFormClosing(e);
			if (this != program.mainForm && !program.quitFlag)
			{
				e.Cancel = true;
				Hide();
			}
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			base.OnFormClosed(e);
			if (this == program.mainForm)
				program.CloseProgram();
		}

		public void AddEvents()
		{
			CEnhancedObject.AddEvents(program, this, name, "show");
		}

		public void AddRunTimeEvent(string eventName, string subName)
		{
			CEnhancedObject.Join(program, this, eventName, subName);
		}
	}

	public class CEnhancedMenu : MenuItem, IEnhancedControl
	{
		public string name;
		private b4p program;

		public CEnhancedMenu(b4p program)
		{
			this.program = program;
		}

		// Puts the menu in the menu bar of the form of that name, or makes it a submenu of the
		// menu of that name.
		public void AddToObject(string parentName)
		{
			object parent = program.htControls[parentName];
			if (parent is Form)
			{
				Form form = (Form)parent;
				if (form.Menu == null)
					form.Menu = new MainMenu();
				form.Menu.MenuItems.Add(this);
			}
			else
				((MenuItem)parent).MenuItems.Add(this);
		}

		public void AddEvents()
		{
			CEnhancedObject.AddEvents(program, this, name, "click");
		}

		public void AddRunTimeEvent(string eventName, string subName)
		{
			CEnhancedObject.Join(program, this, eventName, subName);
		}
	}

	public class CEnhancedButton : Button, IEnhancedControl
	{
		public string name;
		private b4p program;

		public CEnhancedButton(b4p program)
		{
			this.program = program;
		}

		// Mono's button leaves out a caption that its padded inner rectangle cannot hold, as
		// on the keypad's keys, 20 pixels high: the caption is drawn over the whole button.
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
		}

		public void AddEvents()
		{
			CEnhancedObject.AddEvents(program, this, name, "click");
		}

		public void AddRunTimeEvent(string eventName, string subName)
		{
			CEnhancedObject.Join(program, this, eventName, subName);
		}
	}

	public class CEnhancedCombo : ComboBox, IEnhancedControl
	{
		public string name;
		private b4p program;

		public CEnhancedCombo(b4p program)
		{
			this.program = program;
		}

		public void AddEvents()
		{
			CEnhancedObject.AddEvents(program, this, name, "selectionchanged");
		}

		public void AddRunTimeEvent(string eventName, string subName)
		{
			CEnhancedObject.Join(program, this, eventName, subName);
		}
	}

	public class CEnhancedLabel : Label, IEnhancedControl
	{
		public string name;
		private b4p program;

		public CEnhancedLabel(b4p program)
		{
			this.program = program;
		}

		public bool MyEnabled
		{
			get { return Enabled; }
			set { Enabled = value; }
		}

		public bool Transparent
		{
			set { if (value) BackColor = Color.Transparent; }
		}

		public void AddRunTimeEvent(string eventName, string subName)
		{
			CEnhancedObject.Join(program, this, eventName, subName);
		}
	}

	public class CEnhancedTextBox : TextBox, IEnhancedControl
	{
		public string name;
		private b4p program;

		public CEnhancedTextBox(b4p program)
		{
			this.program = program;
		}

		public bool multiline
		{
			get { return Multiline; }
			set { Multiline = value; }
		}

		// A text box raises none of the events that the program has subs for.
		public void AddEvents()
		{
		}

		public void AddRunTimeEvent(string eventName, string subName)
		{
			CEnhancedObject.Join(program, this, eventName, subName);
		}
	}

	public class CEnhancedImage : PictureBox, IEnhancedControl
	{
		public string name;
		private b4p program;

		public CEnhancedImage(b4p program)
		{
			this.program = program;
		}

		public Image MyBitmap
		{
			get { return Image; }
			set { Image = value; }
		}

		// "cCenterImage" centres the bitmap.
		public string MyImageMode
		{
			set { SizeMode = value == "cCenterImage" ? PictureBoxSizeMode.CenterImage : PictureBoxSizeMode.Normal; }
		}

		// An image raises none of the events that the program has subs for.
		public void AddEvents()
		{
		}

		public void AddRunTimeEvent(string eventName, string subName)
		{
			CEnhancedObject.Join(program, this, eventName, subName);
		}
	}
}
