using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using ElviTor;
using ICSharpCode.SharpZipLib.Zip;
using QUADATIA.Data;
using Xunit;

namespace ElviTor.Tests
{
    /// <summary>Project tile: editors, import, export, delete archive, recompute, cross-section table.</summary>
    public class ProjectTileTests
    {
        static readonly BindingFlags Any = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        static ProjectTileTests()
        {
            Boxes.Run(() => RuntimeHelpers.RunClassConstructor(typeof(Document).TypeHandle));
        }

        static object Field(object o, string name) { return o.GetType().GetField(name, Any).GetValue(o); }
        static void Call(object o, string name) { o.GetType().GetMethod(name, Any).Invoke(o, new object[] { o, EventArgs.Empty }); }

        /// <summary>Answers the next dialog of type F: types the separator and runs the dialog's OK handler.</summary>
        static void Answer<F>(string split, string ok) where F : Form
        {
            Answer<F>(f =>
            {
                ((TextBox)Field(f, f is frmCustomImport ? "textBox1" : "tbx_Split")).Text = split;
                Call(f, ok);
            });
        }

        /// <summary>
        /// Runs answer on the next dialog of type F, on its thread. Watches every 2 ms so the answer is
        /// queued before Boxes (a 200 ms poll) closes it.
        /// </summary>
        static void Answer<F>(Action<F> answer) where F : Form
        {
            Thread w = new Thread(() =>
            {
                for (int i = 0; i < 10000; i++, Thread.Sleep(2))
                {
                    F f;
                    try { f = Application.OpenForms.OfType<F>().FirstOrDefault(x => x.Visible); }
                    catch (InvalidOperationException) { continue; }
                    if (f == null) continue;
                    f.BeginInvoke(new MethodInvoker(() => answer(f)));
                    return;
                }
            });
            w.IsBackground = true;
            w.Start();
        }

        [Fact]
        public void ControlPointEditor_RefusesAnEmptyName_ThenTakesTheTypedPoint()
        {
            ControlPoint p = new ControlPoint();
            DialogResult first = DialogResult.None, second = DialogResult.None;
            List<string> boxes = Boxes.Run(() =>
            {
                frmControlPointEditor f = new frmControlPointEditor();
                f.EditPoint = p;
                f.Show();
                Call(f, "btOK_Click");                       // name left empty
                first = f.DialogResult;
                ((Control)Field(f, "tbName")).Text = "K1";
                ((Control)Field(f, "tbX")).Text = "3375000.5";
                ((Control)Field(f, "tbh")).Text = "12.25";
                Call(f, "btOK_Click");
                second = f.DialogResult;
                f.Close();
            });
            Assert.Equal(new[] { "[] Enter a point name." }, boxes);
            Assert.NotEqual(DialogResult.OK, first);
            Assert.Equal(DialogResult.OK, second);
            Assert.Equal("K1", p.PointName);
            Assert.Equal(3375000.5, p.Xyh.x);
            Assert.Equal(12.25, p.Xyh.h);
        }

