using System;
using System.IO;
using System.Windows.Forms;
using QUADATIA.Data;
using QUADATIA.UI;
using QUADATIA.UI.Controls;
using Xunit;

namespace ElviTor.Tests
{
    /// <summary>Point libraries, number entry, map drawing and keys (the nine-patch menu and every page).</summary>
    public class DataUiTests
    {
        [Fact]
        public void ControlLibrary_AddAppendInsertSave_LoadsBackInOrder_AndRejectsAForeignFile()
        {
            const double D = Math.PI / 180.0;
            string dir = Path.Combine(Path.GetTempPath(), "elvitor-lib-" + Guid.NewGuid().ToString("N"));
            try
            {
                // As ctl_Project_ControlLib does: Add + AppendFile for a new point, Insert + SaveFile.
                ControlPointCollection lib = new ControlPointCollection();
                Assert.True(lib.CreateFile(Path.Combine(dir, lib.DefaultFileName)));
                ControlPoint a = new ControlPoint();
                a.PointName = "K1";
                a.Xyh = new XYH(3375123.456, 530987.654, 21.5);
                a.Blh = new BLH((30 + 30 / 60.0 + 15.5 / 3600) * D, (114 + 18 / 60.0 + 2.25 / 3600) * D, 40.125);
                a.TrueType = HDPoint.PropertyType.BLH;
                a.Description = "pillar";
                lib.Add(a);
                Assert.True(lib.AppendFile(a));
                ControlPoint b = new ControlPoint();
                b.PointName = "K0";
                b.Xyh = new XYH(1, 2, 3);
                lib.Insert(0, b);
                Assert.True(lib.SaveFile());

                ControlPointCollection back = new ControlPointCollection();
                Assert.True(back.LoadFile(Path.Combine(dir, lib.DefaultFileName)));
                Assert.Equal(2, back.Count);
                Assert.Equal("K0", back[0].PointName);
                ControlPoint r = back[1];
                Assert.Equal("K1", r.PointName);
                Assert.Equal(3375123.456, r.Xyh.x);
                Assert.Equal(530987.654, r.Xyh.y);
                Assert.Equal(a.Blh.B, r.Blh.B, 1e-10);   // written to 1e-5 arc-seconds
                Assert.Equal(a.Blh.L, r.Blh.L, 1e-10);
                Assert.Equal(40.125, r.Blh.H);
                Assert.Equal(HDPoint.PropertyType.BLH, r.TrueType);
                Assert.Equal("pillar", r.Description);
                Assert.Equal(1, back.Xmin); Assert.Equal(3375123.456, back.Xmax);   // bounds follow the load

                // A store file is not a control file: refused, the loaded points stay.
                StorePointCollection store = new StorePointCollection();
                Assert.True(store.CreateFile(Path.Combine(dir, store.DefaultFileName)));
                Assert.False(back.LoadFile(Path.Combine(dir, store.DefaultFileName)));
                Assert.Equal(2, back.Count);
            }
            finally
            {
                if (Directory.Exists(dir)) Directory.Delete(dir, true);
            }
        }

