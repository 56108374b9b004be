// Stand-in for Ookii.Dialogs, which NuGet does not serve here: the one dialog that
// FileLodingBrowser uses, handing on to Windows Forms' OpenFileDialog when it is shown.
using System.IO;
using System.Windows.Forms;

namespace Ookii.Dialogs
{
    public class VistaOpenFileDialog
    {
        OpenFileDialog mDialog;

        public string Filter { get; set; }
        public int FilterIndex { get; set; }
        public string Title { get; set; }
        public string FileName { get; private set; }

        public DialogResult ShowDialog()
        {
            mDialog = new OpenFileDialog { Filter = Filter, FilterIndex = FilterIndex, Title = Title };
            DialogResult result = mDialog.ShowDialog();
            FileName = mDialog.FileName;
            return result;
        }

        public Stream OpenFile()
        {
            return mDialog.OpenFile();
        }
    }
}
