using System;
using System.Windows.Forms;

namespace Client
{
    /// <summary>
    /// Meldungen und Rückfragen an den Nutzer.
    /// </summary>
    public static class Dialog
    {
        /// <summary>
        /// Zeigt die Meldung an; standardmäßig eine MessageBox (Tests setzen eine eigene Anzeige).
        /// </summary>
        public static Func<string, string, MessageBoxButtons, MessageBoxIcon, DialogResult> Handler = MessageBox.Show;

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Handler(text, caption, buttons, icon);
        }
    }
}
