using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using QUADATIA.CommunicationLibrary;
using QUADATIA.Data;
using Xunit;

namespace ElviTor.Tests
{
    /// <summary>
    /// A receiver link held in memory: what the program writes is kept, the receiver never answers
    /// (as the stand-in does with requests whose headers are hidden strings).
    /// </summary>
    class MemComm : ICommunication
    {
        public readonly List<byte> Sent = new List<byte>();
        public event DataReceiveEventHandler DataReceived { add { } remove { } }
        public string DeviceSetting { get; set; } = "mem,115200";
        public int SetBufferSize { get; set; }
        public string NewLine { get; set; } = "\r\n";
        public int WriteTimeout { get; set; }
        public int ReadTimeout { get; set; }
        public bool IsOpen { get; private set; } = true;
        public string ConfigPath { get; set; }
        public bool Open() { IsOpen = true; return true; }
        public bool Close() { IsOpen = false; return true; }
        public int BytesToRead { get { return 0; } }
        public string ReadExisting() { return string.Empty; }
        public int Read(byte[] buffer, int startPos, int count) { return 0; }
        public int Read(ref string strRead) { strRead = string.Empty; return 0; }
        public void Write(byte[] buffer, int startPos, int count) { lock (Sent) for (int i = 0; i < count; i++) Sent.Add(buffer[startPos + i]); }
        public void Write(string strSend) { Write(Encoding.ASCII.GetBytes(strSend), 0, strSend.Length); }
        public void WriteLine(string strSend) { Write(strSend + NewLine); }
        public void Clear() { }
        public void SaveConfig(string path) { }
        public void LoadConfig(string path) { }
        public void DiscardInBuffer() { }

