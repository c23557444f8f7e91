/*
 * Checks the character grid on the fourth tab: clicks on its cells, wheel scrolling and the
 * cell-size bar. ClickCell turns a row and column into pixel coordinates from the size bar's
 * current value. The constructor selects the tab before the controls are looked up, so every test
 * starts on it.
 */
using System.Drawing;
using System.Windows.Forms;
using Xunit;

namespace FontViewer.Tests {
	public class CharsetTests : FormTest {
		private PictureBox grid;
		private VScrollBar bar;
		private TrackBar size;

		public CharsetTests() {
			this.Find<TabControl>("tabFunctions").SelectedIndex = 3;
			this.grid = this.Find<PictureBox>("pctCharset");
			this.bar = this.Find<VScrollBar>("sbCharset");
			this.size = this.Find<TrackBar>("tbCharcodeSize");
		}

		/// <summary>Clicks the grid at a row and column of cells, the row labels being column -1.</summary>
		private void ClickCell(int row, int column) {
			// The size bar's value is the side of one square cell in pixels.
			int cell = this.size.Value;
			// The row labels are as wide as "E0FF" drawn at half the cell size, so column 0 starts
			// there and column -1 lands on the labels.
			int labels = TextRenderer.MeasureText("E0FF", new Font(this.form.Font.Name, cell / 2)).Width;
			// Aims at the cell's centre: with a cell of 20, row 5 and column 1 give x = labels +
			// 30 and y = 110.
			Raise(this.grid, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, labels + column * cell + cell / 2, row * cell + cell / 2, 0));
		}

		[Fact]
		public void ClickPutsTheCellsCharacterIntoThePreview() {
			TextBox preview = this.Find<TextBox>("txtCharsetPreview");
			this.ClickCell(5, 1);
			Assert.Equal("A", preview.Text);
			// A click on the labels and a click past the last column must both leave the preview
			// unchanged.
			this.ClickCell(5, -1);
			this.ClickCell(5, 16);
			Assert.Equal("A", preview.Text);
			// The bar counts in pixels, so twice the cell size scrolls two rows down.
			this.bar.Value = 2 * this.size.Value;
			this.ClickCell(5, 1);
			Assert.Equal("Aa", preview.Text);
		}

		[Fact]
		public void WheelScrollsByRowsWithinTheRange() {
			int step = SystemInformation.MouseWheelScrollLines * this.size.Value;
			// A delta of -120 is one notch down and should scroll
			// SystemInformation.MouseWheelScrollLines rows.
			Raise(this.form, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, -120));
			Assert.Equal(step, this.bar.Value);
			// Two notches up would go below zero, so the value must stop at the minimum.
			Raise(this.form, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 0, 0, 240));
			Assert.Equal(this.bar.Minimum, this.bar.Value);
		}

		[Fact]
		public void SizeBarSetsTheScrollRangeAndPreviewFont() {
			// Starts at the old maximum, so the value has to stay inside the new, possibly
			// smaller, range.
			this.bar.Value = this.bar.Maximum;
			this.size.Value = 20;
			Raise(this.size, "OnScroll", System.EventArgs.Empty);
			Assert.Equal(0xFFF * 20, this.bar.Maximum);
			Assert.InRange(this.bar.Value, 0, this.bar.Maximum);
			Assert.Equal(20, this.Find<TextBox>("txtCharsetPreview").Font.Size);
		}
	}
}
