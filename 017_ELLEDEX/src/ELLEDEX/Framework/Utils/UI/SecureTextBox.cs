/*
 * Keeps a password in a SecureString while editing shows it in Text as one asterisk per character.
 * Typing and Backspace are applied to the secret in OnKeyPress, and Delete in IsInputKey. Each
 * works from the caret and selection of the masked text, whose positions match the secret one to
 * one. Paste, cut, clear and the context menu are blocked in WndProc, so nothing reaches Text
 * without passing through those handlers. An out-of-range index while editing wipes both the
 * secret and the text. Static helpers convert between plain strings and SecureStrings.
 */
using System;
using System.Security;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Windows.Forms;

namespace ELLEDEX.Framework.Utils.UI
{
	/// <summary>
	/// Fixed for KeyDel and Backspace
	/// </summary>
    public class SecureTextBox : TextBox
    {
        /// <summary>
        /// The secret itself. Its length equals Text's length after each handled edit, which lets
        /// caret positions index it directly.
        /// </summary>
        private SecureString str = new SecureString();
        private System.ComponentModel.IContainer components;

        public SecureTextBox()
        {
            InitializeComponent();
            this.UseSystemPasswordChar = true;
        }

        public SecureString SecureText
        {
            get { return str; }
            set
            {
                this.str = value;
                // The box shows only the length: a six-character secret becomes "******".
                this.Text = new string('*', str.Length);
            }
        }

        /// <summary>A missing text (a setting never stored) gives an empty secret.</summary>
        public static SecureString SetSecureString(string text)
        {
            SecureString secureText = new SecureString();
            foreach (char ch in (text ?? string.Empty).ToCharArray())
            {
                secureText.AppendChar(ch);
            }

            return secureText;
        }

        public static string GetSecureText(SecureString secureString)
        {
            char[] charArray = new char[secureString.Length];
            IntPtr stringPointer = IntPtr.Zero;
            try
            {
                // Copies the secret into unmanaged memory. The finally block zeroes and frees that
                // memory even if the copy throws.
                stringPointer = Marshal.SecureStringToGlobalAllocUnicode(secureString);
                charArray = new char[secureString.Length];
                Marshal.Copy(stringPointer, charArray, 0, secureString.Length);
            }
            finally
            {
                if (stringPointer != IntPtr.Zero) { Marshal.ZeroFreeGlobalAllocUnicode(stringPointer); }
            }

            // The result is an ordinary managed string holding the secret's characters.
            return new string(charArray).ToString();
        }

        /// <summary>
        /// Same unmanaged round trip as the static overload, applied to this box's own secret and
        /// returned as a character array.
        /// </summary>
        private char[] GetSecureText()
        {
            char[] charArray = new char[this.str.Length];
            IntPtr stringPointer = IntPtr.Zero;
            try
            {
                stringPointer = Marshal.SecureStringToGlobalAllocUnicode(this.str);
                charArray = new char[this.str.Length];
                Marshal.Copy(stringPointer, charArray, 0, this.str.Length);
            }
            finally
            {
                if (stringPointer != IntPtr.Zero) { Marshal.ZeroFreeGlobalAllocUnicode(stringPointer); }
            }

            return charArray;
        }

        private void SetSecureText(string value)
        {
            // Appends to whatever the secret already holds and shows value as Text. Null or empty
            // input changes nothing.
            if (!string.IsNullOrEmpty(value))
            {
                char[] charArray = value.ToCharArray();
                for (int i = 0; i < charArray.Length; i++)
                {
                    this.str.AppendChar(charArray[i]);
                }
                this.Text = value;
            }
        }

