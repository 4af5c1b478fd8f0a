/*
 * Shows Windows Forms open-file, save-file and folder-browse dialogs and returns the chosen path,
 * or null when the user cancels or an error is shown. Each method creates its dialog inside try,
 * handles COMException separately from other failures, and disposes the current dialog in finally.
 * The file dialogs retry once with AutoUpgradeEnabled off; other exceptions are shown in a
 * MessageBox and swallowed, so callers receive null.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace RalleZa.CloudManagement.Azure.Utils
{
    /// <summary>
    /// We have to do a complicated try-catch here because
    /// the FileDialog implementation will sometimes fail with a COMException.
    /// However, if we create another instance of the FileDialog class and set AutoUpgradeEnabled to false,
    /// the UI of FileDialog is ugly as hell. Lucky for us, this solves the issue.
    /// </summary>
    internal static class DialogHelper
	{
    
        public static string GetOpenFileDialogResult(string filter)
        {
            // Declared outside try so that catch and finally can dispose whichever instance is
            // current.
            OpenFileDialog openFileDialog = null;
            try
            {
                openFileDialog = new OpenFileDialog {Filter = filter};
                return openFileDialog.ShowDialog() == DialogResult.OK ? openFileDialog.FileName : null;
            }
            catch (COMException)
            {
                //retry
                if (openFileDialog != null)
                    openFileDialog.Dispose();
                // If the retry dialog also throws, the sibling catch below does not handle it; the
                // exception reaches the caller after finally disposes this second dialog.
                openFileDialog = new OpenFileDialog {Filter = filter, AutoUpgradeEnabled = false};
                return openFileDialog.ShowDialog() == DialogResult.OK ? openFileDialog.FileName : null;
            }
            catch (Exception e)
            {
                // Any failure other than COMException is shown to the user, and the method falls
                // through to return null.
                MessageBox.Show(e.Message);
            }
            finally
            {
                // Runs after the return value has been computed, so FileName is read before the
                // dialog is disposed.
                if (openFileDialog != null)
                    openFileDialog.Dispose();
            }
            return null;
        }

        public static string GetSaveFileDialogResult(string filter)
        {
            SaveFileDialog saveFileDialog = null;
            try
            {
                saveFileDialog = new SaveFileDialog {Filter = filter};
                return saveFileDialog.ShowDialog() == DialogResult.OK ? saveFileDialog.FileName : null;
            }
            catch (COMException)
            {
                //retry
                if (saveFileDialog != null)
                    saveFileDialog.Dispose();
                // Same single retry as the open dialog; a second failure escapes to the caller.
                saveFileDialog = new SaveFileDialog { Filter = filter, AutoUpgradeEnabled = false };
                return saveFileDialog.ShowDialog() == DialogResult.OK ? saveFileDialog.FileName : null;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (saveFileDialog != null)
                    saveFileDialog.Dispose();
            }
            return null;
        }

		public static string GetFolderDialogResult()
		{
			FolderBrowserDialog folderDialog = null;
            try
            {
                folderDialog = new FolderBrowserDialog();
                return folderDialog.ShowDialog() == DialogResult.OK ? folderDialog.SelectedPath : null;
            }
            catch (COMException)
            {
                if (folderDialog != null)
                    folderDialog.Dispose();
                // Folder browsing has no retry dialog; the COMException becomes a plain Exception
                // that escapes the method, because the sibling catch does not see exceptions
                // thrown inside a catch.
                throw new Exception("Not supported.");
            }
            catch (Exception e)
            {
                // Non-COM failures are shown and swallowed, so the caller gets null, the same as a
                // cancel.
                MessageBox.Show(e.Message);
            }
            finally
            {
                if (folderDialog != null)
                    folderDialog.Dispose();
            }
            return null;
		}

	}
}
