/*
 * Checks printing through the form's private print document, rendering pages with a preview
 * controller and counting text lines on each page image.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace FontViewer.Tests {
	public class PrintTests : FormTest {
		/// <summary>
		/// Prints the form's document with a preview controller and gives, for each page, the number
		/// of text lines on it: the bands of rows with ink in the left half of the page.
		/// </summary>
		private int[] Print() {
			PreviewPrintController preview = new PreviewPrintController();
			PrintDocument document = (PrintDocument)this.Field("docPrint").GetValue(this.form);
			// A preview controller draws each page to an image instead of sending it to a printer.
			document.PrintController = preview;
			document.Print();
			return preview.GetPreviewPageInfo().Select(page => Lines((Bitmap)page.Image)).ToArray();
		}

		/// <summary>
		/// Counts bands of inked rows; with ink on rows 10–19 and 30–39 only, the result is 2.
		/// </summary>
		private static int Lines(Bitmap page) {
			int lines = 0;
			bool before = false;
			for (int y = 0; y < page.Height; y++) {
				bool ink = false;
				// Only the left half is scanned, and the scan of a row stops at its first inked
				// pixel.
				for (int x = 0; x < page.Width / 2 && !ink; x++) {
					Color pixel = page.GetPixel(x, y);
					// A pixel counts as ink when it is mostly opaque and darker than mid
					// brightness.
					ink = pixel.A > 128 && pixel.GetBrightness() < 0.5f;
				}
				// A line is counted where an inked row follows a row without ink.
				if (ink && !before) {
					lines++;
				}
				before = ink;
			}
			return lines;
		}

		[Fact]
		public void TextTabPrintsEveryLineOverPagesAndAgain() {
			this.Find<TextBox>("txtBoxView").Text = string.Join("\r\n", Enumerable.Repeat("xxxx", 80));
			int[] pages = this.Print();
			// The 80 lines must spread over more than one page, with none lost or doubled.
			Assert.True(pages.Length > 1);
			Assert.Equal(80, pages.Sum());
			// Printing a second time must give the same pages, so each run starts again from the
			// first line.
			Assert.Equal(pages, this.Print());
		}

		[Fact]
		public void TextTabPrintsACharacterLargerThanTheMarginsOnAPageOfItsOwn() {
			this.Find<ListBox>("lstFontName").SelectedItem = "DejaVu Sans";
			TrackBar size = this.Find<TrackBar>("trbFontSize");
			size.Value = size.Maximum;
			Raise(size, "OnScroll", EventArgs.Empty);
			this.Find<TextBox>("txtBoxView").Text = "WW";
			PrintDocument document = (PrintDocument)this.Field("docPrint").GetValue(this.form);
			// Margins in hundredths of an inch, left, right, top and bottom, leave less room than
			// one character at the largest size.
			document.DefaultPageSettings.Margins = new Margins(100, 100, 200, 200);
			int pages = 0;
			// Cancels a run that would never end.
			document.PrintPage += (sender, e) => e.Cancel = ++pages > 4;
			// Each W must end up alone on a page.
			Assert.Equal(new int[] { 1, 1 }, this.Print());
		}

		[Fact]
		public void CompareTabPrintsEachFontsNameAndSample() {
			this.Find<TabControl>("tabFunctions").SelectedIndex = 2;
			this.Find<TextBox>("txtWord").Text = "xxxx";
			ListBox fonts = this.Find<ListBox>("lstFontName");
			fonts.SetSelected(fonts.Items.IndexOf("DejaVu Sans"), true);
			fonts.SetSelected(fonts.Items.IndexOf("DejaVu Serif"), true);
			int compared = this.Find<ListBox>("lstFontCompare").Items.Count;
			Assert.True(compared >= 2);
			// Every compared font gives two lines, its name and its sample, all on one page.
			Assert.Equal(new int[] { 2 * compared }, this.Print());
		}

		[Fact]
		public void PreviewAndPageSetupOpenOnTheDocument() {
			object document = this.Field("docPrint").GetValue(this.form);
			Assert.Same(document, ((PrintPreviewDialog)this.ClickForBox("toolStripPrintPreview")).Document);
			// Each click must open a box, which ClickForBox closes.
			Assert.NotNull(this.ClickForBox("toolStripPrinterSetting"));
		}

		[Fact]
		public void PrintingIsOnlyForTheTextAndCompareTabs() {
			TabControl tabs = this.Find<TabControl>("tabFunctions");
			ToolStripItemCollection buttons = this.Find<ToolStrip>("toolStrip").Items;
			// Ends on tab 0 so the buttons are checked coming back from a tab where they are off.
			foreach (int tab in new int[] { 1, 2, 3, 0 }) {
				tabs.SelectedIndex = tab;
				// Only the even tabs, text and compare, may enable printing and preview.
				Assert.Equal(tab % 2 == 0, buttons["toolStripPrint"].Enabled);
				Assert.Equal(tab % 2 == 0, buttons["toolStripPrintPreview"].Enabled);
			}
		}
	}
}
