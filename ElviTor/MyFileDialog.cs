/*
 * A custom open and save dialog draws folders and files in a TreeView and filters the files by the
 * pattern picked in a type combo. Initialize calls InitDialog, which parses the filter string,
 * roots the tree, lists it and expands toward InitPath. Folders are listed lazily on expand. Node
 * state is kept in each node's Tag, compared by reference against three marker objects. Selecting
 * a node or typing a name runs UpdateSelection, which sets selectedFilePath and enables OK.
 * btnOK_Click builds the result, and Release adds the chosen extension when saving. Off WinCE, a
 * drive combo is filled and rescanned on device messages.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using System.Drawing;
using System.Runtime.InteropServices;
using QUADATIA.Win32;
using QUADATIA.UI.Controls;
using QUADATIA.StaticMethod;

namespace ElviTor
{
    public class MyFileDialog : FormEx
    {
        /// <summary>
        /// Drive type codes accepted for the drive list. They equal DriveType.Removable and
        /// DriveType.Fixed, which GetDriveType returns as an int.
        /// </summary>
        public const int DRIVE_REMOVABLE = 2;

        public const int DRIVE_FIXED = 3;

        // kernel32's GetDriveType, managed (no kernel32 under Mono): DriveType has the same codes.
        public static int GetDriveType(string nDrive) { try { return (int)new DriveInfo(nDrive).DriveType; } catch (ArgumentException) { return 0; } }

        /// <summary>
        /// The only message values OnWndProc reacts to. Any other message returns 0 without a
        /// rescan.
        /// </summary>
        private const int DBT_DEVNODES_CHANGED = 0x0219;
        private const int DBT_DEVICEARRIVAL = 0x8000;
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;

        /// <summary>
        /// 打开路径
        /// </summary>
        public string InitPath
        {
            get { return this.initPath; }
            // Read by InitDialog and by btnSDCard_Click, so a value set after InitDialog only
            // affects that button.
            set { this.initPath = value; }
        }

        /// <summary>
        /// 打开或保存标题
        /// </summary>
        public string Caption
        {
            // The caption is held in btnReturn, which is only shown on WinCE. Elsewhere Initialize
            // copies it into the form title, so it must be set before Initialize to appear there.
            get { return this.btnReturn.Text; }
            set { this.btnReturn.Text = value; }
        }

        /// <summary>
        /// 获取或设置 限制在文件对话框中显示文件类型
        /// <para>例如：工程文件(*.hprj)|*.hprj|(记事本)(*.txt)|*.txt|(应该是)(*.*)|*.*</para>
        /// </summary>
        public string Filter
        {
            // Read once by LoadFilters on the first InitDialog, so a value set later has no
            // effect. A string with no "(...)|pattern" entry falls back to a single "*.*" item.
            set { this.filter = value; }
        }

        /// <summary>
        /// 设置保存
        /// </summary>
        public bool IsSave
        {
            // Must be set before Initialize, which hides the name box in open mode.
            // UpdateSelection, btnOK_Click and Release all branch on it.
            get { return this.isSave; }
            set { this.isSave = value; }
        }

        /// <summary>
        /// 获取选择的类型序列
        /// </summary>
        public int SelectedType
        {
            // Index into both filterItems and the type combo's items. It is 0 until the combo's
            // selection changes.
            get { return this.selectedType; }
        }

        /// <summary>
        /// 获取选择的过滤器
        /// </summary>
        public string SelectedFilter
        {
            // Valid only once LoadFilters has filled filterItems: before that the list is empty
            // and the indexer throws. LoadNode and RefreshNode pass this pattern to GetFiles.
            get { return this.filterItems[this.selectedType].Pattern; }
        }

        /// <summary>
        /// 获取选择的文件路径
        /// </summary>
        public string SelectedFilePath
        {
            // In save mode this path may lack the type's extension until Release adds it.
            get { return this.selectedFilePath; }
        }

        /// <summary>
        /// 获取或设置 控制树可用性
        /// </summary>
        public bool TvEnable
        {
            get { return this.tvEnable; }
            // Read by InitDialog, LoadNode and Initialize. False lists no subfolders and roots the
            // tree at InitPath.
            set { this.tvEnable = value; }
        }

        /// <summary>
        /// 获取结果
        /// </summary>
        public FileDialogResult MyResult
        {
            get
            {
                // Holds a default FileDialogResult until btnOK_Click replaces it, and stays the
                // default after Cancel. Release may then rewrite its path and name with the added
                // extension.
                return this.result;
            }
        }

        /// <summary>
        /// One entry of the type combo. Because LoadFilters adds each item to filterItems and to
        /// comboBoxType together, index i in one list matches index i in the other.
        /// </summary>
        private class FilterItem
        {
            public string Description = string.Empty;
            public string Pattern = string.Empty;
            public FilterItem(string pattern, string description)
            {
                this.Description = description;
                this.Pattern = pattern;
            }
        }
        private string initPath = Document.EnvironmentSet.PointLibraryPath;
        /// <summary>
        /// Each entry has the form "label(description)|pattern|". LoadFilters keeps only the text
        /// inside the parentheses and the pattern, and the first entry starts selected.
        /// </summary>
        private string filter = "工程文件(*.hprj)|*.hprj|坐标文件(*.cof2020)|*.cof2020|坐标文件(*.cof2025)|*.cof2025|坐标文件(*.cof2030)|*.cof2030|坐标文件(*.cof2050)|*.cof2050|坐标文件(*.cof7030)|*.cof7030|坐标文件(*.cof7050)|*.cof7050|坐标文件(*.xls)|*.xls|坐标文件(*.xlsx)|*.xlsx|坐标文件(*.csv)|*.csv|控制点文件(*.njz)|*.njz|控制点文件(*.scsq)|*.scsq|数据文件(*.dat)|*.dat|数据文件(*.Prt)|*.prt|数据文件(*.xml)|*.xml|数据文件(*.Hios)|*.hios|数据文件(*.afm)|*.afm|数据文件(*.dp)|*.dp|数据文件(*.tmp)|*.tmp|电子手簿记录(*.jou)|*.jou|电子手簿记录(*.dt)|*.dt|电子手簿记录(*.rtk)|*.rtk|过滤器的文件名(*.ajdx)|*.ajdx|位置文件(*.lp)|*.lp|网图文件(*.cors)|*.cors|参考站位置文件(*.rnp)|*.rnp|所有文件(*.*)|*.*";

        /// <summary>
        /// 选择的类型
        /// </summary>
        private List<FilterItem> filterItems = new List<FilterItem>();

        /// <summary>
        /// Marker objects put in TreeNode.Tag and compared by reference. fileTag marks a file.
        /// folderTag marks a folder not yet listed, which may hold one placeholder child.
        /// loadedFolderTag marks a folder whose children are real.
        /// </summary>
        private object fileTag = new object();
        private object folderTag = new object();
        private object loadedFolderTag = new object();
        private bool isSave = false;
        /// <summary>
        /// Set by the first InitDialog call so later calls do not add filters or roots twice.
        /// </summary>
        private bool initialized = false;
        private int selectedType = 0;
        /// <summary>
        /// An empty string means nothing is chosen, and btnOK_Click then ignores the click.
        /// </summary>
        private string selectedFilePath = string.Empty;
        private FileDialogResult result = new FileDialogResult();
        private bool tvEnable = true;

        private IContainer components;
        private TreeView treeView1;
        private ImageButton btnOK;
        private ImageButton btnCancel;
        private TextBox textBox;
        private ComboBox comboBoxType;
        private ImageButton btnReturn;
        private ImageList imageList1;
        private ComboBox comboBox2;
        private ImageButton btnCDStart;
        private ImageButton btnSDCard;

        public MyFileDialog(Control b)
        {
            // The tree stays empty here and is filled when Initialize calls InitDialog.
            this.InitializeComponent();
            this.Boss = b;
        }

        protected override void Initialize()
        {
            base.Initialize();

            // InitDialog must run first: it adds the root node that the drive combo code below
            // reads through treeView1.Nodes[0].
            this.InitDialog();
            if (!this.isSave)
            {
                this.textBox.Visible = false;
                // In open mode the tree grows down over the hidden name box.
                this.treeView1.Height = this.textBox.Bottom - this.treeView1.Top;
            }
            this.treeView1.Focus();
            if (Environment.OSVersion.Platform == System.PlatformID.WinCE)
            {
                this.btnReturn.Visible = true;
                this.btnCDStart.Visible = false;
                this.btnSDCard.Visible = false;
                this.comboBox2.Visible = false;
            }
            else
            {
                this.Text = btnReturn.Text;

                this.btnReturn.Visible = false;
                this.comboBox2.Visible = true;
                this.btnCDStart.Visible = true;
                this.btnSDCard.Visible = true;
                // Drive letters A to Z as char codes 65 to 90. For example, 67 gives 'C' and the
                // name "C:", which is added when its type is removable or fixed.
                for (int i = 65; i < 65 + 26; i++)
                {
                    char r = (char)i;
                    string nDrive = r.ToString() + ":";
                    int iType = GetDriveType(nDrive);
                    if (iType == DRIVE_REMOVABLE || iType == DRIVE_FIXED)
                    {
                        this.comboBox2.Items.Add(nDrive);
                    }

                    // The handler is detached so this programmatic selection does not rebuild the
                    // tree. An index of -1 when the root's text is not in the list leaves the
                    // combo with no selection.
                    this.comboBox2.SelectedIndexChanged -= this.comboBox2_SelectedIndexChanged;
                    this.comboBox2.SelectedIndex = this.comboBox2.Items.IndexOf(this.treeView1.Nodes[0].Text);
                    this.comboBox2.SelectedIndexChanged += this.comboBox2_SelectedIndexChanged;
                }
                // Subscribed only off WinCE and removed in Release. Removing a delegate that was
                // never added is a no-op, so Release can remove it on every platform.
                MessageFilterManager.AllMessageFilter += this.OnWndProc;
            }

            // With TvEnable false the tree lists only the files of the initial path (see InitDialog),
            // and off WinCE the drive and shortcut controls are disabled, so the path cannot be changed.
            if (!this.TvEnable)
            {
                if (Environment.OSVersion.Platform != PlatformID.WinCE)
                {
                    this.comboBox2.Enabled = false;
                    this.btnCDStart.Enabled = false;
                    this.btnSDCard.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Runs for each message passed through MessageFilterManager. It returns 0 in every case,
        /// and the value is used only to trigger a rescan of drives A to Z.
        /// </summary>
        private int OnWndProc(IntPtr wnd, uint message, uint wParam, int lParam)
        {
            if (message != DBT_DEVNODES_CHANGED &&
                message != DBT_DEVICEARRIVAL &&
                message != DBT_DEVICEREMOVECOMPLETE)
            {
                return 0;
            }

            // Each letter is checked again: a drive now removable or fixed that is missing from
            // the list is added, and a listed one that no longer qualifies is removed.
            for (int i = 65; i < 65 + 26; i++)
            {
                char r = (char)i;
                string nDrive = r.ToString() + ":\\";
                int iType = GetDriveType(nDrive);
                int index = this.comboBox2.Items.IndexOf(nDrive);

                if (iType == DRIVE_REMOVABLE || iType == DRIVE_FIXED)
                {

                    if (index == -1)
                    {
                        // 添加盘
                        this.comboBox2.Items.Add(nDrive);
                        // The selection is restored without firing the handler, so adding a drive
                        // does not rebuild the tree.
                        this.comboBox2.SelectedIndexChanged -= this.comboBox2_SelectedIndexChanged;
                        this.comboBox2.SelectedIndex = this.comboBox2.Items.IndexOf(this.treeView1.Nodes[0].Text);
                        this.comboBox2.SelectedIndexChanged += this.comboBox2_SelectedIndexChanged;
                    }
                }
                else
                {
                    if (index != -1)
                    {
                        this.comboBox2.Items.RemoveAt(index);
                    }
                }
            }

            return 0;
        }

        protected override void Release()
        {
            // The ".hrtk" pattern takes the path as it is. When saving, every other pattern except
            // a ".*" one gets its extension appended when the path lacks it. Substring(1) drops the
            // leading '*', so "*.dat" gives ".dat" and "survey" becomes "survey.dat". The match is
            // case-insensitive, so "SURVEY.DAT" is left unchanged. A file picked to open is taken
            // as listed, since the pattern may list "x.data" under "*.dat".
            if (this.SelectedFilter == ".hrtk")
            {
                this.result.SelectedFileFullPath = this.SelectedFilePath;
            }
            else
            {
                if (this.isSave && !this.SelectedFilter.EndsWith(".*") && !selectedFilePath.EndsWith(this.SelectedFilter.Substring(1), StringComparison.CurrentCultureIgnoreCase))
                {
                    selectedFilePath += this.SelectedFilter.Substring(1);
                    this.result.SelectedFileFullPath = selectedFilePath;
                    this.result.SelectedFileName = Path.GetFileName(selectedFilePath);
                }
            }
            // Pairs with the subscription made in Initialize.
            MessageFilterManager.AllMessageFilter -= this.OnWndProc;
            base.Release();
        }

        /// <summary>
        /// The regex yields the text inside the first parentheses as group 3 and the pattern up to
        /// the next '|' or the end as group 4. For "Text(*.txt)|*.txt|All(*.*)|*.*", it gives two
        /// items, ("*.txt", description "*.txt") and ("*.*", description "*.*"). The label before
        /// '(' is discarded.
        /// </summary>
        private void LoadFilters()
        {
            //add file type
            MatchCollection mc = Regex.Matches(this.filter, "((.*?)\\((.+?)\\))\\|(.+?)(\\||$)");
            if (mc.Count > 0)
            {
                foreach (Match m in mc)
                {
                    FilterItem item = new FilterItem(m.Groups[4].Value, m.Groups[3].Value);
                    this.filterItems.Add(item);
                    this.comboBoxType.Items.Add(item.Description);
                }
            }
            else
            {
                // With no match, the one fallback item keeps SelectedFilter valid.
                FilterItem item = new FilterItem("*.*", "All files");
                this.filterItems.Add(item);
                this.comboBoxType.Items.Add(item.Description);
            }
            if (this.comboBoxType.Items.Count > 0)
            {
                // This fires comboBoxType_SelectedIndexChanged. During InitDialog the tree is
                // still empty, so only selectedType is set.
                this.comboBoxType.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// The shell icon for the path is drawn onto a white bitmap of the image list's size, and
        /// that bitmap is appended. Each call adds one image, even for a path seen before, and
        /// returns its index. For example, a list holding 5 images returns 5.
        /// </summary>
        private int GetIconIndex(string path)
        {
            Win32API.FileInfomation fi = new Win32API.FileInfomation();
            Win32API.GetFileInfo(path, 0x00000080, ref fi, Marshal.SizeOf(fi), 0x0103);

            Bitmap bitmap = new Bitmap(this.imageList1.ImageSize.Width, this.imageList1.ImageSize.Height);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.Clear(Color.White);

                IntPtr hdc = graphics.GetHdc();
                Win32API.DrawIconEx(hdc, 0, 0, fi.hIcon, this.imageList1.ImageSize.Width, this.imageList1.ImageSize.Height, 0, 0, 0x0003);
                graphics.ReleaseHdc(hdc);
            }
            // The icon handle is released once its pixels are in the bitmap.
            Win32API.DestroyIcon(fi.hIcon);
            this.imageList1.Images.Add(bitmap);

            return this.imageList1.Images.Count - 1;
        }

        /// <summary>
        /// Replaces a folder node's placeholder with its real children. BeforeExpand calls it on
        /// every expand, and the tag checks make it do nothing for files and for folders already
        /// listed.
        /// </summary>
        private void LoadNode(TreeNode parent)
        {
            if (parent.Tag == this.fileTag ||
                parent.Tag == this.loadedFolderTag)
            {
                return;
            }
            this.SuspendLayout();

            Cursor.Current = Cursors.WaitCursor;

            // The tag is set before listing, so a second expand of the same node does not list it
            // again.
            parent.Tag = this.loadedFolderTag;
            parent.Nodes.Clear();

            DirectoryInfo dir = new DirectoryInfo(this.GetNodePath(parent));
            // Subfolders are skipped when TvEnable is false, which keeps the tree to one level of
            // files.
            DirectoryInfo[] dirs = this.tvEnable ? dir.GetDirectories() : new DirectoryInfo[0];
            // Only files matching the current filter are listed. Folders are listed, so the user can
            // navigate into them, unless TvEnable is false; a missing folder lists nothing.
            FileInfo[] files = dir.Exists ? dir.GetFiles(this.SelectedFilter) : new FileInfo[0];
            Array.Sort(dirs, new DirectoryInfoCompare());
            Array.Sort(files, new FileInfoCompare());

            foreach (DirectoryInfo i in dirs)
            {
                // Folders with the System attribute are not shown.
                if ((i.Attributes & FileAttributes.System) == 0)
                {
                    TreeNode node = new TreeNode(i.Name);
                    node.SelectedImageIndex = node.ImageIndex = this.GetIconIndex(i.FullName);
                    node.Tag = this.folderTag;
                    // One placeholder child, the name of the first file or subfolder, gives a
                    // non-empty folder an expand glyph. LoadNode clears it on first expand. An
                    // empty folder gets no child and so no glyph.
                    if (i.GetFiles().Length > 0)
                    {
                        node.Nodes.Add(i.GetFiles()[0].Name);
                    }
                    else if (i.GetDirectories().Length > 0)
                    {
                        node.Nodes.Add(i.GetDirectories()[0].Name);
                    }
                    parent.Nodes.Add(node);
                }
            }

            foreach (FileInfo f in files)
            {
                TreeNode node = new TreeNode(f.Name);
                node.SelectedImageIndex = node.ImageIndex = this.GetIconIndex(f.FullName);
                node.Tag = this.fileTag;
                parent.Nodes.Add(node);
            }

            Cursor.Current = Cursors.Default;

            this.ResumeLayout();
        }

        /// <summary>
        /// Brings the file nodes under parent in line with the current filter and recurses into
        /// listed folders. Only file nodes are added or removed, and folder nodes are kept as they
        /// are.
        /// </summary>
        private void RefreshNode(TreeNode parent)
        {
            Cursor.Current = Cursors.WaitCursor;

            DirectoryInfo dir = new DirectoryInfo(this.GetNodePath(parent));
            FileInfo[] files = dir.GetFiles(this.SelectedFilter);
            Array.Sort(files, new FileInfoCompare());

            List<TreeNode> removed = new List<TreeNode>();

            List<FileInfo> added = new List<FileInfo>();
            added.AddRange(files);

            foreach (TreeNode node in parent.Nodes)
            {
                // An expanded listed folder is refreshed in place. A collapsed one with no
                // children is refreshed, then expanded and selected. A collapsed one with children
                // goes back to folderTag, so its next expand relists it through LoadNode with the
                // new pattern.
                if (node.Tag == this.loadedFolderTag)
                {
                    if (node.IsExpanded)
                    {
                        this.RefreshNode(node);
                    }
                    else
                    {
                        if (node.Nodes.Count == 0)
                        {
                            this.RefreshNode(node);

                            node.Expand();
                            this.treeView1.SelectedNode = node;
                            node.EnsureVisible();
                        }
                        else
                        {
                            node.Tag = this.folderTag;
                        }
                    }
                }
                else if (node.Tag == this.fileTag)
                {
                    bool found = false;
                    foreach (FileInfo f in files)
                    {
                        // Matching ignores case. A matched file is dropped from "added" so it is
                        // not inserted twice, and a node with no match is queued for removal.
                        if (string.Compare(f.FullName, this.GetNodePath(node), true) == 0)
                        {
                            added.Remove(f);
                            found = true;
                            break;
                        }
                    }
                    if (!found)
                    {
                        removed.Add(node);
                    }
                }
            }

            // Nodes are removed after the loop because changing parent.Nodes during the foreach
            // would break the enumeration.
            foreach (TreeNode node in removed)
            {
                node.Remove();
            }

            // New files are appended after the existing nodes, not placed in sorted position.
            foreach (FileInfo f in added)
            {
                TreeNode node = new TreeNode(f.Name);
                node.SelectedImageIndex = node.ImageIndex = this.GetIconIndex(f.FullName);
                node.Tag = this.fileTag;
                parent.Nodes.Add(node);
            }

            Cursor.Current = Cursors.Default;
            this.treeView1.Focus();
        }

        /// <summary>
        /// Walks a path one segment at a time, consuming p. It matches each segment against a
        /// child's text with trailing separators trimmed, so "C:" matches a root "C:\". It stops at
        /// the first segment with no match, and an empty segment from a doubled or trailing
        /// separator matches nothing.
        /// </summary>
        private void ExpandPath(List<string> p, TreeNodeCollection nodes)
        {
            string name = p[0];
            TreeNode found = null;
            foreach (TreeNode child in nodes)
            {
                if (child.Text.TrimEnd(Path.DirectorySeparatorChar) == name)
                {
                    // Expand fires BeforeExpand, which lists the child, so the next level exists
                    // before the recursion searches it.
                    child.Expand();
                    found = child;
                    break;
                }
            }
            if (found == null)
            {
                return;
            }
            this.treeView1.SelectedNode = found;
            this.treeView1.SelectedNode.EnsureVisible();

            // The matched segment is removed from the shared list, and the recursion continues
            // with the rest against the found node's children.
            p.RemoveAt(0);
            if (p.Count > 0)
            {
                this.ExpandPath(p, found.Nodes);
            }
            this.treeView1.Focus();
        }

        /// <summary>
        /// Runs once per dialog. LoadFilters must come before LoadNode because listing files reads
        /// SelectedFilter from filterItems.
        /// </summary>
        public void InitDialog()
        {
            if (this.initialized)
            {
                return;
            }

            this.initialized = true;
            this.LoadFilters();

            this.treeView1.SuspendLayout();
            // The tree starts rooted at the startup folder and then expands toward initPath.
            // Segments of initPath outside that root are not found, and expansion stops there.
            // With TvEnable false the root is initPath itself, shown open.
            TreeNode root = new TreeNode(Path.GetFullPath(this.tvEnable ? Application.StartupPath : this.initPath));
            root.SelectedImageIndex = root.ImageIndex = this.GetIconIndex(root.Text);
            root.Tag = this.folderTag;
            this.treeView1.Nodes.Add(root);
            this.LoadNode(root);
            // With TvEnable false the root is InitPath, opened so its files show at once.
            if (!this.tvEnable) root.Expand();

            List<string> p = new List<string>();
            p.AddRange(this.initPath.Split(Path.DirectorySeparatorChar));
            this.ExpandPath(p, this.treeView1.Nodes);
            this.treeView1.ResumeLayout();
        }

        /// <summary>
        /// Sets selectedFilePath and OK's state from the selected node and, in save mode, the name
        /// box. Picking a file in save mode runs it twice: first with the old text, then through
        /// TextChanged after AfterSelect copies the file name in.
        /// </summary>
        private void UpdateSelection()
        {
            if (this.treeView1.SelectedNode == null)
            {
                this.btnOK.Enabled = false;
                return;
            }

            if (this.isSave)
            {
                if (this.textBox.Text == string.Empty)
                {
                    // With no name typed, a file node yields its folder path, not a file path.
                    if (this.treeView1.SelectedNode.Tag == this.fileTag)
                    {
                        this.selectedFilePath = Path.GetDirectoryName(this.GetNodePath(this.treeView1.SelectedNode));
                        this.btnOK.Enabled = true;
                    }
                    else
                    {
                        this.selectedFilePath = string.Empty;
                        this.btnOK.Enabled = false;
                    }
                }
                else
                {
                    if (this.treeView1.SelectedNode.Tag == this.fileTag)
                    {
                        // A typed name goes beside the selected file, or inside the selected
                        // folder. For example, folder "D:\Data" with "pts" gives "D:\Data\pts".
                        this.selectedFilePath = Path.GetDirectoryName(this.GetNodePath(this.treeView1.SelectedNode)) + Path.DirectorySeparatorChar + this.textBox.Text;
                    }
                    else
                    {
                        this.selectedFilePath = this.GetNodePath(this.treeView1.SelectedNode) + Path.DirectorySeparatorChar + this.textBox.Text;
                    }
                    this.btnOK.Enabled = true;
                }
            }
            else
            {
                if (this.treeView1.SelectedNode.Tag == this.fileTag)
                {
                    this.selectedFilePath = this.GetNodePath(this.treeView1.SelectedNode);
                    this.btnOK.Enabled = true;
                }
                else
                {
                    // The previous selectedFilePath is kept, and only the button is disabled.
                    this.btnOK.Enabled = false;
                }
            }
        }

        /// <summary>
        /// FullPath joins node texts with the TreeView path separator, which this code does not
        /// set, so its default "\" is then swapped for the platform separator. For example,
        /// "/home/x\Data" becomes "/home/x/Data" on a "/" system.
        /// </summary>
        private string GetNodePath(TreeNode node)
        {
            return node.FullPath.Replace("\\", Path.DirectorySeparatorChar.ToString());
        }

        /// <summary>
        /// Rebuilds the tree from scratch, rooted at the chosen drive, then lists and opens it.
        /// </summary>
        private void comboBox2_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.treeView1.SuspendLayout();
            this.treeView1.Nodes.Clear();

            TreeNode node = new TreeNode(this.comboBox2.Text);
            node.SelectedImageIndex = node.ImageIndex = this.GetIconIndex(node.Text);
            node.Tag = this.folderTag;
            this.treeView1.Nodes.Add(node);
            this.LoadNode(node);
            this.treeView1.Nodes[0].Expand();

            this.treeView1.ResumeLayout();
        }

        /// <summary>
        /// Roots the tree at the drive of the desktop folder, then expands toward the desktop
        /// itself. For example, "C:\Desktop" gives the root "C:\" and the segments "C:" and
        /// "Desktop".
        /// </summary>
        private void btnCDStart_Click(object sender, EventArgs e)
        {
            IntPtr pidl = ShellNotifications.GetPidlFromFolderID(IntPtr.Zero, ShellNotifications.CSIDL.CSIDL_DESKTOPDIRECTORY);
            string root = ShellNotifications.GetPathFromPidl(pidl);
            string rootPath = Path.GetPathRoot(root);
            this.treeView1.SuspendLayout();
            // The tree is rebuilt only when its root text differs. The drive combo is synced with
            // its handler detached so the tree is not built twice.
            if (this.treeView1.Nodes[0].Text != rootPath)
            {
                this.comboBox2.SelectedIndexChanged -= this.comboBox2_SelectedIndexChanged;
                this.comboBox2.SelectedIndex = this.comboBox2.Items.IndexOf(rootPath);
                this.comboBox2.SelectedIndexChanged += this.comboBox2_SelectedIndexChanged;
                this.treeView1.Nodes.Clear();

                TreeNode node = new TreeNode(rootPath);
                node.SelectedImageIndex = node.ImageIndex = this.GetIconIndex(node.Text);
                node.Tag = this.folderTag;
                this.treeView1.Nodes.Add(node);
                this.LoadNode(node);
            }

            List<string> p = new List<string>();
            p.AddRange(root.Split(Path.DirectorySeparatorChar));
            this.ExpandPath(p, this.treeView1.Nodes);
            this.treeView1.ResumeLayout();
            this.treeView1.Focus();
        }

        private void btnSDCard_Click(object sender, EventArgs e)
        {
            // The full path of the current working directory, which ends with a separator because
            // of the ".\" argument. The tree is then expanded toward InitPath.
            string rootPath = Path.GetFullPath(@".\");
            this.treeView1.SuspendLayout();
            if (this.treeView1.Nodes[0].Text != rootPath)
            {
                this.comboBox2.SelectedIndexChanged -= this.comboBox2_SelectedIndexChanged;
                this.comboBox2.SelectedIndex = this.comboBox2.Items.IndexOf(rootPath);
                this.comboBox2.SelectedIndexChanged += this.comboBox2_SelectedIndexChanged;
                this.treeView1.Nodes.Clear();

                TreeNode node = new TreeNode(rootPath);
                node.SelectedImageIndex = node.ImageIndex = this.GetIconIndex(node.Text);
                node.Tag = this.folderTag;
                this.treeView1.Nodes.Add(node);
                this.LoadNode(node);
            }

            List<string> p = new List<string>();
            p.AddRange(this.initPath.Split(Path.DirectorySeparatorChar));
            this.ExpandPath(p, this.treeView1.Nodes);
            this.treeView1.ResumeLayout();
            this.treeView1.Focus();
        }

        private void treeView1_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Lazy loading: the children are built just before the node opens.
            this.LoadNode(e.Node);
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            // UpdateSelection runs before the name box is filled, so the TextChanged it causes
            // runs UpdateSelection again with the new name.
            this.UpdateSelection();
            if (e.Node.Tag != this.fileTag)
            {
                return;
            }
            this.textBox.Text = e.Node.Text;
        }

        private void comboBoxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The whole tree is refreshed from the root so every listed folder shows files of the
            // new type.
            this.selectedType = this.comboBoxType.SelectedIndex;
            if (this.treeView1.Nodes.Count > 0)
            {
                this.RefreshNode(this.treeView1.Nodes[0]);
            }
        }

        /// <summary>
        /// In every branch that closes the dialog, the result takes the type description, the path
        /// as chosen (before any extension is added), its file name and the type index. Release may
        /// then add the extension.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (this.selectedFilePath == string.Empty)
            {
                return;
            }

            if (this.isSave)
            {
                // Overwriting needs an explicit Yes, and No is the default button. Answering No
                // leaves the dialog open with no result set. The file looked for is the one
                // Release will give, with the chosen type's extension added.
                string path = this.selectedFilePath;
                if (this.SelectedFilter != ".hrtk" && !this.SelectedFilter.EndsWith(".*") && !path.EndsWith(this.SelectedFilter.Substring(1), StringComparison.CurrentCultureIgnoreCase))
                {
                    path += this.SelectedFilter.Substring(1);
                }
                if (File.Exists(path))
                {
                    if (MessageBox.Show(Properties.Resources.ReplaceExistingFile + Path.GetFileName(path), Properties.Resources.ConfirmSaveAs, MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
                    {
                        // The last argument is true only in this overwrite branch, where IsCovered
                        // is also set.
                        this.result = new FileDialogResult(this.comboBoxType.Items[this.selectedType].ToString(), this.selectedFilePath, Path.GetFileName(this.selectedFilePath), this.selectedType, true);
                        this.result.IsCovered = true;
                        base.DialogResult = DialogResult.OK;
                    }
                }
                else
                {
                    this.result = new FileDialogResult(this.comboBoxType.Items[this.selectedType].ToString(), this.selectedFilePath, Path.GetFileName(this.selectedFilePath), this.selectedType, false);
                    base.DialogResult = DialogResult.OK;
                }
            }
            else
            {
                this.result = new FileDialogResult(this.comboBoxType.Items[this.selectedType].ToString(), this.selectedFilePath, Path.GetFileName(this.selectedFilePath), this.selectedType, false);
                base.DialogResult = DialogResult.OK;
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The result is left unchanged.
            base.DialogResult = DialogResult.Cancel;
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            this.UpdateSelection();
        }

        /// <summary>
        /// Return acts as OK and Escape as Cancel, through the same click handlers.
        /// </summary>
        protected override void RegistAccelerator()
        {
            base.AddKey(this.btnOK, Keys.Return, this.btnOK_Click);
            base.AddKey(this.btnCancel, Keys.Escape, this.btnCancel_Click);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls, applies their layout and text from resources, and wires the
        /// events. BeforeExpand, AfterSelect, TextChanged, both combo changes and the OK, Cancel
        /// and two shortcut buttons have handlers. btnReturn has no click handler and is used only
        /// to show the caption.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(MyFileDialog));
            this.treeView1 = new TreeView();
            this.imageList1 = new ImageList();
            this.btnOK = new ImageButton();
            this.btnCancel = new ImageButton();
            this.textBox = new TextBox();
            this.comboBoxType = new ComboBox();
            this.btnReturn = new ImageButton();
            this.comboBox2 = new ComboBox();
            this.btnCDStart = new ImageButton();
            this.btnSDCard = new ImageButton();
            this.SuspendLayout();
            // 
            // treeView1
            // 
            resources.ApplyResources(this.treeView1, "treeView1");
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.Name = "treeView1";
            this.treeView1.BeforeExpand += new TreeViewCancelEventHandler(this.treeView1_BeforeExpand);
            this.treeView1.AfterSelect += new TreeViewEventHandler(this.treeView1_AfterSelect);
            // 
            // imageList1
            // 
            resources.ApplyResources(this.imageList1, "imageList1");
            // 
            // btnOK
            // 
            this.btnOK.BackColor = Color.FromArgb(224, 224, 224);
            this.btnOK.BorderColor = Color.Black;
            this.btnOK.BorderStyle = ImageButton.BorderStyleType.Single;
            this.btnOK.ButtonStyle = ImageButton.ButtonStyleType.Standard;
            this.btnOK.ChangeCheckWhenClick = true;
            this.btnOK.Checked = false;
            this.btnOK.DrawFocusLine = false;
            resources.ApplyResources(this.btnOK, "btnOK");
            this.btnOK.ImageAlign = ImageButton.Align.Left;
            this.btnOK.ImageDisabled = (Bitmap)resources.GetObject("btnOK.ImageDisabled");
            this.btnOK.ImageEnabled = (Bitmap)resources.GetObject("btnOK.ImageEnabled");
            this.btnOK.ImageSize = new Size(20, 20);
            this.btnOK.IsCheckButton = false;
            this.btnOK.MoveText = true;
            this.btnOK.Name = "btnOK";
            this.btnOK.PressedColorForSingleBorder = Color.LightCyan;
            this.btnOK.Space = 2;
            this.btnOK.Tag = "OK";
            this.btnOK.TransparenceImage = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.BackColor = Color.FromArgb(224, 224, 224);
            this.btnCancel.BorderColor = Color.Black;
            this.btnCancel.BorderStyle = ImageButton.BorderStyleType.Single;
            this.btnCancel.ButtonStyle = ImageButton.ButtonStyleType.Standard;
            this.btnCancel.ChangeCheckWhenClick = true;
            this.btnCancel.Checked = false;
            this.btnCancel.DrawFocusLine = false;
            this.btnCancel.ImageAlign = ImageButton.Align.Left;
            this.btnCancel.ImageEnabled = (Bitmap)resources.GetObject("btnCancel.ImageEnabled");
            this.btnCancel.ImageSize = new Size(20, 20);
            this.btnCancel.IsCheckButton = false;
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.MoveText = true;
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.PressedColorForSingleBorder = Color.LightCyan;
            this.btnCancel.Space = 2;
            this.btnCancel.Tag = "Cancel";
            this.btnCancel.TransparenceImage = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // textBox
            // 
            resources.ApplyResources(this.textBox, "textBox");
            this.textBox.Name = "textBox";
            this.textBox.TextChanged += new EventHandler(this.textBox_TextChanged);
            // 
            // comboBoxType
            // 
            resources.ApplyResources(this.comboBoxType, "comboBoxType");
            this.comboBoxType.Name = "comboBoxType";
            this.comboBoxType.SelectedIndexChanged += new EventHandler(this.comboBoxType_SelectedIndexChanged);
            // 
            // btnReturn
            // 
            this.btnReturn.BackColor = Color.FromArgb(0, 128, 255);
            this.btnReturn.BorderColor = Color.Black;
            this.btnReturn.BorderStyle = ImageButton.BorderStyleType.Flat;
            this.btnReturn.ButtonStyle = ImageButton.ButtonStyleType.Flat;
            this.btnReturn.ChangeCheckWhenClick = true;
            this.btnReturn.Checked = false;
            this.btnReturn.DrawFocusLine = false;
            resources.ApplyResources(this.btnReturn, "btnReturn");
            this.btnReturn.ForeColor = Color.White;
            this.btnReturn.ImageAlign = ImageButton.Align.Left;
            this.btnReturn.ImageSize = new Size(0, 0);
            this.btnReturn.IsCheckButton = false;
            this.btnReturn.MoveText = false;
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.PressedColorForSingleBorder = Color.FromArgb(0, 128, 255);
            this.btnReturn.Space = 2;
            this.btnReturn.Tag = "Return";
            this.btnReturn.TransparenceImage = false;
            // 
            // comboBox2
            // 
            resources.ApplyResources(this.comboBox2, "comboBox2");
            this.comboBox2.Name = "comboBox2";
            this.comboBox2.SelectedIndexChanged += new EventHandler(this.comboBox2_SelectedIndexChanged);
            // 
            // btnCDStart
            // 
            this.btnCDStart.BackColor = Color.FromArgb(224, 224, 224);
            this.btnCDStart.BorderColor = Color.Black;
            this.btnCDStart.BorderStyle = ImageButton.BorderStyleType.Single;
            this.btnCDStart.ButtonStyle = ImageButton.ButtonStyleType.Standard;
            this.btnCDStart.ChangeCheckWhenClick = true;
            this.btnCDStart.Checked = false;
            this.btnCDStart.DrawFocusLine = false;
            this.btnCDStart.ImageAlign = ImageButton.Align.Left;
            this.btnCDStart.ImageEnabled = (Bitmap)resources.GetObject("btnCDStart.ImageEnabled");
            this.btnCDStart.ImageSize = new Size(20, 20);
            this.btnCDStart.IsCheckButton = false;
            resources.ApplyResources(this.btnCDStart, "btnCDStart");
            this.btnCDStart.MoveText = true;
            this.btnCDStart.Name = "btnCDStart";
            this.btnCDStart.PressedColorForSingleBorder = Color.LightCyan;
            this.btnCDStart.Space = 0;
            this.btnCDStart.Tag = "Desktop";
            this.btnCDStart.TransparenceImage = true;
            this.btnCDStart.Click += new EventHandler(this.btnCDStart_Click);
            // 
            // btnSDCard
            // 
            this.btnSDCard.BackColor = Color.FromArgb(224, 224, 224);
            this.btnSDCard.BorderColor = Color.Black;
            this.btnSDCard.BorderStyle = ImageButton.BorderStyleType.Single;
            this.btnSDCard.ButtonStyle = ImageButton.ButtonStyleType.Standard;
            this.btnSDCard.ChangeCheckWhenClick = true;
            this.btnSDCard.Checked = false;
            this.btnSDCard.DrawFocusLine = false;
            this.btnSDCard.ImageAlign = ImageButton.Align.Left;
            this.btnSDCard.ImageEnabled = (Bitmap)resources.GetObject("btnSDCard.ImageEnabled");
            this.btnSDCard.ImageSize = new Size(20, 20);
            this.btnSDCard.IsCheckButton = false;
            resources.ApplyResources(this.btnSDCard, "btnSDCard");
            this.btnSDCard.MoveText = true;
            this.btnSDCard.Name = "btnSDCard";
            this.btnSDCard.PressedColorForSingleBorder = Color.LightCyan;
            this.btnSDCard.Space = 0;
            this.btnSDCard.Tag = "Start";
            this.btnSDCard.TransparenceImage = true;
            this.btnSDCard.Click += new EventHandler(this.btnSDCard_Click);
            // 
            // MyFileDialog
            // 
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.btnSDCard);
            this.Controls.Add(this.btnCDStart);
            this.Controls.Add(this.comboBox2);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.comboBoxType);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.treeView1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "MyFileDialog";
            this.ResumeLayout(false);
        }
    }
}
