using System;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using SelviZa.ViewPlexLib;

namespace SelviZa.ViewPlexLib
{
    /// <summary>
    /// This class derives from TextBox. It anticipates the enter and escape keys
    /// being pressed.
    /// </summary>

    [ToolboxItem(true)]
    public class ValidatingTextBox : System.Windows.Forms.TextBox
    {
        public ValidatingTextBox()
        {
            base.KeyPress += new System.Windows.Forms.KeyPressEventHandler(ValidatingTextBox_HandleKeyPress);
        }

        private EntryEditedHandler ae = null;   // EntryEditedHandler
        private ZoomControl.EnumDisplayMode m_DisplayMode;


        #region Properties

        public ZoomControl.EnumDisplayMode DisplayMode
        {
            get
            {
                return m_DisplayMode;
            }
            set
            {
                m_DisplayMode = value;
            }
        }

        #endregion

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Return is caught here because a single-line TextBox would otherwise beep on it;
            // Escape is swallowed for the same reason without raising anything.
            if (keyData == Keys.Return)
            {
                this.OnEntryEdited();
                // Indicate that the message was handled so that a beep doesn't sound.
                return true;
            }
            else if (keyData == Keys.Escape)
            {
                // Indicate that the message was handled so that a beep doesn't sound.
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Only the Ctrl+V chord is swallowed here, so clipboard text never reaches the box
            // through that key.
            if (keyData == (Keys.V | Keys.Control))
                // Indicate that the message was handled so that a beep doesn't sound.
                // Suppress keypress Ctrl+V when user wants to insert a number from the clipboard
                return true;
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }

        private void ValidatingTextBox_HandleKeyPress(System.Object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            switch (m_DisplayMode)
            {
                case ZoomControl.EnumDisplayMode.Percent:
                    // Control characters pass through so Backspace and similar editing keys still
                    // work; only digits and '%' are typed in percent mode.
                    if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && e.KeyChar != '%')
                    {
                        e.Handled = true;
                        return;
                    }
                    break;
                case ZoomControl.EnumDisplayMode.Ratio:
                case ZoomControl.EnumDisplayMode.Scale:
                    // Ratio and Scale share one rule: digits and ':' only, plus control
                    // characters.
                    if (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && e.KeyChar != ':')
                    {
                        e.Handled = true;
                        return;
                    }
                    break;
            }
            // Display modes not listed above reach here and accept every character.
            e.Handled = false;
        }

        /// <summary>
        /// Nothing happens when no EntryEdited handler is attached.
        /// </summary>
        protected void OnEntryEdited()
        {
            // this method is called when the user hits enter.
            if (ae != null)
            {
                // Parse the entry.
                double val;
                // The handler always receives a result: either the parsed value with true, or
                // false with 0.0.
                if (ParseEntry(out val))
                {
                    ae(this, true, val);
                }
                else
                {
                    ae(this, false, 0.0);
                }
            }
        }

        private bool ParseEntry(out double val)
        {
            // The inverse of ZoomControl.SetDisplayText: "N %" is N/100, "Nx" is N (ratio), and
            // "a:b" is b/a in ratio and scale mode ("8:1" is 0.125, "1:4" is 4, "1:25" is 25).
            string text = Text.Trim();
            double div = 1.0;
            bool valid;
            val = 0.0;
            if (m_DisplayMode == ZoomControl.EnumDisplayMode.Percent)
            {
                valid = double.TryParse(text.TrimEnd('%'), out val);
                div = 100.0;
            }
            else if (m_DisplayMode == ZoomControl.EnumDisplayMode.Ratio && text.EndsWith("x"))
            {
                valid = double.TryParse(text.TrimEnd('x'), out val);
            }
            else
            {
                string[] parts = text.Split(':');
                valid = parts.Length == 2 && double.TryParse(parts[0], out div) && double.TryParse(parts[1], out val);
            }
            val /= div;
            return valid;
        }

        // Define a handler for the EntryEdited event.
        public delegate void EntryEditedHandler(Object sender, bool valid, double value);

        // Define an EntryEdited event.
        public event EntryEditedHandler EntryEdited
        {
            // Synchronized accessors lock the instance, so adding and removing handlers from
            // different threads cannot lose an update to the delegate chain.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                ae += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                ae -= value;
            }
        }
    }
}
