using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using QUADATIA;
using QUADATIA.CommunicationLibrary;
using Xunit;

namespace ElviTor.Tests
{
    /// <summary>The binary OEM log parser of the default receiver (V8, NovAtel-style) and data freshness.</summary>
    public class CommTests
    {
        const double D = Math.PI / 180.0;

        // The receiver's CRC-32 as its manual gives it: reflected polynomial 0xEDB88320, start 0, no final XOR.
        static uint Crc(byte[] b, int n)
        {
            uint c = 0;
            for (int i = 0; i < n; i++)
            {
                c ^= b[i];
                for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? (c >> 1) ^ 0xEDB88320u : c >> 1;
            }
            return c;
        }

        // BESTPOS (id 42): sync AA 44 12, 28-byte header (id @4, body length @8, week @14, ms @16),
        // 72-byte body, CRC. Body: status @0, type @4, lat @8, lon @16, hgt @24, undulation @32,
        // sigmas @40/44/48, station @52, SVs @64, solution SVs @65.
        static byte[] BestPos(ushort week, uint ms, double latDeg, double lonDeg, double hgt, float und, int posType)
        {
            byte[] f = new byte[28 + 72 + 4];
            f[0] = 0xAA; f[1] = 0x44; f[2] = 0x12; f[3] = 28;
            BitConverter.GetBytes((ushort)42).CopyTo(f, 4);
            BitConverter.GetBytes((ushort)72).CopyTo(f, 8);
            BitConverter.GetBytes(week).CopyTo(f, 14);
            BitConverter.GetBytes(ms).CopyTo(f, 16);
            int b = 28;
            BitConverter.GetBytes(0).CopyTo(f, b);
            BitConverter.GetBytes(posType).CopyTo(f, b + 4);
            BitConverter.GetBytes(latDeg).CopyTo(f, b + 8);
            BitConverter.GetBytes(lonDeg).CopyTo(f, b + 16);
            BitConverter.GetBytes(hgt).CopyTo(f, b + 24);
            BitConverter.GetBytes(und).CopyTo(f, b + 32);
            BitConverter.GetBytes(0.012f).CopyTo(f, b + 40);
            BitConverter.GetBytes(0.009f).CopyTo(f, b + 44);
            BitConverter.GetBytes(0.021f).CopyTo(f, b + 48);
            f[b + 64] = 14; f[b + 65] = 12;
            BitConverter.GetBytes(Crc(f, 100)).CopyTo(f, 100);
            return f;
        }

        // What Receive does with each read: append to the buffer, SearchOne, Analyze.
        static void Read(ProtocolNovatel p, List<byte> buf, byte[] data, int from, int count)
        {
            for (int i = from; i < from + count; i++) buf.Add(data[i]);
            p.SearchOne(buf);
            p.Analyze();
        }

        [Fact]
        public void BestPos_GoodFrameGivesPositionAndTime_BadCrcIsDropped_SplitFrameCompletesOnSecondRead()
        {
            ProtocolNovatel p = new ProtocolNovatel((ICommunication)null);
            List<byte> buf = new List<byte>();

            // Week 2000 began Sunday 2018-05-06; 36 h into it is Monday 12:00:00 GPS, 11:59:42 UTC (18 leap s).
            byte[] good = BestPos(2000, 36 * 3600 * 1000, 30.0, 114.0, 52.3, -18.1f, 50 /* NARROW_INT */);
            Read(p, buf, good, 0, good.Length);
            Assert.True(p.Msg.Position.GetNew);
            GpsPoint pos = p.Msg.Position.Data;
            Assert.Equal(30 * D, pos.Blh84.B, 1e-12);
            Assert.Equal(114 * D, pos.Blh84.L, 1e-12);
            Assert.Equal(52.3 - 18.1, pos.Blh84.H, 1e-5);   // height + undulation
            Assert.Equal(GpsPositionType.Fix, pos.PositionType);
            Assert.Equal("固定解", QUADATIA.Data.Info.TypeToExplaination((int)pos.PositionType));   // as the GPS pages name it
            Assert.Equal(0.015, pos.HorizontalRms, 1e-6);     // sqrt(0.012² + 0.009²)
            Assert.Equal(new DateTime(2018, 5, 7, 11, 59, 42), p.Msg.Time.Data);

            // One flipped body byte: CRC fails, nothing new comes out.
            p.Msg.Reset();
            byte[] bad = BestPos(2000, 36 * 3600 * 1000 + 1000, 31.0, 114.0, 52.3, -18.1f, 16);
            bad[28 + 9] ^= 0x01;
            Read(p, buf, bad, 0, bad.Length);
            Assert.False(p.Msg.Position.GetNew);
            Assert.Equal(30 * D, p.Msg.Position.Data.Blh84.B, 1e-12);

            // A frame cut in two reads: nothing after the first half, the position after the second.
            byte[] split = BestPos(2000, 36 * 3600 * 1000 + 2000, 32.0, 115.0, 10, 0f, 16 /* SINGLE */);
            Read(p, buf, split, 0, 40);
            Assert.False(p.Msg.Position.GetNew);
            Read(p, buf, split, 40, split.Length - 40);
            Assert.True(p.Msg.Position.GetNew);
            Assert.Equal(32 * D, p.Msg.Position.Data.Blh84.B, 1e-12);
            Assert.Equal(GpsPositionType.Single, p.Msg.Position.Data.PositionType);
        }