        [Fact]
        public void TextBox_KeepsNumbersInsideMinMax_DropsTheSignWhenSignIsOff_AndTakesTypedKeys()
        {
            using (LeavingBox n = new LeavingBox())
            using (LeavingBox i = new LeavingBox())
            using (LeavingBox t = new LeavingBox())
            using (LeavingBox l = new LeavingBox())
            using (LeavingBox la = new LeavingBox())
            using (LeavingBox lo = new LeavingBox())
            {
                n.InputType = InputType.Numeric;
                n.Min = 0; n.Max = 100; n.Sign = true;
                n.data = 150;
                Assert.Equal(100, n.data);
                n.data = -5;
                Assert.Equal(0, n.data);
                // Typed text is brought into range when the box is left.
                n.Text = "250.5";
                n.Leave_();
                Assert.Equal(100, n.data);

                // Integer box: above Max gives Max (IntNumberInput alone would give Min); Sign off gives 0.
                i.InputType = InputType.Int;
                i.Min = -10; i.Max = 10; i.Sign = false;
                i.data = 20;
                Assert.Equal(10, i.data);
                i.data = -5;
                Assert.Equal(0, i.data);

                // A minus typed first stays: "-0.5" typed is -0.5.
                t.InputType = InputType.Numeric;
                t.Text = "";
                t.Type("-0.5");
                Assert.Equal(-0.5, t.data);

                // A box holding text turns into a longitude box; the value it is given can be typed over.
                l.Text = "0";
                l.InputType = InputType.Longitude;
                l.data = (114 + 18 / 60.0 + 2 / 3600.0) * Math.PI / 180;
                Assert.Equal("114:18:02.00000E", l.Text);
                l.SelectionStart = 0;
                l.Type("113");
                Assert.Equal(113 + 18 / 60.0 + 2 / 3600.0, l.data * 180 / Math.PI, 9);

                // A latitude given to the box shows in its own form and reads back whole.
                t.InputType = InputType.Latitude;
                t.data = 30.51 * Math.PI / 180;
                Assert.Equal("30:30:36N", t.Text);
                Assert.Equal(30.51, t.data * 180 / Math.PI, 9);

                // The helpers on a box of their own: an empty latitude box and degrees given to it
                // show in the box's form and can be typed over.
                LatitudeInput lat = new LatitudeInput();
                lat.Regist(la);
                Assert.Equal("00:00:00N", la.Text);
                lat.latAngle = 45.0001;   // 45°00'00.36": the box shows whole seconds, the value stays whole
                Assert.Equal("45:00:00N", la.Text);
                Assert.Equal(45.0001, lat.latAngle, 9);
                lat.latAngle = -30.2;
                Assert.Equal("30:12:00S", la.Text);
                la.SelectionStart = 0;
                la.Type("4");
                Assert.Equal(-40.2, lat.latAngle, 9);
                // Its nine places: a hemisphere letter typed on the last one replaces it, a digit
                // there or past it and a stray letter change nothing.
                la.SelectionStart = 8;
                la.Type("n");
                la.SelectionStart = 8;
                la.Type("5");
                la.SelectionStart = 9;
                la.Type("5");
                la.SelectionStart = 3;
                la.Type("x");
                Assert.Equal("40:12:00N", la.Text);
                Assert.Equal(40.2, lat.latAngle, 9);
                // A latitude under 10° shows with its leading zero and can be typed over.
                lat.latAngle = 5.5;
                Assert.Equal("05:30:00N", la.Text);
                la.SelectionStart = 4;
                la.Type("5");
                Assert.Equal(5 + 35 / 60.0, lat.latAngle, 9);

                // A longitude box holding colon text, and degrees given to it, likewise.
                lo.Text = "90:00:00E";
                LongitudeInput lon = new LongitudeInput();
                lon.Regist(lo);
                Assert.Equal("090:00:00.00000E", lo.Text);
                lo.SelectionStart = 1;
                lo.Type("8");
                Assert.Equal(80, lon.longAngle, 9);
                lon.longAngle = -10.2;
                Assert.Equal("010:12:00.00000W", lo.Text);
                Assert.Equal(-10.2, lon.longAngle, 9);
                lo.SelectionStart = 1;
                lo.Type("2");
                Assert.Equal(-20.2, lon.longAngle, 9);

                // A paste (Ctrl+V passes KeyPress) that leaves a field that is no number gives 0.
                la.Text = "ab:cd:efN";
                la.Type("\u0016");
                Assert.Equal(0, lat.latAngle, 9);
                lo.Text = "abc:de:fg.hijklE";
                lo.Type("\u0016");
                Assert.Equal(0, lon.longAngle, 9);
                // Text given before a box is registered is read as a registered box reads it.
                Assert.Equal(12.51, new LatitudeInput { strText = "12:30:36N" }.latAngle, 9);
                Assert.Equal(90, new LongitudeInput { strText = "90:00:00E" }.longAngle, 9);
            }
        }