        [Fact]
        public void StakeImport_ReadsTheChosenColumns_AndSkipsTheHeaderLine()
        {
            string file = Path.GetTempFileName();
            File.WriteAllText(file, "name,x,y,h\nS1,3375100.125,530200.5,15.25\n\nS2,3375110,530210,16\n");
            try
            {
                CustomInPut<StakePoint> imp = null;
                StakePoint.StakeImportList = new List<int> { 1, 2, 3, 4 };   // name, x, y, h as the last import chose
                List<string> boxes = Boxes.Run(() =>
                {
                    Answer<frmCustomImport>(",", "button3_Click");
                    imp = new CustomInPut<StakePoint>(new StakePoint(), file, null);
                });
                Assert.Contains("[] Import succeeded", boxes);
                Assert.Equal(new[] { "S1", "S2" }, imp.readPtList.Select(q => q.PointName));
                Assert.Equal(3375100.125, imp.readPtList[0].Xyh.x);
                Assert.Equal(530200.5, imp.readPtList[0].Xyh.y);
                Assert.Equal(16.0, imp.readPtList[1].Xyh.h);
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void StoreExport_Custom_WritesEachPointOnALine()
        {
            string file = Path.GetTempFileName();
            try
            {
                StorePoint s = new StorePoint();
                s.PointName = "P1";
                s.Xyh = new XYH(3375000.1234, 530000.5, 20.25);
                s.Description = "kerb";
                CustomOutPut<StorePoint> exp = null;
                List<string> boxes = Boxes.Run(() =>
                {
                    Answer<frmCustomExport>(",", "btn_OK_Click");
                    exp = new CustomOutPut<StorePoint>(new List<StorePoint> { s }, file, null);
                });
                Assert.Contains("[] Export success", boxes);
                Assert.True(exp.Succeeded);
                string[] lines = File.ReadAllLines(file);
                Assert.Single(lines);
                string[] f = lines[0].Split(',');
                // Time, name, x, y, h ... at the settings' default precision (PrecisionIndex 4).
                Assert.Equal(new[] { "P1", "3375000.1234", "530000.5000", "20.2500" }, f.Skip(1).Take(4));
                Assert.Contains("kerb", f);
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void DeleteArchive_ZipDirectory_KeepsTheProjectFolderAtTheTop()
        {
            string root = Path.Combine(Path.GetTempPath(), "elvitor-zip-" + Guid.NewGuid().ToString("N"));
            string prj = Path.Combine(root, "T2"), zip = Path.Combine(root, "T2.zip");
            Directory.CreateDirectory(Path.Combine(prj, "Data"));
            File.WriteAllText(Path.Combine(prj, "Data", "store.sto"), "StorePoint,1,\n");
            try
            {
                // Program (the start class) is internal: its ZipDirectory is reached by name.
                MethodInfo zipDir = typeof(Document).Assembly.GetType("ElviTor.Program")
                    .GetMethod("ZipDirectory", new[] { typeof(string), typeof(string), typeof(string) });
                Assert.True((bool)zipDir.Invoke(null, new object[] { prj, zip, string.Empty }));
                using (ZipFile z = new ZipFile(zip))
                {
                    ZipEntry e = z.Cast<ZipEntry>().Single();
                    Assert.Equal("T2/Data/store.sto", e.Name);
                    Assert.Equal("StorePoint,1,\n", new StreamReader(z.GetInputStream(e)).ReadToEnd());
                }
            }
            finally { Directory.Delete(root, true); }
        }

        /// <summary>The cross-section table opens a table the program saved (three points).</summary>
        [Fact]
        public void CrossSectionTable_OpenFile_ReadsBackTheSavedPoints()
        {
            CrossSectionPointCollection lib = Document.ProjectData.ListCrossSection;
            string keep = lib.FileFullPath, name = "t" + Guid.NewGuid().ToString("N") + ".csp";
            string file = Path.Combine(Path.GetTempPath(), name), copy = Document.EnvironmentSet.PointLibraryPath + name;
            try
            {
                lib.CreateFile(file);
                for (int i = -1; i <= 1; i++)
                {
                    CrossSectionPoint p = new CrossSectionPoint();
                    p.PointName = "K" + i;
                    p.Station = 1200.5;
                    p.DistanceOfCenter = 7.5 * i;
                    p.Xyh = new XYH(3375000 + i, 530000, 20.25 + i);
                    lib.Add(p);
                    lib.AppendFile(p);
                }
                lib.Clear();
                Boxes.Run(() =>
                {
                    Answer<MyFileDialog>(f => { f.GetType().GetField("selectedFilePath", Any).SetValue(f, file); Call(f, "btnOK_Click"); });
                    Call(new ctl_Project_CrossSectionTable(), "btnOpen_Click");
                });
                Assert.Equal(new[] { -7.5, 0, 7.5 }, lib.Select(q => q.DistanceOfCenter));
                Assert.Equal(new[] { 19.25, 20.25, 21.25 }, lib.Select(q => q.Xyh.h));
                Assert.All(lib, q => Assert.Equal(1200.5, q.Station));
            }
            finally
            {
                lib.FileFullPath = keep;
                lib.LoadFile();
                File.Delete(file);
                File.Delete(copy);
            }
        }

        [Fact]
        public void UpdatePointLib_RecomputesStoredPointsWithTheNewGridShift_AndSavesThem()
        {
            Project prj = Document.ProjectData;
            string dir = Path.Combine(Path.GetTempPath(), "elvitor-upd-" + Guid.NewGuid().ToString("N"));
            string[] paths = { prj.ListStore.FileFullPath, prj.ListPowerPoint.FileFullPath, prj.listStoreTSP.FileFullPath };
            Directory.CreateDirectory(dir);
            // The three libraries UpdatePointLib rewrites are kept in a folder of this test's own.
            prj.ListStore.FileFullPath = Path.Combine(dir, "store.sto");
            prj.ListPowerPoint.FileFullPath = Path.Combine(dir, "power.pt");
            prj.listStoreTSP.FileFullPath = Path.Combine(dir, "tsp.zdz");
            StorePoint s = new StorePoint();
            s.PointName = "U1";
            s.Blh84 = new BLH(30.5 * Math.PI / 180, 114.3 * Math.PI / 180, 25);
            XYH plain = new XYH();
            try
            {
                prj.ListStore.Add(s);
                prj.truckpt.Dx = 1.5;                // the grid shift changed (TruckPoint page)
                prj.truckpt.Dh = -0.25;
                Assert.Empty(Boxes.Run(() => { Document.BLH2XYh(s.Blh84, ref plain); frmProject.UpdatePointLib(); }));
                StorePointCollection back = new StorePointCollection();
                Assert.True(back.LoadFile(prj.ListStore.FileFullPath));
                StorePoint r = back.Single(q => q.PointName == "U1");
                Assert.Equal(plain.x - 1.5, r.Xyh.x, 3);
                Assert.Equal(plain.y, r.Xyh.y, 3);
                Assert.Equal(plain.h + 0.25, r.Xyh.h, 3);
            }
            finally
            {
                prj.truckpt.Dx = prj.truckpt.Dh = 0;
                prj.ListStore.Remove(s);
                prj.ListStore.FileFullPath = paths[0];
                prj.ListPowerPoint.FileFullPath = paths[1];
                prj.listStoreTSP.FileFullPath = paths[2];
                Directory.Delete(dir, true);
            }
        }

        static string R(string name)
        {
            return (string)typeof(Document).Assembly.GetType("ElviTor.Properties.Resources")
                .GetProperty(name, BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(null);
        }

        /// <summary>
        /// The control library's New and Open dialogs, and the stake library's Open,
        /// Export and Import, are titled with their caption; the control library's list its two file
        /// types, the export its three, the import the point text files.
        /// </summary>
        [Fact]
        public void LibraryFileDialogs_AreTitledWithTheirCaption_AndListTheirFilter()
        {
            List<string> captions = new List<string>(), types = new List<string>();
            Boxes.Run(() =>
            {
                Control control = new ctl_Project_ControlLib(), stake = new ctl_Project_StakeLib();
                foreach (var h in new[] { Tuple.Create(control, "btnNewPointLib_Click"), Tuple.Create(control, "btnOpenPointLib_Click"),
                    Tuple.Create(stake, "btnOpen_Click"), Tuple.Create(stake, "btnSave_Click"), Tuple.Create(stake, "btnLoad_Click") })
                {
                    Answer<MyFileDialog>(f =>
                    {
                        captions.Add(f.Caption);
                        types.Add(string.Join(" ", ((ComboBox)Field(f, "comboBoxType")).Items.Cast<object>()));
                        Call(f, "btnCancel_Click");
                    });
                    Call(h.Item1, h.Item2);
                }
            });
            Assert.Equal(new[] { R("STR_TITLE"), R("STR_TITLE"), R("OpenFile"), R("LibExport"), R("LibImport") }, captions);
            Assert.Equal(new[] { "*.txt *.dat", "*.txt *.dat" }, types.Take(2));
            Assert.Equal("*.woc *.chk *.*", types[3]);           // the stake export's table format can be chosen
            Assert.Equal("*.txt *.dat *.*", types[4]);           // the import lists point text files
        }

        /// <summary>
        /// A library made with New (a name typed without extension) is listed by Open
        /// under its first file type, as is the project's own library, and opening it loads its points;
        /// a control list exported as *.dat opens again with that type.
        /// </summary>
        [Fact]
        public void LibraryNew_IsListedByOpen_AndLoads_AsIsTheProjectsOwnLibrary()
        {
            string dir = Document.EnvironmentSet.PointLibraryPath, name = "t" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string[] keep = { Document.ProjectData.ListControl.FileFullPath, Document.ProjectData.ListStake.FileFullPath };
            List<string> listed = new List<string>(), loaded = new List<string>();
            Assert.EndsWith(Document.ProjectData.ListControl.DefaultFileName, keep[0]);     // the project's own libraries
            Assert.EndsWith(Document.ProjectData.ListStake.DefaultFileName, keep[1]);
            try
            {
                Boxes.Run(() =>
                {
                    foreach (Control c in new Control[] { new ctl_Project_ControlLib(), new ctl_Project_StakeLib() })
                    {
                        bool control = c is ctl_Project_ControlLib;
                        Answer<MyFileDialog>(f => { f.GetType().GetField("selectedFilePath", Any).SetValue(f, dir + name); Call(f, "btnOK_Click"); });
                        Call(c, control ? "btnNewPointLib_Click" : "btnNew_Click");
                        string file = control ? Document.ProjectData.ListControl.FileFullPath : Document.ProjectData.ListStake.FileFullPath;
                        if (control)
                        {
                            foreach (double[] v in new[] { new[] { 1, 3378000.123, 500100.456, 25.5 }, new[] { 2, 3378100, 500200, 26.0 } })
                            { ControlPoint p = new ControlPoint(); p.PointName = "K" + v[0]; p.Xyh.x = v[1]; p.Xyh.y = v[2]; p.Xyh.h = v[3]; Document.ProjectData.ListControl.Add(p); }
                            Document.ProjectData.ListControl.SaveFile(); Document.ProjectData.ListControl.Clear(); }
                        else { StakePoint p = new StakePoint(); p.PointName = "S7"; Document.ProjectData.ListStake.Add(p); Document.ProjectData.ListStake.SaveFile(); Document.ProjectData.ListStake.Clear(); }
                        Answer<MyFileDialog>(f =>
                        {
                            string own = keep[control ? 0 : 1];
                            listed.Add((new DirectoryInfo(dir).GetFiles(f.SelectedFilter).Any(i => i.Name == Path.GetFileName(file)) ? "new" : "-") + " " +
                                (new DirectoryInfo(Path.GetDirectoryName(own)).GetFiles(f.SelectedFilter).Any(i => i.Name == Path.GetFileName(own)) ? "own" : "-"));
                            f.GetType().GetField("selectedFilePath", Any).SetValue(f, file);
                            Call(f, "btnOK_Click");
                        });
                        Call(c, control ? "btnOpenPointLib_Click" : "btnOpen_Click");
                        loaded.Add(control ? string.Join(" ", Document.ProjectData.ListControl.Select(q => q.PointName)) : string.Join(" ", Document.ProjectData.ListStake.Select(q => q.PointName)));
                        if (!control) continue;
                        // The list exported as *.dat (the second type) opens again with that type.
                        foreach (string handler in new[] { "btnSaveControl_Click", "btnOpenPointLib_Click" })
                        {
                            Answer<MyFileDialog>(f =>
                            {
                                ((ComboBox)Field(f, "comboBoxType")).SelectedIndex = 1;
                                f.GetType().GetField("selectedFilePath", Any).SetValue(f, dir + name + "x.dat");
                                Call(f, "btnOK_Click");
                            });
                            Call(c, handler);
                            Document.ProjectData.ListControl.Clear();   // as after New: only the opened file can refill it
                        }
                        loaded.Add(string.Join(" ", ((List<ControlPoint>)Field(c, "zControls")).Select(q => q.PointName + " " + q.Xyh.x + " " + q.Xyh.y + " " + q.Xyh.h)));
                    }
                });
                Assert.Equal(new[] { "new own", "new own" }, listed);
                Assert.Equal(new[] { "K1 K2", "K1 3378000.123 500100.456 25.5 K2 3378100 500200 26", "S7" }, loaded);
            }
            finally
            {
                Document.ProjectData.ListControl.LoadFile(keep[0]);
                Document.ProjectData.ListStake.LoadFile(keep[1]);
                foreach (string f in Directory.GetFiles(dir, name + "*")) File.Delete(f);
            }
        }

        /// <summary>
        /// A stake point whose edit was cancelled is edited again: the new height reaches the library
        /// and its file.
        /// </summary>
        [Fact]
        public void StakeLibrary_EditAfterACancelledEdit_IsSaved()
        {
            StakePointCollection lib = Document.ProjectData.ListStake;
            string keep = lib.FileFullPath, file = Path.GetTempFileName();
            try
            {
                lib.CreateFile(file);
                StakePoint p = new StakePoint();
                p.PointName = "S1";
                p.Xyh = new XYH(3375000, 530000, 20);
                lib.Add(p);
                lib.SaveFile();
                Assert.Empty(Boxes.Run(() =>
                {
                    ctl_Project_StakeLib c = new ctl_Project_StakeLib();
                    c.CreateControl();
                    foreach (bool ok in new[] { false, true })
                    {
                        ((QUADATIA.UI.Controls.CustomListView)Field(c, "pointNListView")).SelectRowIndex = 0;
                        Answer<frmStakePointEditor>(f =>
                        {
                            if (ok) ((QUADATIA.UI.Controls.QUADATIATextBox)Field(f, "tbPtH")).data = 21.5;
                            Call(f, ok ? "btOK_Click" : "btnCancel_Click");
                        });
                        Call(c, "btnEdit_Click");
                    }
                }));
                Assert.Equal(21.5, lib.Single().Xyh.h);
                StakePointCollection back = new StakePointCollection();
                Assert.True(back.LoadFile(file));
                Assert.Equal(21.5, back.Single().Xyh.h);
            }
            finally
            {
                lib.FileFullPath = keep;
                lib.LoadFile();
                File.Delete(file);
            }
        }

        /// <summary>
        /// After a drive is picked in the file dialog, the application-folder button roots the tree
        /// at that folder, also when no drive entry names it.
        /// </summary>
        [Fact]
        public void FileDialog_AppFolderAfterAPickedDrive_RootsTheTreeThere()
        {
            string error = null, root = null;
            Boxes.Run(() =>
            {
                Answer<MyFileDialog>(f =>
                {
                    try
                    {
                        ComboBox drives = (ComboBox)Field(f, "comboBox2");
                        drives.Items.Add(Path.GetTempPath());
                        drives.SelectedIndex = drives.Items.Count - 1;
                        Call(f, "btnSDCard_Click");
                        root = ((TreeView)Field(f, "treeView1")).Nodes[0].Text;
                    }
                    catch (Exception e) { error = (e.InnerException ?? e).Message; }
                    Call(f, "btnCancel_Click");
                });
                Call(new ctl_Project_StakeLib(), "btnOpen_Click");
            });
            Assert.Null(error);
            Assert.Equal(Path.GetFullPath(@".\"), root);
        }

        /// <summary>A section point edited from pole height 1.5 m to 1.0 m is 0.5 m higher, and so is its height difference.</summary>
        [Fact]
        public void SectionPointLibrary_Edit_HeightDifferenceFollowsThePoleHeight()
        {
            StoreTSPCollection lib = Document.ProjectData.listStoreTSP;
            string keep = lib.FileFullPath, file = Path.GetTempFileName();
            TSPPoint p = new TSPPoint();
            p.PointName = "S1";
            p.Blh84 = new BLH(30.5 * Math.PI / 180, 114.3 * Math.PI / 180, 25);
            p.AntHeight = 1.5 + Document.EnvironmentSet.AntCurrent.AntSet.PhaseOffset;
            double h0 = 0;
            try
            {
                lib.FileFullPath = file;
                lib.Add(p);
                Assert.Empty(Boxes.Run(() =>
                {
                    Document.BLH2XYh(p.Blh84, ref p.Xyh);
                    h0 = p.Xyh.h;
                    p.DeltaH = h0 - 52;                  // ground 52 m
                    ctl_Project_SectionPtLib c = new ctl_Project_SectionPtLib();
                    c.CreateControl();
                    c.RefreshList(int.MaxValue);
                    ((ListView)Field(c, "listPoints")).Items.Cast<ListViewItem>().Single(i => (int)i.Tag == lib.Count - 1).Selected = true;
                    Answer<frmSectionPointEditor>(f =>
                    {
                        ((QUADATIA.UI.Controls.QUADATIATextBox)Field(f, "quadatiaTextBox_AntennaH")).data = 1.0;
                        Call(f, "quadatiaButton_OK_Click");
                    });
                    Call(c, "btnEdit_Click");
                }));
                Assert.Equal(h0 + 0.5, p.Xyh.h, 6);
                Assert.Equal(p.Xyh.h - 52, p.DeltaH, 6);
            }
            finally
            {
                lib.Remove(p);
                lib.FileFullPath = keep;
                File.Delete(file);
            }
        }

        /// <summary>
        /// With 150 points (two pages), asking the store library for page 3 is out of range: the
        /// shown rows (the 50 of the last page) are left as they are.
        /// </summary>
        [Fact]
        public void StoreLibrary_PageAfterTheLast_LeavesTheRows()
        {
            StorePointCollection lib = Document.ProjectData.ListStore;
            List<StorePoint> old = lib.ToList();
            int rows = 0;
            try
            {
                lib.Clear();
                for (int i = 0; i < 150; i++) { StorePoint p = new StorePoint(); p.PointName = "P" + i; lib.Add(p); }
                Assert.Empty(Boxes.Run(() =>
                {
                    ctl_Project_StoreLib c = new ctl_Project_StoreLib();
                    c.CreateControl();
                    c.RefreshList(3);
                    rows = ((QUADATIA.UI.Controls.CustomListView)Field(c, "listviewPoints")).LvItemCount;
                }));
                Assert.Equal(50, rows);
            }
            finally
            {
                lib.Clear();
                lib.AddRange(old);
            }
        }

        /// <summary>
        /// Deleting rows 1 and 3 of four in the cross-section table leaves rows 2 and 4, in the
        /// table as in the point list and its file.
        /// </summary>
        [Fact]
        public void CrossSectionTable_DeleteSeparateRows_RemovesThoseRows()
        {
            CrossSectionPointCollection lib = Document.ProjectData.ListCrossSection;
            List<CrossSectionPoint> old = lib.ToList();
            List<string> shown = new List<string>();
            string keep = lib.FileFullPath, file = Path.GetTempFileName();
            try
            {
                lib.Clear();
                lib.FileFullPath = file;
                for (int i = 1; i <= 4; i++) { CrossSectionPoint p = new CrossSectionPoint(); p.Station = 100 * i; lib.Add(p); }
                Boxes.Run(() =>
                {
                    ctl_Project_CrossSectionTable c = new ctl_Project_CrossSectionTable();
                    c.CreateControl();
                    QUADATIA.UI.Controls.CustomListView v = (QUADATIA.UI.Controls.CustomListView)Field(c, "listView");
                    v.SelectRowIndexList = new List<int> { 0, 2 };
                    Answer<Form>(f => f.DialogResult = DialogResult.Yes);
                    Call(c, "btnDeletePoint_Click");
                    for (int r = 0; r < v.LvItemCount; r++) shown.Add(v[r, 0]);
                });
                Assert.Equal(new[] { 200.0, 400.0 }, lib.Select(q => q.Station));
                Assert.Equal(new[] { "200.000", "400.000" }, shown);
                CrossSectionPointCollection back = new CrossSectionPointCollection();
                Assert.True(back.LoadFile(file));
                Assert.Equal(new[] { 200.0, 400.0 }, back.Select(q => q.Station));
            }
            finally
            {
                lib.Clear();
                lib.AddRange(old);
                lib.FileFullPath = keep;
                File.Delete(file);
            }
        }

        /// <summary>
        /// A new datum project whose chosen base project will not open is not made: the wizard
        /// page stays. (The open project is one gone from disk as well: reopening a project file
        /// here reads hidden field names, whose text is not recovered.)
        /// </summary>
        [Fact]
        public void CreateProject_DatumFromABaseThatWillNotOpen_IsNotMade()
        {
            EnvironmentSetting env = Document.EnvironmentSet;
            string keepName = env.ProjectName, keepWizard = env.prjNameWizard, id = Guid.NewGuid().ToString("N").Substring(0, 8);
            object keepFile = Field(Document.ProjectData, "projectFilename");
            string made = env.ProjectRoot + "\\Projectd" + id;
            bool ok = true;
            try
            {
                List<string> boxes = Boxes.Run(() =>
                {
                    ctlCreateProject c = new ctlCreateProject();
                    env.ProjectName = "gone" + id;
                    ((ListView)Field(c, "lvProject")).Items.Add("gone" + id).Selected = true;
                    ((RadioButton)Field(c, "radioCreate")).Checked = true;
                    ((TextBox)Field(c, "tbDatumBss")).Text = "d" + id;
                    object o = null;
                    ok = c.SaveData(ref o);
                });
                Assert.Single(boxes);                                 // the open failed, and says so
                Assert.False(ok);
                Assert.False(Directory.Exists(made));
            }
            finally
            {
                env.ProjectName = keepName;
                env.prjNameWizard = keepWizard;
                env.HistoryPrjList.Remove("d" + id);
                Document.ProjectData.GetType().GetField("projectFilename", Any).SetValue(Document.ProjectData, keepFile);
                if (Directory.Exists(made)) Directory.Delete(made, true);
            }
        }

        /// <summary>
        /// Saving under a name typed without extension, where that name with the chosen type's
        /// extension exists, asks before replacing it; with no Yes the file is kept.
        /// </summary>
        [Fact]
        public void FileDialog_SaveOverANameWithoutItsExtension_AsksFirst()
        {
            string name = Document.EnvironmentSet.PointLibraryPath + "t" + Guid.NewGuid().ToString("N").Substring(0, 8);
            File.WriteAllText(name + ".woc", "keep");
            MyFileDialog shown = null;
            try
            {
                List<string> boxes = Boxes.Run(() =>
                {
                    Answer<MyFileDialog>(f =>
                    {
                        shown = f;
                        f.GetType().GetField("selectedFilePath", Any).SetValue(f, name);
                        Call(f, "btnOK_Click");
                        if (f.DialogResult != DialogResult.OK) Call(f, "btnCancel_Click");   // not replaced: the dialog is left
                    });
                    Call(new ctl_Project_StakeLib(), "btnSave_Click");      // the stake export, first type *.woc
                    shown.Dispose();    // now, with the box it owned: in a finalizer at unload it cannot lay out
                });
                Assert.Contains(boxes, b => b.Contains(R("ReplaceExistingFile")));
                Assert.Equal("keep", File.ReadAllText(name + ".woc"));
            }
            finally { File.Delete(name + ".woc"); }
        }

        /// <summary>
        /// Opening a file that is not a store library keeps the library that was open, with its
        /// points, instead of taking over the unreadable file.
        /// </summary>
        [Fact]
        public void StoreLibrary_OpenAnUnreadableFile_KeepsTheOpenLibrary()
        {
            StorePointCollection lib = Document.ProjectData.ListStore;
            List<StorePoint> old = lib.ToList();
            string keep = lib.FileFullPath, mine = Path.GetTempFileName(), name = "t" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".txt";
            string bad = Path.Combine(Path.GetTempPath(), name);
            File.WriteAllText(bad, "not a point library\n");
            try
            {
                lib.Clear();
                StorePoint p = new StorePoint();
                p.PointName = "P1";
                lib.Add(p);
                lib.SaveFile(mine);
                List<string> boxes = Boxes.Run(() =>
                {
                    Answer<MyFileDialog>(f => { f.GetType().GetField("selectedFilePath", Any).SetValue(f, bad); Call(f, "btnOK_Click"); });
                    Call(new ctl_Project_StoreLib(), "btnOpenLib_Click");
                });
                Assert.Single(boxes);                                 // not a store library
                Assert.Equal(mine, lib.FileFullPath);
                Assert.Equal(new[] { "P1" }, lib.Select(q => q.PointName));
            }
            finally
            {
                lib.Clear();
                lib.AddRange(old);
                lib.FileFullPath = keep;
                foreach (string f in new[] { mine, bad, Document.EnvironmentSet.PointLibraryPath + "\\" + name }) File.Delete(f);
            }
        }
    }
}