        /// <summary>The text sent, one command a line, empty lines left out.</summary>
        public string[] Lines
        {
            get
            {
                lock (Sent) return Encoding.ASCII.GetString(Sent.ToArray())
                    .Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries)
                    .Select(s => string.Join(" ", s.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)))
                    .Where(s => s.Length > 0).ToArray();
            }
        }
    }

    /// <summary>The GPS tile, through the program's own protocol classes and pages.</summary>
    public class GpsTests
    {
        const double D = Math.PI / 180.0;

        static readonly Lazy<List<string>> startup = new Lazy<List<string>>(
            () => Boxes.Run(() => RuntimeHelpers.RunClassConstructor(typeof(Document).TypeHandle)));

        static T Field<T>(object o, string name)
        {
            return (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).GetValue(o);
        }

        static object Call(object o, string name, params object[] args)
        {
            return o.GetType().GetMethod(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance).Invoke(o, args);
        }

        /// <summary>Runs body with the program's receiver replaced by one on an in-memory link.</summary>
        static void WithMemReceiver(MemComm comm, Action<QuadatiaGps> body)
        {
            QuadatiaGps old = Document.EnvironmentSet.Gps;
            // A new receiver object sends the GPRS keep-alive once at creation on an open link:
            // made on a closed link, so only what the page sends is kept.
            comm.Close();
            QuadatiaGps gps = new QuadatiaGps(comm, new ProtocolNovatel(comm), new ProtocolQuadatiaGps(comm), new ProtocolGprs(comm), default(GpsCfg.QUADATIA_Type));
            gps.QuadatiaCmd.CTS = gps.CTS ?? new CommTransStatus();
            Thread.Sleep(200);
            comm.Open();
            Document.EnvironmentSet.Gps = gps;
            try { body(gps); }
            finally { Document.EnvironmentSet.Gps = old; }
        }

        /// <summary>The demo set to heading 45° at 1.5 m/s moves the program's position north-east, one step a second.</summary>
        [Fact]
        public void Demo_UserHeading45Speed1p5_MovesThePositionNorthEast()
        {
            _ = startup.Value;
            BLH start = new BLH(30.5 * D, 114.3 * D, 25), seen = default(BLH);
            Assert.Empty(Boxes.Run(() =>
            {
                // As ctl_Gps_Demo.OnEnter stores the page's values before DemoMessage.Begin.
                DemoMessage.DirectionMode = DemoMessage.EmDirectionMode.User;
                DemoMessage.Azi = 45 * D;
                DemoMessage.Speed = 1.5;
                DemoMessage.Range = 0;
                DemoMessage.RandRange = DemoMessage.RandSpeed = false;
                DemoMessage.Blh = start;
                DemoMessage.Begin();
                try
                {
                    Assert.True(Document.EnvironmentSet.Gps.IsDemo);
                    Thread.Sleep(2500);
                    seen = Document.GpsMsg.Position.Data.Blh84;
                }
                finally { DemoMessage.End(); }
            }));
            Assert.False(Document.EnvironmentSet.Gps.IsDemo);
            double north = (seen.B - start.B) * 6378137.0, east = (seen.L - start.L) * 6378137.0;
            double step = 1.5 * Math.Cos(45 * D);
            Assert.Equal(north, east, 6);
            double steps = north / step;
            Assert.InRange(steps, 1.999, 4.001);
            Assert.Equal(Math.Round(steps), steps, 6);
        }

        /// <summary>The status page lists the satellites the receiver data carries, sorted by PRN.</summary>
        [Fact]
        public void Status_ListsTheSatellitesOfTheReceiverData()
        {
            _ = startup.Value;
            string[] rows = null;
            Assert.Empty(Boxes.Run(() =>
            {
                ctlGpsStatus c = new ctlGpsStatus();
                c.CreateControl();
                Dictionary<int, satellite> sats = new Dictionary<int, satellite>();
                foreach (int[] s in new[] { new[] { 14, 65, 31, 48 }, new[] { 5, 57, 307, 45 } })
                    sats.Add(s[0], new satellite { Prn = s[0], Elevation = s[1], Azimuth = s[2], SignalToNoiseL1 = s[3], SignalToNoiseL2 = s[3] - 5 });
                Call(c, "OnEphemerisNewData", sats);
                rows = Field<ListView>(c, "lvewEph").Items.Cast<ListViewItem>()
                    .Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text))).ToArray();
                c.Dispose();
            }));
            Assert.Equal(new[] { "5 57 307 45 40", "14 65 31 48 43" }, rows);
        }

        /// <summary>A base set to RTK with RTCM 3 fixes the typed position and starts the RTCM 3 messages; CMR starts CMR.</summary>
        [Fact]
        public void BaseSetup_RtcmV3AndCmr_SendTheFixAndTheFormatsMessages()
        {
            foreach (RefType format in new[] { RefType.RTCM30, RefType.CMR })
            {
                MemComm comm = new MemComm();
                ProtocolNovatel p = new ProtocolNovatel(comm);
                BaseProperty b = new BaseProperty();
                b.BLH84 = new BLH(30.5 * D, 114.3 * D, 26.8);
                b.BaseType = BaseType.RTK;
                b.RefType_Out = format;
                b.ecutoff = 15;
                b.IsUsingGlonassRef = false;
                string err = string.Empty;
                Assert.True(p.SetBase(b, ref err));
                List<string> l = comm.Lines.ToList();
                int fix = l.IndexOf("fix position 30.50000000000 114.30000000000 26.80000");
                Assert.True(fix > l.IndexOf("fix none") && l.IndexOf("fix none") >= 0, string.Join(" | ", l));
                Assert.Contains("set ELEVATIONMASK 15", l);
                Assert.Equal("saveconfig", l.Last());
                if (format == RefType.RTCM30)
                {
                    Assert.Contains("rtksource RTCMV3 L1", l);
                    Assert.True(l.IndexOf("log com2 RTCM1005 ontime 1") > fix);
                    Assert.DoesNotContain("log com2 cmrobs ontime 1", l);
                }
                else
                {
                    Assert.Contains("rtksource CMR L1", l);
                    Assert.True(l.IndexOf("log com2 cmrobs ontime 1") > fix);
                    Assert.DoesNotContain("log com2 RTCM1005 ontime 1", l);
                }
            }
        }

        /// <summary>A rover for RTCM 2.3 at 38400 baud with GGA every 5 s.</summary>
        [Fact]
        public void RoverSetup_Rtcm23_SetsTheSourceThePortAndGga()
        {
            MemComm comm = new MemComm();
            RoverProperty r = new RoverProperty();
            r.RefType_Out = RefType.RTCM23;
            r.RefCommBaudRate = 38400;
            r.GgaNeed = true;
            r.GgaInterval = 5;
            r.IsUsingGlonass = true;
            Assert.True(new ProtocolNovatel(comm).SetRover(r));
            List<string> l = comm.Lines.ToList();
            Assert.Contains("fix none", l);
            Assert.Contains("SERIALCONFIG com2 38400 N 8 1 N off on", l);
            Assert.Contains("rtkinitialization RTCM L1", l);
            Assert.Contains("log com2 gpgga ontime 5", l);
            Assert.Contains("set PLLUSEGLONASS ON", l);
            Assert.Equal("saveconfig", l.Last());

            // The data-link settings the rover and base pages copy (Clone) keep the 7-digit city
            // number without the "city number must be 7 digits" box.
            WirelessSetting w = null;
            Assert.Empty(Boxes.Run(() =>
            {
                WirelessSetting a = new WirelessSetting();
                a.CityNumberString = "0021005";
                w = (WirelessSetting)a.Clone();
            }));
            Assert.Equal(new[] { 21, 5 }, w.CityNumber);
            Assert.Equal("0021005", w.CityNumberString);

            // Each data-link page shows the stored mode at its list position and saves the same mode back.
            _ = startup.Value;
            var bases = new List<DataLinKMode> { DataLinKMode.Radio, DataLinKMode.GPRS, DataLinKMode.IOD };
            var rovers = new List<DataLinKMode> { DataLinKMode.Radio, DataLinKMode.Telemetry, DataLinKMode.Extension_Radio };
            var baseBack = new List<DataLinKMode>();
            var roverBack = new List<DataLinKMode>();
            Boxes.Run(() =>
            {
                for (int i = 0; i < 3; i++)
                {
                    Document.EnvironmentSet.QuadatiaBaseSet.DataLinkMode = bases[i];
                    Document.EnvironmentSet.QuadatiaRoverSet.DataLinkMode = rovers[i];
                    Control b = new ctlBaseDataLink(), rv = new RoverDataLink();
                    b.CreateControl(); rv.CreateControl();
                    b.Dispose(); rv.Dispose();   // Release saves the page
                    baseBack.Add(Document.EnvironmentSet.QuadatiaBaseSet.DataLinkMode);
                    roverBack.Add(Document.EnvironmentSet.QuadatiaRoverSet.DataLinkMode);
                }
            });
            Assert.Equal(bases, baseBack);
            Assert.Equal(rovers, roverBack);

            // Each rover difference page saves back the format it shows, and an emptied interval
            // box keeps the stored interval.
            var formats = new List<RefType> { RefType.RTCM23, RefType.RTCM30 };
            var formatBack = new List<RefType>();
            var intervalBack = new List<int>();
            Assert.Empty(Boxes.Run(() =>
            {
                foreach (RefType f in formats)
                {
                    foreach (string box in new[] { "cbGgaInterval", "txtRTKTInterval" })
                    {
                        Document.EnvironmentSet.OemRoverSet.RefType_Out = f;
                        Document.EnvironmentSet.OemRoverSet.GgaInterval = 7;
                        Control d = box == "cbGgaInterval" ? (Control)new RoverDifference() : new RoverDifferenceWizard();
                        d.CreateControl();
                        Field<Control>(d, box).Text = "";
                        d.Dispose();   // Release saves the page
                        formatBack.Add(Document.EnvironmentSet.OemRoverSet.RefType_Out);
                        intervalBack.Add(Document.EnvironmentSet.OemRoverSet.GgaInterval);
                    }
                }
            }));
            Assert.Equal(formats.SelectMany(f => new[] { f, f }), formatBack);
            Assert.Equal(new[] { 7, 7, 7, 7 }, intervalBack);
        }

        /// <summary>Under zh-CN, the program's own culture, a server added and saved is listed when the editor opens again.</summary>
        [Fact]
        public void ServerList_UnderZhCN_KeepsTheAddedServer()
        {
            _ = startup.Value;
            string file = Document.EnvironmentSet.ApplicationPath + @"\SysData\Config\设置\固定站设置\ServerAddress.ini";
            byte[] keep = File.Exists(file) ? File.ReadAllBytes(file) : null;
            string row = null;
            try
            {
                Assert.Empty(Boxes.Run(() =>
                {
                    CultureInfo culture = Thread.CurrentThread.CurrentCulture, ui = Thread.CurrentThread.CurrentUICulture;
                    Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("zh-CN");
                    try
                    {
                        frmServerAddressEditor f = new frmServerAddressEditor("cmnet", "10.1.2.3", "2101");
                        Field<Control>(f, "txtNum").Text = "7";
                        Call(f, "btnAdd_click", f, EventArgs.Empty);
                        Call(f, "Save", f, EventArgs.Empty);
                        f.Dispose();
                        ListView list = Field<ListView>(new frmServerAddressEditor("", "", ""), "listViewServerAddress");
                        row = list.Items.Cast<ListViewItem>().Select(i => string.Join(" ", i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(x => x.Text))).FirstOrDefault();
                    }
                    finally
                    {
                        Thread.CurrentThread.CurrentCulture = culture;
                        Thread.CurrentThread.CurrentUICulture = ui;
                    }
                }));
                Assert.Equal("7 cmnet 10.1.2.3 2101", row);
            }
            finally
            {
                if (keep == null) File.Delete(file); else File.WriteAllBytes(file, keep);
            }
        }

        /// <summary>The remote-base page sends the typed base (plus antenna height) with its first format, RTCM 3.2.</summary>
        [Fact]
        public void RemoteBase_PageSendsTheBasePositionAndRtcmV3()
        {
            _ = startup.Value;
            MemComm comm = new MemComm();
            Assert.Empty(Boxes.Run(() => WithMemReceiver(comm, gps =>
            {
                ctlSetRemoteBase c = new ctlSetRemoteBase();
                c.CreateControl();
                Field<RadioButton>(c, "radioRelative").Checked = true;
                Field<QUADATIA.UI.Controls.QUADATIATextBox>(c, "textBoxBStationB_Out").data = 0.532325;  // the box keeps 6 decimals
                Field<QUADATIA.UI.Controls.QUADATIATextBox>(c, "textBoxBStationL_Out").data = 1.994911;
                Field<QUADATIA.UI.Controls.QUADATIATextBox>(c, "textBoxBStationH_Out").data = 25;
                c.buttonSetRemoteBase_Click(null, null);
                c.Dispose();
            })));
            List<string> l = comm.Lines.ToList();
            double h = 25 + Document.EnvironmentSet.AntBase.AntH;
            Assert.Contains("rtksource RTCMV3 L1", l);
            string[] fix = l.Single(x => x.StartsWith("fix position ")).Split(' ');
            Assert.Equal(0.532325 / D, double.Parse(fix[2]), 7);
            Assert.Equal(1.994911 / D, double.Parse(fix[3]), 7);
            Assert.Equal(h, double.Parse(fix[4]), 4);
            Assert.Equal("saveconfig", l.Last());
        }

        /// <summary>
        /// Automatic setup asks the receiver to change mode; a receiver that doesn't
        /// answer leaves the mode as it was and the page says so.
        /// </summary>
        [Fact]
        public void AutomaticSetup_ReceiverSilent_KeepsTheModeAndSaysSo()
        {
            _ = startup.Value;
            MemComm comm = new MemComm();
            WorkMode before = default(WorkMode), after = default(WorkMode);
            bool old = ProtocolQuadatiaGps.SupportQuadatiaCommand;
            List<string> boxes = Boxes.Run(() => WithMemReceiver(comm, gps =>
            {
                ProtocolQuadatiaGps.SupportQuadatiaCommand = true;
                try
                {
                    ctlSetAutomatic c = new ctlSetAutomatic();
                    c.CreateControl();
                    before = Document.GpsQuadatiaMsg.WorkMode;
                    Field<RadioButton>(c, before == WorkMode.BaseStation ? "rbRover" : "rbBase").Checked = true;
                    Call(c, "btnApply_Click", null, EventArgs.Empty);
                    after = Document.GpsQuadatiaMsg.WorkMode;
                    c.Dispose();
                }
                finally { ProtocolQuadatiaGps.SupportQuadatiaCommand = old; }
            }));
            Assert.Equal(new[] { "[] 设置失败" }, boxes.ToArray());
            Assert.Equal(before, after);
            Assert.NotEmpty(comm.Sent);
        }

        /// <summary>Starting a static record sends the station name padded to 8 and the antenna height in mm.</summary>
        [Fact]
        public void StaticStart_SendsNamePaddedTo8AndAntennaHeightInMm()
        {
            MemComm comm = new MemComm();
            ProtocolQuadatiaGps q = new ProtocolQuadatiaGps(comm);
            q.CTS = new CommTransStatus();
            bool old = ProtocolQuadatiaGps.SupportQuadatiaCommand;
            ProtocolQuadatiaGps.SupportQuadatiaCommand = true;
            int err;
            try { Assert.False(q.Static_Start(1800, "ST01", out err)); }
            finally { ProtocolQuadatiaGps.SupportQuadatiaCommand = old; }
            byte[] sent = comm.Sent.ToArray();
            byte[] body = Encoding.ASCII.GetBytes("ST01    ").Concat(new byte[] { 0x08, 0x07 }).ToArray();
            int at = Enumerable.Range(0, sent.Length - body.Length + 1).FirstOrDefault(i => sent.Skip(i).Take(body.Length).SequenceEqual(body));
            Assert.True(at > 0, BitConverter.ToString(sent));
            Assert.Equal(10, sent[at - 2]);          // length, little-endian
            Assert.Equal(0, sent[at - 1]);
            // then the checksum and CR LF (the header is a hidden string here: its marker is one
            // byte longer than the real 4-byte header, so CR LF may come right after the body)
            string tail = BitConverter.ToString(sent.Skip(at + body.Length).Take(3).ToArray());
            Assert.Contains("0D-0A", tail);
        }

        /// <summary>An antenna line of a model with no preset keeps its values without changing the default preset.</summary>
        [Fact]
        public void AntennaLine_OfAnUnknownModel_KeepsItsValuesAndLeavesTheDefaultPreset()
        {
            AntennaSetting r12 = AntennaSetting.AntennaSettingList[0];
            double[] keep = { r12.Radius, r12.PhaseOffset, r12.BaseToPhase };
            GpsAntenna ant;
            try
            {
                // The field separator is a hidden string here: its marker's '#' splits the line.
                Assert.True(GpsAntenna.TryParse("X90#0.12#0.03#1.4#0#0.07", out ant));
                Assert.Equal(new[] { 0.12, 0.03, 0.07 }, new[] { ant.AntSet.Radius, ant.AntSet.PhaseOffset, ant.AntSet.BaseToPhase });
                Assert.Equal(1.43, ant.AntH, 9);
                Assert.Equal(keep, new[] { r12.Radius, r12.PhaseOffset, r12.BaseToPhase });
            }
            finally
            {
                r12.Radius = keep[0]; r12.PhaseOffset = keep[1]; r12.BaseToPhase = keep[2];
            }
        }

        /// <summary>The console page sends the typed command, with CR LF when asked, to the receiver's link.</summary>
        [Fact]
        public void Console_SendsTheTypedCommandToTheReceiver()
        {
            _ = startup.Value;
            MemComm comm = new MemComm();
            Assert.Empty(Boxes.Run(() => WithMemReceiver(comm, gps =>
            {
                ctl_gps_Console c = new ctl_gps_Console();
                c.CreateControl();
                Field<TextBox>(c, "textBoxCmd").Text = "log com1 versionb once";
                Field<CheckBox>(c, "checkBoxAddCRLF").Checked = true;
                Call(c, "buttonSend_Click", null, EventArgs.Empty);
                c.Dispose();
            })));
            Assert.Equal("log com1 versionb once" + comm.NewLine, Encoding.ASCII.GetString(comm.Sent.ToArray()));
        }

        /// <summary>
        /// A receiver that doesn't answer the registration request (as the
        /// stand-in) leaves the receiver unregistered, and the licence check on the first receiver
        /// time says it has run out.
        /// </summary>
        [Fact]
        public void Registration_ReceiverSilent_LicenceCheckSaysExpired()
        {
            _ = startup.Value;
            MemComm comm = new MemComm();
            bool got = true, over = false;
            bool old = ProtocolQuadatiaGps.SupportQuadatiaCommand;
            MethodInfo onGpsTime = typeof(Document).Assembly.GetType("ElviTor.Program").GetMethod("OnGpsTime", BindingFlags.Public | BindingFlags.Static);
            List<string> boxes = Boxes.Run(() => WithMemReceiver(comm, gps =>
            {
                ProtocolQuadatiaGps.SupportQuadatiaCommand = true;
                try { got = gps.QuadatiaCmd.GetEndDay(); }
                finally { ProtocolQuadatiaGps.SupportQuadatiaCommand = old; }
                onGpsTime.Invoke(null, new object[] { DateTime.Now });
                over = gps.blOverDay;
            }));
            Assert.False(got);
            Assert.True(over);
            Assert.Single(boxes);
            Assert.NotEmpty(comm.Sent);
        }

        /// <summary>
        /// The receiver stand-in (stubs/receiver) on a pseudo-terminal: the port opens as
        /// the connection dialog opens it, the default board's link test passes, and a position
        /// log it is asked for arrives at the stand-in's start point. The detection dialog's later
        /// steps (hidden-string headers) are not run. Needs python3 and socat (as the stand-in).
        /// </summary>
        [Fact]
        public void Connect_StandIn_LinkTestPassesAndThePositionItStreamsArrives()
        {
            string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../stubs/receiver/gnss_receiver.py"));
            string link = Path.Combine(Path.GetTempPath(), "ttyGNSS_test_" + Guid.NewGuid().ToString("N").Substring(0, 8));
            Assert.True(File.Exists(script), script);
            Process rx = Process.Start(new ProcessStartInfo("python3", "\"" + script + "\" --link " + link + " --start 30.5,114.3,25 --speed 1.5 --heading 45")
            { UseShellExecute = false, RedirectStandardOutput = true });
            QuadatiaGps gps = null;
            try
            {
                for (int i = 0; i < 50 && !File.Exists(link); i++) Thread.Sleep(100);
                gps = QuadatiaGpsFactory.CreateQuadatiaGps(default(GpsCfg.QUADATIA_Type), GpsCfg.CommType.Serial, GpsCfg.OEM_Type.NovAtel);
                gps.IsMessageMode = false;   // no main window here: data analysed on the reader thread
                Assert.True(gps.Open(link + ",115200", GpsCfg.CommType.Serial), "open");
                Assert.True(gps.IsConnected, "connected");
                Assert.True(gps.DataAnalyzer.TestConnect(), "link test");
                gps.UsingAnalyzer = true;
                gps.DataAnalyzer.Msg.Position.GetNew = false;
                gps.Comm.WriteLine("log com1 bestposb ontime 1");
                for (int i = 0; i < 40 && !gps.DataAnalyzer.Msg.Position.GetNew; i++) Thread.Sleep(100);
                Assert.True(gps.DataAnalyzer.Msg.Position.GetNew, "no position");
                BLH p = gps.DataAnalyzer.Msg.Position.Data.Blh84;
                Assert.Equal(30.5 * D, p.B, 5);      // within ~60 m of the start: it moves 1.5 m/s
                Assert.Equal(114.3 * D, p.L, 5);
            }
            finally
            {
                if (gps != null) gps.Close();
                Process.Start("kill", "-TERM " + rx.Id).WaitForExit();
                rx.WaitForExit(5000);
            }
        }
    }
}
