/*
 * Constructing the class opens a modal column-mapping dialog at once, seeded from the template
 * record's field names, current mapping and tag. When the user presses OK, the chosen separator,
 * column order and angle type are stored. The chosen field names are converted to indices into the
 * template's StringList and written back as its ImportList. ImportData then runs, and its result
 * picks the success or failure message. If the dialog is cancelled, every field keeps its
 * constructor default and no import is attempted.
 */
namespace ElviTor
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using QUADATIA.Data;

    public partial class CustomInPut<T> where T: ICustomImport, new()
    {
        private List<string> listStrForOutPut;
        public List<T> readPtList;
        private string splitChar;
        private string strPath;
        private System.Windows.Forms.Control Tagboss;
        private T tempFormat;
        private AngleType _agType;

        public CustomInPut(T pt, string path, System.Windows.Forms.Control boss)
        {
            this.splitChar = string.Empty;
            this.strPath = string.Empty;
            this.listStrForOutPut = new List<string>();
            this._agType = AngleType.SecondToAng;
            this.readPtList = new List<T>();
            this.strPath = path;
            this.Tagboss = boss;
            this.tempFormat = pt;
            // The dialog and the import both run inside the constructor, so they have finished or
            // been cancelled by the time the caller gets the object.
            this.ShowImportDialog();
        }

        private void ShowImportDialog()
        {
            frmCustomImport import = new frmCustomImport(this.tempFormat.StringList, this.tempFormat.ImportList, this.tempFormat.TagString) {
                AgType = this._agType
            };
            if (import.ShowDialog(this.Tagboss) == DialogResult.OK)
            {
                this.splitChar = import.SplitChar;
                this.listStrForOutPut = import.ListStrForOutPut;
                this._agType = import.AgType;
                List<int> list = new List<int>();
                foreach (string str in this.listStrForOutPut)
                {
                    // IndexOf gives -1 for a name missing from StringList. For example, StringList
                    // {"Name","N","E"} with chosen {"E","Name"} yields ImportList {2,0}.
                    list.Add(this.tempFormat.StringList.IndexOf(str));
                }
                this.tempFormat.ImportList = list;
                if (this.ImportData())
                {
                    MessageBox.Show(Properties.Resources.ImportSucceeded);
                }
                else
                {
                    MessageBox.Show(Properties.Resources.ImportFailed);
                }
            }
        }
    }
}
