/*
 * Checks the font list: which families it shows, the charset filter, redrawing when the sample
 * word changes, the text tab's font and copying a name.
 */
using System;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FontViewer.Tests {
	public class FontListTests : FormTest {
		private ListBox fonts;

		public FontListTests() {
			this.fonts = this.Find<ListBox>("lstFontName");
		}

		private string[] Listed() {
			// Sorts ordinally so the check does not depend on the order the form lists them in.
			return this.fonts.Items.Cast<string>().OrderBy(name => name, StringComparer.Ordinal).ToArray();
		}

		[Fact]
		public void ListsRegularFontsAndFiltersThemByCharset() {
			// The expected list is every installed family that has a regular style.
			string[] regular = new InstalledFontCollection().Families.Where(family => family.IsStyleAvailable(FontStyle.Regular)).Select(family => family.Name).OrderBy(name => name, StringComparer.Ordinal).ToArray();
			Assert.Equal(regular, this.Listed());
			ComboBox charsets = this.Find<ComboBox>("cmbFontType");
			// libgdiplus reports DEFAULT_CHARSET for every font.
			charsets.SelectedIndex = 2;
			// Filter 2 keeps every font, filter 1 empties the list, and filter 0 brings every font
			// back.
			Assert.Equal(regular, this.Listed());
			charsets.SelectedIndex = 1;
			Assert.Empty(this.fonts.Items);
			charsets.SelectedIndex = 0;
			Assert.Equal(regular, this.Listed());
		}

		[Fact]
		public void EditingTheSampleWordRedrawsTheList() {
			int drawn = 0;
			// Counts owner draws, since the sample word is only seen in drawn items.
			this.fonts.DrawItem += delegate { drawn++; };
			this.Find<TextBox>("txtWord").Text = "sample";
			Assert.True(drawn > 0);
		}

		[Fact]
		public void TextTabShowsTheChosenFontAtTheChosenSize() {
			TextBox text = this.Find<TextBox>("txtBoxView");
			// Choosing a font must set both the text box font and the title.
			this.fonts.SelectedItem = "DejaVu Serif";
			Assert.Equal("DejaVu Serif", text.Font.Name);
			Assert.Equal("DejaVu Serif - Shampolyon", this.form.Text);
			TrackBar size = this.Find<TrackBar>("trbFontSize");
			size.Value = 30;
			// Raising OnScroll as a drag would is what applies the new size; the font name must
			// stay.
			Raise(size, "OnScroll", EventArgs.Empty);
			Assert.Equal("DejaVu Serif", text.Font.Name);
			Assert.Equal(30, text.Font.Size);
		}

		[Fact]
		public void DoubleClickCopiesTheFontName() {
			this.fonts.SelectedIndex = 2;
			Raise(this.fonts, "OnDoubleClick", EventArgs.Empty);
			// The clipboard must hold the name at the chosen index.
			Assert.Equal(this.fonts.Items[2], Clipboard.GetText());
		}
	}
}
