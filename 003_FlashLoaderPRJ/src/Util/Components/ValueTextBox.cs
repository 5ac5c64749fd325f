/*
 * TextBox that holds a float shown through a format string; Return acts as Tab, and the change and
 * validation events are limited to user edits. A text change made while the box has focus sets a
 * flag; Validated is raised only while that flag is set, and raising it clears the flag.
 */
using System;
using System.Windows.Forms;

namespace FlashLoader_PRJ.Util.Components
{
    public class ValueTextBox : TextBox
    {
        private string a_osFormatString = "0.0";
        private bool a_bContentChanged;

        #region -- Constructors ---------------------------------------------

        public ValueTextBox()
        {
            // Starts with "0" so the Value getter can parse the text before anything else is set.
            this.Text = "0";
        }

        #endregion -- Constructors ------------------------------------------

        #region -- Properties -----------------------------------------------

        public string Format
        {
            get { return a_osFormatString; }
            set { a_osFormatString = value; }
        }
        public float Value
        {
            get { return float.Parse(this.Text); }
            set { this.Text = value.ToString(a_osFormatString); }
        }

        #endregion -- Properties  -------------------------------------------

        #region -- Protected Methods ----------------------------------------

        //---------------------------------------------------------------------------
        protected override void OnTextChanged(EventArgs e)
        {
            // Changes made while the box is unfocused, including setting Value from code, raise no
            // TextChanged event and do not mark the content as changed.
            if (this.Focused)
            {
                a_bContentChanged = true;
                base.OnTextChanged(e);
            }
        }

        protected override void OnValidated(EventArgs e)
        {
            if (a_bContentChanged)
            {
                base.OnValidated(e);
                a_bContentChanged = false;
            }
        }

        protected override bool ProcessCmdKey(ref Message p_oMessage, Keys p_oKeys)
        {
            // Return in a message with code 0x100 is replaced by a Tab keystroke, so leaving the
            // box works as it does with Tab; returning true marks the key as handled.
            if ((p_oMessage.Msg == 0x100) && (p_oKeys == Keys.Return))
            {
                SendKeys.Send("\t");
                return (true);
            }
            else
            {
                return (base.ProcessCmdKey(ref p_oMessage, p_oKeys));
            }
        }
        #endregion -- Prioteced Methods -------------------------------------
    }
}
