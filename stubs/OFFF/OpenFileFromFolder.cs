// Stand-in for the outside dialog library OFFF, with only the members this program calls. It hands
// on to WinForms' OpenFileDialog, opened in Folder under the program folder; Folder + FileName is
// then the chosen file's path relative to the program folder, e.g. "img/site.gif".
using System.IO;
using System.Windows.Forms;

namespace OFFF
{
    public class OpenFileFromFolder
    {
        private string _folder;
        private string _filter;
        private string _fileName;

        public string Folder
        {
            get { return _folder; }
            set { _folder = value; }
        }

        public string Filter
        {
            get { return _filter; }
            set { _filter = value; }
        }

        public string FileName
        {
            get { return _fileName; }
        }

        public DialogResult ShowDialog()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.InitialDirectory = Path.Combine(Application.StartupPath, _folder);
                dialog.Filter = _filter;
                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                    _fileName = "/" + Path.GetFileName(dialog.FileName);
                return result;
            }
        }
    }
}
