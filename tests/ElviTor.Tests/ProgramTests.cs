using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Threading;
using System.Windows.Forms;
using QUADATIA.Data;
using Xunit;

// One WinForms thread at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ElviTor.Tests
{
    /// <summary>
    /// Runs a piece of the program on its own thread. A modal message box it opens is recorded and
    /// closed, so a box (the program has no user here) fails the test instead of hanging the run.
    /// </summary>
    static class Boxes
    {
        public static List<string> Run(Action action, int seconds = 60)
        {
            List<string> seen = new List<string>();
            Exception error = null;
            Thread t = new Thread(() => { try { action(); } catch (Exception e) { error = e; } });
            t.IsBackground = true;
            t.Start();
            HashSet<Form> closed = new HashSet<Form>();
            DateTime end = DateTime.UtcNow.AddSeconds(seconds);
            while (!t.Join(200))
            {
                Assert.True(DateTime.UtcNow < end, "still running after " + seconds + " s; boxes: " + string.Join(" | ", seen));
                Form[] open;
                try { open = Application.OpenForms.Cast<Form>().ToArray(); }
                catch (InvalidOperationException) { continue; }
                foreach (Form f in open)
                {
                    if (!f.Modal || !closed.Add(f)) continue;
                    seen.Add(Describe(f));
                    try { f.BeginInvoke(new MethodInvoker(f.Close)); } catch (Exception) { }
                }
            }
            if (error != null)
            {
                Exception e = error is TypeInitializationException && error.InnerException != null ? error.InnerException : error;
                throw new Exception(e.GetType().Name + ": " + e.Message + " (boxes: " + string.Join(" | ", seen) + ")", e);
            }
            return seen;
        }

        static string Describe(Form f)
        {
            // Mono's MessageBoxForm keeps its text in msgbox_text.
            FieldInfo text = f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
            string s = "[" + f.Text + "] " + (text == null ? f.GetType().Name : text.GetValue(f));
            s = s.Split('\n')[0].Trim();
            return s.Length > 160 ? s.Substring(0, 160) + "..." : s;
        }
    }

    /// <summary>Start-up, projects and stored points, through Document (Main's first step).</summary>
    public class ProgramTests
    {
        static readonly Lazy<List<string>> startup = new Lazy<List<string>>(
            () => Boxes.Run(() => RuntimeHelpers.RunClassConstructor(typeof(Document).TypeHandle)));

        [Fact]
        public void Startup_LoadsSettingsAndOpensOrCreatesTheProject_WithoutAMessageBox()
        {
            List<string> boxes = startup.Value;
            Assert.True(boxes.Count == 0, "start-up showed: " + string.Join(" | ", boxes));
            Assert.NotNull(Document.ProjectData);
            Assert.True(File.Exists(Document.GetPath(Document.EnvironmentSet.ProjectPath) + Document.ProjectExtName), "no project file after start-up");
        }

        /// <summary>
        /// Reopening through Project.Open isn't tested: the project file's fields are read with a
        /// hidden-string pattern (Document.GetField), whose text is not recovered.
        /// </summary>
        [Fact]
        public void Project_Created_KeepsAStoredPointOnDisk()
        {
            _ = startup.Value;
            // Beside the program's own projects (tests/run.sh clears them): the project stays the current one.
            string root = Path.Combine(Environment.CurrentDirectory, "QUADATIA#test-" + Guid.NewGuid().ToString("N"));
            string prj = Path.Combine(root, "T1"), data = Path.Combine(prj, "Data") + Path.DirectorySeparatorChar;
            bool created = false, loaded = false;
            List<string> boxes = Boxes.Run(() =>
            {
                // As ProjectInfo/ctlCreateProject: Create, then a surveyed point as ctlStorePoint stores it.
                Project p = Document.ProjectData;
                created = p.Create("T1", prj, data, "T1");
                StorePoint s = new StorePoint();
                s.PointName = "P7";
                s.Xyh = new XYH(3375000.125, 530000.5, 20.25);
                p.ListStore.Add(s);
                p.ListStore.AppendFile(s);
                p.ListStore.Clear();
                loaded = p.ListStore.LoadFile();
            });
            Assert.True(boxes.Count == 0, "create showed: " + string.Join(" | ", boxes));
            Assert.True(created);
            Assert.True(loaded);
            Project q = Document.ProjectData;
            Assert.Equal(1, q.ListStore.Count);
            Assert.Equal("P7", q.ListStore[0].PointName);
            Assert.Equal(3375000.125, q.ListStore[0].Xyh.x);
            Assert.Equal(20.25, q.ListStore[0].Xyh.h);
        }

        [Fact]
        public void Document_Parse_BadInputGivesZeroZeroAndNow()
        {
            _ = startup.Value;
            Assert.Equal(42, Document.ParseInt("42"));
            Assert.Equal(0, Document.ParseInt("12a"));
            Assert.Equal(0, Document.ParseInt(null));
            Assert.Equal(0.0, Document.ParseDouble("x1"));
            DateTime before = DateTime.Now;
            DateTime t = Document.ParseDateTime("2020-13-45 99:99");
            Assert.InRange(t, before, DateTime.Now);
        }

        /// <summary>
        /// Averaged point by the window method: under ten samples it takes the plain
        /// average (x 1 and 3 give 2); ten equal samples average to that value.
        /// </summary>
        [Fact]
        public void AverageWindow_FewSamplesGiveThePlainAverage_EqualSamplesTheirValue()
        {
            _ = startup.Value;
            AveragePointCollection few = new AveragePointCollection();
            few.Add(new AveragePoint(1, 10, 5, 0.5, 1.9, 20, 0.01, 0.01, 0.01, QUADATIA.GpsPositionType.FixPoint, DateTime.Now));
            few.Add(new AveragePoint(3, 20, 7, 0.5, 1.9, 22, 0.01, 0.01, 0.01, QUADATIA.GpsPositionType.FixPoint, DateTime.Now));
            few.Calculate(AverageMethod.AvaerageWindow);
            Assert.Equal(2.0, few.AverageXYH.x, 9);
            Assert.Equal(15.0, few.AverageXYH.y, 9);
            Assert.Equal(21.0, few.AverageBLH.H, 9);
            Assert.Equal(1.0, few.DeltaX, 9);

            AveragePointCollection equal = new AveragePointCollection();
            for (int i = 0; i < 10; i++)
            {
                equal.Add(new AveragePoint(3375000.5, 530000.25, 20.5, 0.5, 1.9, 30, 0.01, 0.01, 0.01, QUADATIA.GpsPositionType.FixPoint, DateTime.Now));
            }
            equal.Calculate(AverageMethod.AvaerageWindow);
            Assert.Equal(3375000.5, equal.AverageXYH.x, 6);
            Assert.Equal(20.5, equal.AverageXYH.h, 6);
        }

        /// <summary>Exit asks over the main window: Y shuts, N cancels.</summary>
        [Fact]
        public void ExitConfirm_YShuts_NCancels()
        {
            _ = startup.Value;
            FieldInfo main = typeof(Document).Assembly.GetType("ElviTor.Program").GetField("mainForm", BindingFlags.Public | BindingFlags.Static);
            if (main.GetValue(null) == null)
            {
                main.SetValue(null, new MainForm());
            }
            foreach (Keys key in new[] { Keys.Y, Keys.N })
            {
                using (frmCloseConfirm confirm = new frmCloseConfirm())
                {
                    confirm.Show();
                    Application.DoEvents();
                    Assert.True(Press(confirm, key));
                    Assert.Equal(key == Keys.Y ? DialogResult.OK : DialogResult.Cancel, confirm.DialogResult);
                }
            }
        }

        /// <summary>A close cancelled in the confirmation keeps the main window open, its status readout still ticking.</summary>
        [Fact]
        public void ExitConfirm_Cancelled_KeepsTheMainWindowAndItsStatusTimer()
        {
            _ = startup.Value;
            FieldInfo field = typeof(Document).Assembly.GetType("ElviTor.Program").GetField("mainForm", BindingFlags.Public | BindingFlags.Static);
            if (field.GetValue(null) == null)
            {
                field.SetValue(null, new MainForm());
            }
            MainForm main = (MainForm)field.GetValue(null);
            System.ComponentModel.CancelEventArgs close = new System.ComponentModel.CancelEventArgs();
            List<string> boxes = Boxes.Run(() => typeof(MainForm).GetMethod("MainForm_Closing", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(main, new object[] { main, close }));
            Assert.True(boxes.Count == 1 && boxes[0].Contains("frmCloseConfirm"), "boxes: " + string.Join(" | ", boxes));
            Assert.True(close.Cancel);
            Assert.True(((System.Windows.Forms.Timer)typeof(MainForm).GetField("timerStatus", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(main)).Enabled);
        }

        /// <summary>Esc's nine-patch menu jumps to the tile of the digit pressed; Esc keeps the tile.</summary>
        [Fact]
        public void NinePatchMenu_DigitJumps_EscapeStays()
        {
            _ = startup.Value;
            using (frmNinePatch menu = new frmNinePatch())
            {
                menu.Show();
                Application.DoEvents();
                Assert.True(Press(menu, Keys.D6));
                Assert.Equal(OneofNinePatch.Profession, frmNinePatch.NinePatchGoal);
                Assert.True(Press(menu, Keys.Escape));
                Assert.Equal(OneofNinePatch.Nothing, frmNinePatch.NinePatchGoal);
            }
        }

        static bool Press(Form f, Keys k)
        {
            Message m = Message.Create(f.Handle, (int)QUADATIA.Win32.Win32API.WM_KEYDOWN, (IntPtr)(int)k, IntPtr.Zero);
            return f.PreProcessMessage(ref m);
        }
    }
}