        sealed class LeavingBox : QUADATIATextBox
        {
            public void Leave_() { OnLeave(EventArgs.Empty); }

            // Each key as the box gets it: KeyPress, the insert at the caret unless handled or the box
            // is full, KeyUp.
            public void Type(string keys)
            {
                foreach (char c in keys)
                {
                    KeyPressEventArgs e = new KeyPressEventArgs(c);
                    OnKeyPress(e);
                    int at = SelectionStart;
                    if (!e.Handled && Text.Length < MaxLength) { Text = Text.Insert(at, c.ToString()); SelectionStart = at + 1; }
                    OnKeyUp(new KeyEventArgs(Keys.None));
                }
            }
        }

        [Fact]
        public void ScreenPointConvertor_MapsNorthUpEastRight_RotatesClockwise_AndRoundTrips()
        {
            // 200 x 100 px, centre (x 1000 N, y 2000 E), 2 px a metre.
            ScreenPointConvertor c = new ScreenPointConvertor(200, 100);
            c.CenterX = 1000; c.CenterY = 2000; c.Scale = 2;
            double sx = 0, sy = 0, x = 0, y = 0;
            // 10 m north, 5 m east of centre: (100 + 5*2, 50 - 10*2) = (110, 30).
            c.ToClientPoint(1010, 2005, ref sx, ref sy);
            Assert.Equal(110, sx, 1e-9); Assert.Equal(30, sy, 1e-9);
            // Map turned 90° clockwise: north points right, east points down -> (100 + 20, 50 + 10).
            c.Rotate = Math.PI / 2;
            c.ToClientPoint(1010, 2005, ref sx, ref sy);
            Assert.Equal(120, sx, 1e-9); Assert.Equal(60, sy, 1e-9);
            c.ToSurveyPoint(sx, sy, ref x, ref y);
            Assert.Equal(1010, x, 1e-9); Assert.Equal(2005, y, 1e-9);
            // A zero scale is ignored rather than dividing by zero later.
            c.Scale = 0;
            Assert.Equal(2, c.Scale);
        }

        [Fact]
        public void FormEx_KeyRunsItsRegisteredHandler_ButNotWhileTypingOrWhenTheTargetIsDisabled()
        {
            using (KeyForm f = new KeyForm())
            {
                f.Show();
                Application.DoEvents();
                Assert.True(Press(f, Keys.F2));
                Assert.Equal(1, f.Runs);

                // A text box being edited keeps ordinary keys; Return still reaches the table.
                f.ActiveControl = f.Box;
                Assert.False(Press(f, Keys.F2));
                Assert.True(Press(f, Keys.Return));
                Assert.Equal(2, f.Runs);

                f.ActiveControl = f.Button;
                f.Button.Enabled = false;
                Assert.False(Press(f, Keys.F2));
                Assert.Equal(2, f.Runs);
                f.Close();
            }
        }

        // The way WinForms delivers a key to a form: WM_KEYDOWN through PreProcessMessage -> ProcessCmdKey.
        static bool Press(Form f, Keys k)
        {
            Message m = Message.Create(f.Handle, (int)QUADATIA.Win32.Win32API.WM_KEYDOWN, (IntPtr)(int)k, IntPtr.Zero);
            return f.PreProcessMessage(ref m);
        }

        sealed class KeyForm : FormEx
        {
            public readonly Button Button = new Button();
            public readonly TextBox Box = new TextBox();
            public int Runs;

            public KeyForm()
            {
                Box.Top = 40;
                Controls.Add(Button);
                Controls.Add(Box);
            }

            protected override void RegistAccelerator()
            {
                AddKey(Button, Keys.F2, delegate { Runs++; });
                AddKey(Button, Keys.Return, delegate { Runs++; });
            }
        }
    }
}
