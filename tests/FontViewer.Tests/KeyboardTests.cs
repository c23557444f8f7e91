/*
 * Checks the on-screen keyboard tab, clicking keys by row and column in units of the form's
 * private key size.
 */
using System.Windows.Forms;
using Xunit;

namespace FontViewer.Tests {
	public class KeyboardTests : FormTest {
		private void ClickKey(int row, double column) {
			int key = (int)this.Field("keySize").GetValue(this.form);
			// Each row is shifted right by half a key per row; with a key of 40, row 1 and column
			// 2 give x = 120 and y = 60.
			Raise(this.Find<PictureBox>("pctKeyboard"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, (int)((column + 0.5) * key) + row * key / 2, row * key + key / 2, 0));
		}

		[Fact]
		public void ClickOnAKeyTypesItsCharacter() {
			this.Find<TabControl>("tabFunctions").SelectedIndex = 1;
			this.ClickKey(1, 2);
			this.ClickKey(0, 13);
			this.ClickKey(3, -1);
			// Shift is set through the private field, not by a click; after the four clicks the
			// text must read "e_".
			this.Field("onTheShift").SetValue(this.form, true);
			this.ClickKey(3, 10);
			Assert.Equal("e_", this.Find<TextBox>("txtKeyboard").Text);
		}
	}
}
