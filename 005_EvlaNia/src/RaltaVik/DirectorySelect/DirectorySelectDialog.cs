using System;
using System.Windows.Forms;

namespace RaltaVik.DirectorySelect
{
    /// <summary>
    /// Asks for a folder: SelectedPath is the folder shown first and, after OK, the folder chosen;
    /// Title is the text shown above the folders.
    /// </summary>
    public class DirectorySelectDialog : IDisposable
    {
        private readonly FolderBrowserDialog m_Dialog = new FolderBrowserDialog { ShowNewFolderButton = true };

        public string SelectedPath
        {
            get { return m_Dialog.SelectedPath; }
            set { m_Dialog.SelectedPath = value ?? string.Empty; }
        }

        public string Title
        {
            get { return m_Dialog.Description; }
            set { m_Dialog.Description = value; }
        }

        public DialogResult ShowDialog()
        {
            return m_Dialog.ShowDialog();
        }

        public void Dispose()
        {
            m_Dialog.Dispose();
        }
    }
}