        [Fact]
        public void K5_HeadingAndRateOfTurnComeFromTheFirstField()
        {
            ProtocolK5 p = new ProtocolK5((ICommunication)null);
            List<byte> buf = new List<byte>();
            foreach (string body in new string[] { "GPHDT,123.4,T", "GPROT,-2.5,A" })
            {
                byte x = 0;
                foreach (char c in body) x ^= (byte)c;
                buf.AddRange(System.Text.Encoding.ASCII.GetBytes("$" + body + "*" + x.ToString("X2") + "\r\n"));
            }
            p.SearchOne(buf);
            p.Analyze();
            Assert.True(p.Msg.AziDegree.GetNew);
            Assert.Equal(123.4, p.Msg.AziDegree.Data, 1e-9);
            Assert.Equal(-2.5, p.Msg.Rot.Data, 1e-9);
        }

        [Fact]
        public void SeaProtocol_ReadsBackTheLineItWritesToProtocolIni()
        {
            SeaProtocol sp = new SeaProtocol("DESO", "DA", "\r\n", "DA*m", 3, 6, -1, 0, 10, 'E', 0.01);
            SeaProtocol r = new SeaProtocol();
            Assert.True(SeaProtocol.TryParse(sp.ToString().TrimEnd('\r', '\n'), ref r));
            Assert.Equal("DESO", r.Name);
            Assert.Equal(0.01, r.DeepPar, 1e-9);
            Assert.Equal(3, r.S1); Assert.Equal(6, r.L1); Assert.Equal(-1, r.S2); Assert.Equal(10, r.ErrorIndex);
            Assert.Equal((byte)'E', r.ErrorCode);
            Assert.Equal(System.Text.Encoding.ASCII.GetBytes("DA"), r.Head);
            Assert.Equal(System.Text.Encoding.ASCII.GetBytes("\r\n"), r.End);
        }

        [Fact]
        public void GpsData_PositionGoesStaleAfter5s_SatellitesAfter30s_TimeNever()
        {
            GpsData d = new GpsData();
            d.Position.GetNew = true;
            d.Ephemeris.GetNew = true;
            d.Time.GetNew = true;
            Assert.True(d.Position.GetNew);
            Thread.Sleep(5300);
            Assert.True(d.Position.IsTimeOut);
            Assert.False(d.Position.GetNew);
            Assert.True(d.Ephemeris.GetNew);
            Assert.True(d.Time.GetNew);
        }

        // The connection dialog as the user works it: picks in its lists, then OK. Gives the
        // boxes shown and the dialog; its settings file (unCfg.xml in the user's documents) is
        // put back afterwards.
        static List<string> ConnectDialog(string handset, string port, string receiver, out FrmConnectSet dialog)
        {
            string cfg = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "unCfg.xml");
            byte[] keep = File.Exists(cfg) ? File.ReadAllBytes(cfg) : null;
            FrmConnectSet f = null;
            try
            {
                File.Delete(cfg);
                return Boxes.Run(() =>
                {
                    f = new FrmConnectSet(null);
                    Func<string, ComboBox> list = name => (ComboBox)typeof(FrmConnectSet).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f);
                    list("reList").SelectedItem = handset;
                    list("portList").Text = port;
                    list("roverList").SelectedItem = receiver;
                    typeof(FrmConnectSet).GetMethod("okBtn_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
                });
            }
            finally
            {
                dialog = f;
                if (keep != null) File.WriteAllBytes(cfg, keep); else File.Delete(cfg);
            }
        }

        [Fact]
        public void ConnectDialog_OemBoardPickedByName_IsTheOneConnected()
        {
            FrmConnectSet f;
            Assert.Empty(ConnectDialog("网络移动站", "3", "CSI", out f));
            Assert.Equal(DialogResult.OK, f.DialogResult);
            Assert.IsType<ProtocolCSI>(f.NewGps.DataAnalyzer);
        }

        [Fact]
        public void ConnectDialog_PortLeftEmpty_SaysSoAndStaysOpen()
        {
            FrmConnectSet f;
            Assert.Single(ConnectDialog("网络移动站", "", "CSI", out f));
            Assert.NotEqual(DialogResult.OK, f.DialogResult);
            Assert.Null(f.NewGps);
        }

        [Fact]
        public void WizardConnectPage_PortLeftEmpty_SaysSoAndStaysOnThePage()
        {
            object gps = null;
            bool saved = true;
            List<string> boxes = Boxes.Run(() =>
            {
                ctlConnectSet page = new ctlConnectSet();
                ((ComboBox)typeof(ctlConnectSet).GetField("cmbPort", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(page)).Text = "";
                saved = page.SaveData(ref gps);
            });
            Assert.Single(boxes);
            Assert.False(saved);
            Assert.Null(gps);
        }
    }
}
