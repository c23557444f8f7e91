/*
 * Checks that a new form takes its word, panel width and three sizes from the saved settings,
 * lists fonts and chooses the first one for the text tab.
 */
using System.Windows.Forms;
using Xunit;

namespace FontViewer.Tests {
	public class StartTests : FormTest {
		[Fact]
		public void StartLoadsSettingsFontsAndFirstFont() {
			Assert.Equal(Setting("Text"), this.Find<TextBox>("txtWord").Text);
			Assert.Equal(Setting("PanelWidth"), this.Find<Panel>("panel1").Width);
			Assert.Equal(Setting("FontSize"), this.Find<TrackBar>("trbFontSize").Value);
			Assert.Equal(Setting("KeyboardSize"), this.Find<TrackBar>("tbPicFontSize").Value);
			Assert.Equal(Setting("CharmapSize"), this.Find<TrackBar>("tbCharcodeSize").Value);
			ListBox fonts = this.Find<ListBox>("lstFontName");
			Assert.NotEmpty(fonts.Items);
			// The first font is chosen at start, and the text box uses it.
			Assert.Equal(0, fonts.SelectedIndex);
			TextBox text = this.Find<TextBox>("txtBoxView");
			Assert.Equal(fonts.Items[0], text.Font.Name);
			// The text box starts with the default sample text.
			Assert.StartsWith("あのイーハトーヴォ", text.Text);
		}
	}
}
