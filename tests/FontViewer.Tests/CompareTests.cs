/*
 * Checks the compare tab, whose list mirrors the fonts chosen in the font list. The constructor
 * opens the tab and adds the fonts at 3 and 5 to the one chosen at start.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FontViewer.Tests {
	public class CompareTests : FormTest {
		private TabControl tabs;
		private ListBox fonts;
		private ListBox compared;

		public CompareTests() {
			this.tabs = this.Find<TabControl>("tabFunctions");
			this.fonts = this.Find<ListBox>("lstFontName");
			this.compared = this.Find<ListBox>("lstFontCompare");
			this.tabs.SelectedIndex = 2;
			this.fonts.SetSelected(3, true);
			this.fonts.SetSelected(5, true);
		}

		[Fact]
		public void ChosenFontsAreComparedAndChosenAgainOnReturn() {
			// Index 0 is in the choice because the form chooses the first font at start.
			object[] chosen = this.fonts.SelectedItems.Cast<object>().ToArray();
			Assert.Equal(new int[] { 0, 3, 5 }, this.fonts.SelectedIndices.Cast<int>());
			Assert.Equal(chosen, this.compared.Items.Cast<object>());
			// The title is the bare name while no compared font is chosen.
			Assert.Equal("Shampolyon", this.form.Text);
			// Leaving the tab and coming back must keep both the choice and the compared list.
			this.tabs.SelectedIndex = 0;
			this.tabs.SelectedIndex = 2;
			Assert.Equal(new int[] { 0, 3, 5 }, this.fonts.SelectedIndices.Cast<int>());
			Assert.Equal(chosen, this.compared.Items.Cast<object>());
			this.compared.SelectedIndex = 1;
			// Choosing a compared font puts its name before the name in the title.
			Assert.Equal(this.compared.Items[1] + " - Shampolyon", this.form.Text);
		}

		[Fact]
		public void ANewFilterDropsTheChoice() {
			this.tabs.SelectedIndex = 0;
			// libgdiplus reports no font as ANSI, so this filter empties the list.
			this.Find<ComboBox>("cmbFontType").SelectedIndex = 1;
			this.tabs.SelectedIndex = 2;
			// Coming back after the filter changed must show nothing compared.
			Assert.Empty(this.compared.Items);
		}

		[Fact]
		public void DoubleClickCopiesTheComparedFontOnly() {
			this.compared.SelectedIndex = 1;
			// The font list is double-clicked after the compared list; the clipboard must still
			// hold the compared font, so on this tab the font list copies nothing.
			Raise(this.compared, "OnDoubleClick", EventArgs.Empty);
			Raise(this.fonts, "OnDoubleClick", EventArgs.Empty);
			Assert.Equal(this.compared.Items[1], Clipboard.GetText());
		}
	}
}
