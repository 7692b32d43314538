using System;
using System.Windows.Forms;

namespace WallpaperChangerLite
{
  /// <summary>
  /// Text box that accepts only digits and backspace, and checks the number when Enter is pressed.
  /// </summary>
  public sealed class IntervalTextBox : TextBox
  {
    public IntervalTextBox()
    {
    }

    protected override void OnKeyPress(KeyPressEventArgs e)
    {
      // Pasted text does not go through OnKeyPress, so the text can still hold non-digits.
      if (Char.IsDigit(e.KeyChar)) // if integer are typed
        return; // then just let it through
      if (e.KeyChar == 8) // if backspace is typed
        return; // then just let it through
      // Enter is swallowed so no newline or default button action follows.
      if (e.KeyChar == 13) // if enter or return is typed
      {
        Validate(); // check the data
        e.Handled = true; // and don't let enter/return/newline through
        return;
      }
      e.Handled = true; // block every other key
    }

    // warn when the text is not a valid integer
    private void Validate()
    {
      // The parsed value is discarded; this only warns and never changes the text.
      try
      {
        // An empty box raises FormatException, and a number above int.MaxValue raises
        // OverflowException; both show the same warning.
        int.Parse(this.Text);
      }
      catch (ArgumentNullException e) // Text == null
      {
        System.Windows.Forms.MessageBox.Show(Constants.IntegerTooSmall, Constants.AppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }
      catch (FormatException e)
      {
        System.Windows.Forms.MessageBox.Show(Constants.IntegerTooSmall, Constants.AppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }
      catch (OverflowException e)
      {
        System.Windows.Forms.MessageBox.Show(Constants.IntegerTooSmall, Constants.AppName, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        return;
      }
    }

    protected override void OnLostFocus(EventArgs e)
    {
      base.OnLostFocus(e);
    }
  }
}
