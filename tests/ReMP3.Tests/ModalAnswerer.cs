using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;

namespace ReMP3.Tests
{
	/// <summary>
	/// Answers, in turn, the modal windows (message boxes, file and folder dialogs) that a click opens.
	/// Each answer is "Button" or "Button|file name": the file name goes into the dialog's name box first.
	/// </summary>
	public class ModalAnswerer
	{
		/// <summary>
		/// A Windows Forms timer ticks on the UI thread, so it still runs inside the modal loop a
		/// click starts.
		/// </summary>
		private Timer oTimer = new Timer();
		private string[] answers;
		private ArrayList captions = new ArrayList();

		public ModalAnswerer(params string[] answers)
		{
			this.answers = answers;
			oTimer.Interval = 200;
			oTimer.Tick += new EventHandler(this.oTimer_Tick);
			oTimer.Start();
		}

		/// <summary>
		/// The captions of the windows answered, in order
		/// </summary>
		public string[] Stop()
		{
			oTimer.Stop();
			return captions.ToArray(typeof(string)) as string[];
		}

		/// <summary>
		/// A private field of a form or control, such as one of its controls
		/// </summary>
		public static object Field(object o, string name)
		{
			return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		private void oTimer_Tick(object sender, EventArgs e)
		{
			foreach(Form f in Application.OpenForms)
			{
				// Once every answer is used, later windows are left open.
				if(!f.Modal || !f.Visible || captions.Count == answers.Length)
					continue;
				string[] answer = answers[captions.Count].Split('|');
				// Recorded before answering, so an unexpected window shows up in the captions Stop
				// returns.
				captions.Add(f.Text);
				if(answer.Length > 1)
					findControl(f, null).Text = answer[1];
				Control oButton = findControl(f, answer[0]);
				if(oButton == null)
					f.Close();	//not the window expected: its caption fails the test
				else
					((Button)oButton).PerformClick();
				// One window per tick; the next answer waits for a later tick, 200 ms on.
				return;
			}
		}

		/// <summary>
		/// The first control of the window with the text given, or with no text given its name box
		/// </summary>
		private static Control findControl(Control parent, string text)
		{
			foreach(Control c in parent.Controls)
			{
				bool nameBox = c is ComboBox && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown;
				// Ampersands are dropped so that "&Open" matches "Open"; the name box is taken to
				// be an editable drop-down combo box.
				if(text == null ? nameBox : text.Equals(c.Text.Replace("&", "")))
					return c;
				Control inner = findControl(c, text);
				if(inner != null)
					return inner;
			}
			return null;
		}
	}
}
