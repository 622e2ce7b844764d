/*
 * Shows message boxes with fixed buttons and icons. Every overload uses
 * MessageBoxOptions.DefaultDesktopOnly, and all but Info add RightAlign and RtlReading, so the
 * text reads right to left. Overloads without a title parameter fall back to the class-level
 * caption.
 */
using System.Windows.Forms;

namespace AppendFileReport
{
    public static class MsgBox
    {
        /// <summary>
        /// Caption used by the single-argument Alert and Simple overloads; the two-argument
        /// overloads ignore it and use the caller's title instead.
        /// </summary>
        private static string title = "MELDEVO מאקרו";

        /// <summary>
        /// Display 'alert' with RightAlign
        /// </summary>
        /// <param name="message"></param>
        public static void Alert(string message, string title)
        {
            // Exclamation icon with a single OK button; DefaultDesktopOnly places the box on the
            // active desktop, and RightAlign with RtlReading lays out the text right to left.
            MessageBox.Show(message, title,
            MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
            MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly | MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }

        /// <summary>
        /// Display 'alert' with RightAlign
        /// </summary>
        /// <param name="message"></param>
        public static void Alert(string message)
        {
            MessageBox.Show(message, title,
            MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
            MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly | MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }

        /// <summary>
        /// Display simple message with RightAlign
        /// </summary>
        /// <param name="message"></param>
        public static void Simple(string message, string title)
        {
            // Same layout as Alert but with MessageBoxIcon.None, so no icon is shown.
            MessageBox.Show(message, title,
            MessageBoxButtons.OK, MessageBoxIcon.None,
            MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly | MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }

        /// <summary>
        /// Display simple message with RightAlign
        /// </summary>
        /// <param name="message"></param>
        public static void Simple(string message)
        {
            MessageBox.Show(message, title,
            MessageBoxButtons.OK, MessageBoxIcon.None,
            MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly | MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }

        /// <summary>
        /// Display information message with LTR, with asterisk
        /// </summary>
        /// <param name="message"></param>
        public static void Info(string message, string title)
        {
            // The only overload without RightAlign and RtlReading, so its text is laid out left to
            // right; the form uses it for the report path message.
            MessageBox.Show(message, title,
            MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
            MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly);
        }

        /// <summary>
        /// Display information message with RightAlign, with asterisk
        /// </summary>
        /// <param name="message"></param>
        public static void InfoHeb(string message, string title)
        {
            MessageBox.Show(message, title,
            MessageBoxButtons.OK, MessageBoxIcon.Asterisk,
            MessageBoxDefaultButton.Button1, MessageBoxOptions.DefaultDesktopOnly | MessageBoxOptions.RightAlign | MessageBoxOptions.RtlReading);
        }
    }
}
