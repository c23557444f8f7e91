/*
 * Checks that closing the form writes the text to Sample.txt and saves the settings, so a new form
 * starts with the same text, word and size.
 */
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;

namespace FontViewer.Tests {
	public class CloseTests : FormTest {
		[Fact]
		public void ClosingSavesSettingsAndTextForTheNextStart() {
			string text = "見本の文章" + "\r\n" + "二行目";
			this.Find<TextBox>("txtBoxView").Text = text;
			this.Find<TextBox>("txtWord").Text = "見本";
			this.Find<TrackBar>("trbFontSize").Value = 20;
			this.form.Close();
			// The file must hold the text in code page 932, line break included.
			Assert.Equal(Encoding.GetEncoding(932).GetBytes(text), File.ReadAllBytes("Sample.txt"));
			// Reloading drops the settings held in memory, so the new form can only get these
			// values from what closing saved.
			Settings.GetType().GetMethod("Reload").Invoke(Settings, null);
			// The fixture's Dispose then disposes this second form.
			this.form = Show();
			Assert.Equal(text, this.Find<TextBox>("txtBoxView").Text);
			Assert.Equal("見本", this.Find<TextBox>("txtWord").Text);
			Assert.Equal(20, this.Find<TrackBar>("trbFontSize").Value);
		}
	}
}
