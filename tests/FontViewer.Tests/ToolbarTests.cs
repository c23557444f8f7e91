/*
 * Checks the toolbar buttons that start programs and the version box. The programs come from stub
 * scripts on PATH, and each logs its command line to a file in the test's folder, which Started
 * reads.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace FontViewer.Tests {
	/// <summary>
	/// The toolbar's programs are found on PATH, where stubs/ stands first; they write a line each
	/// to the file STUBS_LOG names.
	/// </summary>
	public class ToolbarTests : FormTest {
		private string log;

		static ToolbarTests() {
			string top = AppDomain.CurrentDomain.BaseDirectory;
			// Walks up from the test binaries until a folder holds stubs; the loop has no other
			// stop.
			while (!Directory.Exists(Path.Combine(top, "stubs"))) {
				top = Path.GetDirectoryName(top);
			}
			// The stubs folder goes first so it is searched before the real programs; ':' is the
			// Unix path separator.
			Environment.SetEnvironmentVariable("PATH", Path.Combine(top, "stubs") + ":" + Environment.GetEnvironmentVariable("PATH"));
		}

		public ToolbarTests() {
			this.log = Path.Combine(this.folder, "stubs.log");
			// Each test gets its own log inside its scratch folder.
			Environment.SetEnvironmentVariable("STUBS_LOG", this.log);
		}

		/// <summary>The programs started, once as many as expected have written their line.</summary>
		private string[] Started(int count) {
			// Polls for up to about ten seconds, 100 tries of 100 ms, until the log has as many
			// lines as expected.
			for (int i = 0; i < 100 && (!File.Exists(this.log) || File.ReadAllLines(this.log).Length < count); i++) {
				Thread.Sleep(100);
			}
			string[] started = File.ReadAllLines(this.log);
			// Sorted, since programs started together may write in any order.
			Array.Sort(started);
			return started;
		}

		[Fact]
		public void FontViewerOpensTheChosenFontsFileFromTheRegistry() {
			// Lays out a registry fonts key in Mono's file form, holding only a DejaVu Sans entry.
			string key = Path.Combine(this.folder, "LocalMachine/software/microsoft/windows nt/currentversion/fonts");
			Directory.CreateDirectory(key);
			File.WriteAllText(Path.Combine(key, "values.xml"), "<values><value name=\"DejaVu Sans (TrueType)\" type=\"string\">DejaVuSans.ttf</value></values>");
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", this.folder);
			ListBox fonts = this.Find<ListBox>("lstFontName");
			// DejaVu Serif has no entry, so this click must start nothing.
			fonts.SelectedItem = "DejaVu Serif";
			this.Click("toolStripFontViewer");
			fonts.SelectedItem = "DejaVu Sans";
			this.Click("toolStripFontViewer");
			string[] started = this.Started(1);
			// Only the second click, for DejaVu Sans, starts fontview.exe, with the file named in
			// the registry.
			Assert.Single(started);
			Assert.StartsWith("fontview.exe ", started[0]);
			Assert.EndsWith("DejaVuSans.ttf", started[0]);
		}

		[Fact]
		public void KeyboardAndCharacterMapButtonsStartTheirPrograms() {
			this.Click("toolStripOSK");
			this.Click("toolStripCharmap");
			// Sorted order puts charmap before osk.
			Assert.Equal(new string[] { "charmap.exe ", "osk.exe " }, this.Started(2));
		}

		[Fact]
		public void VersionBoxNamesTheProductAndItsVersion() {
			Form box = this.ClickForBox("toolStripVersion");
			string shown = box.Text;
			// The box's title and private field values are joined so the text can be found
			// wherever the box holds it.
			foreach (FieldInfo field in box.GetType().GetFields(BindingFlags.NonPublic | BindingFlags.Instance)) {
				shown += " " + field.GetValue(box);
			}
			string version = typeof(frmMain).Assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>().InformationalVersion;
			Assert.Contains("Shampolyonのバージョン情報", shown);
			// The version shown is the assembly's informational version.
			Assert.Contains("Shampolyon ver." + version, shown);
		}
	}
}