        protected override void WndProc(ref Message m)
        {
            const int WM_PASTE = 0x0301;
            // Blocked messages return without reaching the base control, so pasted or cut text
            // can't change Text without the matching change to str.
            if (m.Msg == WM_PASTE)
            {
                return;
            }

            const int WM_CUT = 0x0300;
            if (m.Msg == WM_CUT)
            {
                return;
            }

            const int WM_CLEAR = 0x0302;
            if (m.Msg == WM_CLEAR)
            {
                return;
            }

            const int WM_CONTEXTMENU = 0x007B;
            if (m.Msg == WM_CONTEXTMENU)
            {
                return;
            }

            base.WndProc(ref m);
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            try
            {
                int selStart = this.SelectionStart;
                // Backspace is handled entirely here and marked handled, so the base control never
                // edits Text for it.
                if (e.KeyChar == (char)((int)Keys.Back))
                {
                    if ((this.SelectionLength == 0) && (selStart > 0) && (selStart <= this.str.Length))
                    {
                        // Removes the character before the caret. With "abcd" and the caret at 3,
                        // index 2 goes, leaving "abd", Text "***" and the caret at 2.
                        selStart -= 1;
                        this.str.RemoveAt(selStart);
                        this.Text = new string('*', this.str.Length);
                        this.SelectionStart = selStart;
                    }
                    else if (this.SelectionLength > 0)
                    {
                        // Each RemoveAt shifts later characters left, so removing at the same
                        // index SelectionLength times deletes the selection. Start 1 and length 2
                        // on "abcd" leave "ad".
                        for (int i = 0; i < this.SelectionLength; i++)
                        {
                            this.str.RemoveAt(this.SelectionStart);
                        }
                        this.Text = new string('*', this.str.Length);
                        this.SelectionStart = selStart;
                    }
                    e.Handled = true;
                    return;
                }
                else if (!char.IsControl(e.KeyChar) && !char.IsHighSurrogate(e.KeyChar) && !char.IsLowSurrogate(e.KeyChar) && this.IsInputChar(e.KeyChar))
                {
                    // Surrogate halves are excluded above, so each keystroke adds exactly one
                    // UTF-16 unit. A typed character first replaces any selection, using the same
                    // repeated removal as Backspace.
                    if (this.SelectionLength > 0)
                    {
                        for (int i = 0; i < this.SelectionLength; i++)
                        {
                            this.str.RemoveAt(this.SelectionStart);
                        }
                    }

                    // At the end of the secret the character is appended; otherwise it is inserted
                    // at the caret. The caret then moves one past it.
                    if (selStart == this.str.Length)
                    {
                        this.str.AppendChar(e.KeyChar);
                    }
                    else
                    {
                        this.str.InsertAt(selStart, e.KeyChar);
                    }

                    this.Text = new string('*', this.str.Length);
                    selStart += 1;
                    this.SelectionStart = selStart;
                    e.Handled = true;
                    return;
                }
            }
            catch (ArgumentOutOfRangeException ex) { HandleException(ex); }

            // Control characters other than Backspace, and keys after a caught range error, fall
            // through to the base handler.
            base.OnKeyPress(e);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            try
            {
                // Delete is recognised by key code, ignoring modifiers. The secret loses the whole
                // selection, part of it, or the character right of the caret; Text is not rebuilt
                // here.
                if ((keyData & Keys.KeyCode) == Keys.Delete)
                {
                    if (this.SelectionLength == this.str.Length) { this.str.Clear(); }
                    else if (this.SelectionLength > 0)
                    {
                        for (int i = 0; i < this.SelectionLength; i++)
                        {
                            this.str.RemoveAt(this.SelectionStart);
                        }
                    }
                    else if (((keyData & Keys.Delete) == Keys.Delete) && (this.SelectionStart < this.Text.Length))
                    {
                        this.str.RemoveAt(this.SelectionStart);
                    }

                    // Returning true makes the control treat Delete as an input key.
                    return true;
                }
            }
            catch (ArgumentOutOfRangeException ex) { HandleException(ex); }

            return base.IsInputKey(keyData);
        }

        /// <summary>
        /// Recovers from an index out of step with the secret by emptying both the secret and the
        /// visible text.
        /// </summary>
        private void HandleException(Exception ex)
        {
            this.str.Clear();
            this.Text = string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
    }
}
