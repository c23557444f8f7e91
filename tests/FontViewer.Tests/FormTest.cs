using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace FontViewer.Tests {
	/// <summary>
	/// Shows the form as Main creates it, in a scratch folder of its own, since the form reads and
	/// writes Sample.txt in the current folder.
	/// </summary>
	public abstract class FormTest : IDisposable {
		protected frmMain form;
		private string before = Environment.CurrentDirectory;
		protected string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

		protected FormTest() {
			Directory.CreateDirectory(this.folder);
			Environment.CurrentDirectory = this.folder;
			this.form = Show();
		}

		protected static frmMain Show() {
			frmMain form = new frmMain();
			form.Show();
			Application.DoEvents();
			return form;
		}

		protected T Find<T>(string name) where T : Control {
			return (T)this.form.Controls.Find(name, true)[0];
		}

		protected void Click(string button) {
			this.Find<ToolStrip>("toolStrip").Items[button].PerformClick();
		}

		/// <summary>Clicks a toolbar button that opens a modal box, and closes the box once it shows.</summary>
		protected Form ClickForBox(string button) {
			Form shown = null;
			Timer timer = new Timer();
			timer.Interval = 100;
			timer.Tick += delegate {
				foreach (Form box in Application.OpenForms) {
					if (box != this.form && box.Visible) {
						timer.Stop();
						shown = box;
						box.Close();
						return;
					}
				}
			};
			timer.Start();
			this.Click(button);
			return shown;
		}

		protected FieldInfo Field(string name) {
			return typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
		}

		/// <summary>The saved settings, FontViewer.Properties.Settings.Default.</summary>
		protected static object Settings {
			get { return typeof(frmMain).Assembly.GetType("FontViewer.Properties.Settings").GetProperty("Default").GetValue(null); }
		}

		protected static object Setting(string name) {
			return Settings.GetType().GetProperty(name).GetValue(Settings);
		}

		/// <summary>Raises a control's event the way input does, through its protected On... method.</summary>
		protected static void Raise(Control control, string method, EventArgs e) {
			control.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
		}

		public void Dispose() {
			this.form.Dispose();
			Environment.CurrentDirectory = this.before;
			Directory.Delete(this.folder, true);
		}
	}
}
