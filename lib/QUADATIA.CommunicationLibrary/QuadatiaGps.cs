using System;
using System.Collections.Generic;
using System.Threading;
using QUADATIA.Data;
using System.Windows.Forms;
using System.Text.RegularExpressions;
using QUADATIA.CommunicationLibrary.Properties;
namespace QUADATIA.CommunicationLibrary
{
    public class QuadatiaGps : Receive<ProtocolGps, GpsData>
    {
        public delegate void GetNextPointHandler(ref double B, ref double L, ref double H);
        static GetNextPointHandler gnp = null;//计算下一个点的钩子
        const double deltaM = 1.567855942887398e-07;
        static byte[] dmmsg = { (byte)'d', (byte)'e', (byte)'m', (byte)'o', (byte)' ', (byte)'d', (byte)'a', (byte)'t', (byte)'a' };
        public enum ConnectStatus
        {
            OffLine,
            OnLine,
            Demo,
            Paused,
            CorrectId,
            Offline = OffLine,
            None = OffLine,
            Disconnect = OffLine,
            DisConnect = OffLine,
            Disconnected = OffLine,
            DisConnected = OffLine,
            Connect = OnLine,
            Connected = OnLine,
            未连接 = OffLine
        }
        public GpsCfg.QUADATIA_Type _gpsTypeName;
        public GpsCfg.CommType _commType = GpsCfg.CommType.Serial;

        private QUADATIA.Data.BLH demobase;
        private Dictionary<int, satellite> demoSats = new Dictionary<int, satellite>();

        static Random r = new Random(Environment.TickCount);

        ProtocolQuadatiaGps _quadatiaCmd;
        ProtocolGprs _gprs;
        ConnectStatus status;
        System.Threading.Timer tmrDemoData;
        int DemoCount = 0;
        System.Threading.Timer tmrPressQuadatiaCmd;
        public ConnectStatus Status
        {
            get { return status; }
        }
        public ProtocolQuadatiaGps QuadatiaCmd
        {
            get { return _quadatiaCmd; }
        }
        public ProtocolGprs Gprs
        {
            get { return _gprs; }
        }

        public bool IsConnected
        {
            get
            {
                return Comm.IsOpen;
            }
        }
        public bool IsDemo
        {
            get
            {
                return status == ConnectStatus.Demo;
            }
        }
        public QuadatiaGps(ICommunication comm, ProtocolGps pg, ProtocolQuadatiaGps protocolQUADATIA, ProtocolGprs protocolGprs, GpsCfg.QUADATIA_Type GpsName)
            :
            base(comm, pg)
        {
            _gprs = protocolGprs;
            _quadatiaCmd = protocolQUADATIA;
            _gpsTypeName = GpsName;
            tmrDemoData = new System.Threading.Timer(DataProducter, null, 0, System.Threading.Timeout.Infinite);
            tmrPressQuadatiaCmd = new System.Threading.Timer(PressureQuadatiaGPRS, null, 0, Timeout.Infinite);
        }
        public override void Dispose()
        {
            if (status == ConnectStatus.Demo)
                StopDemo();
            base.Dispose();
        }

        #region Event
        //定义事件
        public delegate void GpsConnectedEventhandler(QuadatiaGps gps, bool connected);
        static event GpsConnectedEventhandler _GpsConnectedEvent;
        public static event GpsConnectedEventhandler GpsConnected
        {
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                _GpsConnectedEvent += value;
            }
            [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                _GpsConnectedEvent -= value;
            }
        }
        #endregion

        #region Demo
        public bool RunDemo(GetNextPointHandler gnp, double B, double L, double H)
        {
            status = ConnectStatus.Demo;

            if (gnp == null)
            {
                r = new Random(Environment.TickCount);
                QuadatiaGps.gnp = new GetNextPointHandler(DefaultGnp);
            }
            else
            {
                QuadatiaGps.gnp = gnp;
            }
            demobase.B = B;
            demobase.L = L;
            demobase.H = H;
            demoSats.Clear();
            r = new Random(Environment.TickCount);
            for (int i = 0; i < 10; i++)
            {
                satellite sat = new satellite();
                sat.Prn = r.Next(1, 32);
                while (demoSats.ContainsKey(sat.Prn))
                {
                    sat.Prn = r.Next(1, 32);
                }
                sat.Elevation = r.Next(5, 90);
                sat.Azimuth = r.Next(0, 360);
                sat.SignalToNoiseL1 = 20 + 40 * sat.Elevation / 90 + r.Next(-2, 2); ;
                sat.SignalToNoiseL2 = 20 + 35 * sat.Elevation / 90 + r.Next(-2, 2); ;
                demoSats.Add(sat.Prn, sat);
            }
            for (int i = 0; i < 2; i++)
            {
                satellite sat = new satellite();
                sat.Prn = r.Next(33, 64);
                while (demoSats.ContainsKey(sat.Prn))
                {
                    sat.Prn = r.Next(33, 64);
                }
                sat.Elevation = r.Next(5, 90);
                sat.Azimuth = r.Next(0, 360);
                sat.SignalToNoiseL1 = 20 + 35 * sat.Elevation / 90 + r.Next(-2, 2); ;
                sat.SignalToNoiseL2 = 20 + 30 * sat.Elevation / 90 + r.Next(-2, 2); ;
                demoSats.Add(sat.Prn, sat);
            }
            for (int i = 0; i < 5; i++)
            {
                satellite sat = new satellite();
                sat.Prn = r.Next(65, 96);
                while (demoSats.ContainsKey(sat.Prn))
                {
                    sat.Prn = r.Next(65, 96);
                }
                sat.Elevation = r.Next(5, 90);
                sat.Azimuth = r.Next(0, 360);
                sat.SignalToNoiseL1 = 20 + 40 * sat.Elevation / 90 + r.Next(-2, 2); ;
                sat.SignalToNoiseL2 = 20 + 35 * sat.Elevation / 90 + r.Next(-2, 2); ;
                demoSats.Add(sat.Prn, sat);
            }
            DemoCount = 0;

            tmrDemoData.Change(0, 1000);
            return true;
        }

        public void StopDemo()
        {
            status = ConnectStatus.OffLine;
            tmrDemoData.Change(0, System.Threading.Timeout.Infinite);
        }
        public static void DefaultGnp(ref double B, ref double L, ref double H)
        {
            B = B + deltaM * r.NextDouble() * 3;
            L = L + deltaM * r.NextDouble() * 3;
            H = H + r.NextDouble() * 10;
        }

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        void DataProducter(object sender)
        {
            if (DataAnalyzer == null)
                return;
            if (gnp == null)
                return;
            GpsData msg = DataAnalyzer.Msg;
            double b = demobase.B;
            double l = demobase.L;
            double h = demobase.H;
            gnp(ref b, ref l, ref h);
            demobase.B = b;
            demobase.L = l;
            demobase.H = h;
            #region 生成Position消息
            msg.Position.Data.PositionType = GpsPositionType.Fixed;
            msg.Position.Data.log = 1;
            msg.Position.Data.Blh84.B = b;
            msg.Position.Data.Blh84.L = l;
            msg.Position.Data.Blh84.H = h;
            msg.Position.GetNew = true;
            #endregion
            b = b + r.NextDouble() * 0.0092593;
            l = l + r.NextDouble() * 0.0092593;
            h = h + r.NextDouble() * 1;
            #region 生成BasePos消息
            msg.BasePos.Data.IsBLH = true;
            msg.BasePos.Data.valid = true;
            msg.BasePos.Data.BaseType = RefType.RTCA;
            msg.BasePos.Data.posBLH.B = b;
            msg.BasePos.Data.posBLH.L = l;
            msg.BasePos.Data.posBLH.H = h;
            msg.BasePos.GetNew = true;
            #endregion
            #region 卫星消息
            DemoCount++;
            msg.Ephemeris.Data.Clear();
            r = new Random(Environment.TickCount);
            Dictionary<int, satellite>.Enumerator enu = demoSats.GetEnumerator();

            while (enu.MoveNext())
            {
                if (!msg.Ephemeris.Data.ContainsKey(enu.Current.Key))
                {
                    msg.Ephemeris.Data.Add(enu.Current.Key, enu.Current.Value);
                }
            }
            enu = demoSats.GetEnumerator();
            satellite sat;
            while (enu.MoveNext())
            {
                KeyValuePair<int, satellite> kv = enu.Current;
                sat = kv.Value;
                if (DemoCount % 12 == 0)
                {
                    sat.Elevation--;
                    if (sat.Elevation < 15)//落山了
                    {
                        msg.Ephemeris.Data.Remove(sat.Prn);
                        sat.Prn = ChangePRN(msg.Ephemeris.Data, sat.Prn);

                        sat.Elevation = r.Next(5, 90);
                        sat.Azimuth = r.Next(0, 360);

                        msg.Ephemeris.Data.Add(sat.Prn, sat);
                    }
                }
                ChangeSN(sat);
            }
            demoSats.Clear();
            enu = msg.Ephemeris.Data.GetEnumerator();
            while (enu.MoveNext())
                demoSats.Add(enu.Current.Key, enu.Current.Value);

            msg.Ephemeris.GetNew = true;
            #endregion
            #region 生成DOP
            msg.Pdop.Data = (int)(1 + r.NextDouble() * 10) / 10.0;
            msg.Pdop.GetNew = true;
            msg.DOP.Data.PDop = msg.Pdop.Data;
            msg.DOP.Data.HDop = msg.Pdop.Data / 2 - 0.12;
            msg.DOP.Data.VDop = Math.Sqrt(msg.Pdop.Data * msg.Pdop.Data - msg.DOP.Data.HDop * msg.DOP.Data.HDop);
            msg.DOP.GetNew = true;
            #endregion
            #region 生成RMS
            msg.Rms.Data.xrms = 0;
            msg.Rms.Data.yrms = 0;
            msg.Rms.Data.hrms = 0;
            msg.Rms.GetNew = true;
            #endregion
            #region 生成InformationData
            msg.Time.Data = DateTime.Now;
            msg.Time.GetNew = true;
            #endregion
            #region 生成OemInfoMsg
            if (msg is NovAtelData)
            {
                NovAtelData nag = msg as NovAtelData;
                nag.OemInfo.Data.FirmWareVersion = new Version(3, 50).ToString();
                nag.OemInfo.GetNew = true;
            }
            #endregion
            RaiseEventOnData(new byte[0]);
        }
        int changePRNs(Dictionary<int, satellite> ds, int min, int max)
        {
            int ret = r.Next(min, max);
            while (ds.ContainsKey(ret))
                ret = r.Next(min, max);
            return ret;
        }
        int ChangePRN(Dictionary<int, satellite> ds, int prn)
        {
            if (prn >= 1 && prn <= 32)
                return changePRNs(ds, 1, 32);
            if (prn >= 33 && prn <= 64)
                return changePRNs(ds, 33, 64);
            if (prn >= 65 && prn <= 96)
                return changePRNs(ds, 65, 96);
            throw new NotSupportedException("卫星序号改变错误");
        }
        void ChangeSN(satellite sat)
        {
            sat.SignalToNoiseL1 = 20 + r.Next(-2, 2);
            sat.SignalToNoiseL2 = 20 + r.Next(-2, 2);
            if (sat.Prn >= 1 && sat.Prn <= 32)
            {
                sat.SignalToNoiseL1 += 40 * sat.Elevation / 90;
                sat.SignalToNoiseL2 += 35 * sat.Elevation / 90;
                return;
            }
            if (sat.Prn >= 33 && sat.Prn <= 64)
            {
                sat.SignalToNoiseL1 += 35 * sat.Elevation / 90;
                sat.SignalToNoiseL2 += 30 * sat.Elevation / 90;
                return;
            }
            if (sat.Prn >= 65 && sat.Prn <= 96)
            {
                sat.SignalToNoiseL1 += 40 * sat.Elevation / 90;
                sat.SignalToNoiseL2 += 35 * sat.Elevation / 90;
                return;
            }
        }

        #endregion
        //发送压电gprs指令
        void PressureQuadatiaGPRS(object si)
        {
            if (m_comm.IsOpen)
                m_comm.Write("//ZHDCMD,$HAD,26\r\n");
        }
        public override bool Open()
        {
            this.QuadatiaCmd.CTS = this.CTS;
            this._gprs.CTS = this.CTS;
            bool open_ok = base.Open();
            if (open_ok)
                this.status = ConnectStatus.OnLine;
            return open_ok;
        }
        public override bool Open(string setting, GpsCfg.CommType ct)
        {
            this.QuadatiaCmd.CTS = this.CTS;
            this._gprs.CTS = this.CTS;
            bool open_ok = base.Open(setting, ct);
            if (open_ok)
                this.status = ConnectStatus.OnLine;
            return open_ok;
        }
        public override bool Close()
        {
            this.status = ConnectStatus.OffLine;
            QuadatiaCmd.Setting.Reset();
            DataAnalyzer.Msg.Reset();
            return base.Close();
        }
        public bool TestQUADATIAGps(Form frm, bool mustbe)
        {
            _GpsConnectedEvent += new GpsConnectedEventhandler(OnRTKStateChanged);
            if (!Comm.IsOpen)
            {
                if (_GpsConnectedEvent != null)
                    _GpsConnectedEvent(this, false);
                return false;
            }
            if (CommLibGlobal.Encrypt == EncryptMode.HandledPC)
            {
                if (CommLibGlobal.AutoDetect)
                {
                    ProtocolQuadatiaGps.SupportQuadatiaCommand = true;
                    if (QuadatiaCmd.GetVersion())
                    {
                        CommLibGlobal.Encrypt = EncryptMode.Gps;
                        bool r = TestQUADATIAGps(frm, mustbe);
                        if (_GpsConnectedEvent != null)
                            _GpsConnectedEvent(this, r);
                        return r;
                    }
                }
                string q5NO = string.Empty;
                if (!BTSerial.TestQ5(ref q5NO))
                {
                    if (_GpsConnectedEvent != null)
                        _GpsConnectedEvent(this, false);
                    return false;
                }
                QuadatiaCmd.Setting.Id = q5NO;
                int cnt = 10;
                bool flag = false;

                while (cnt-- > 0 && mustbe != false)
                {
                    flag = DataAnalyzer.TestConnect();
                    if (!flag && (DataAnalyzer is ProtocolNovatel))
                    {
                        ProtocolNovatel pn = DataAnalyzer as ProtocolNovatel;
                        ProtocolTrimble pt = new ProtocolTrimble(Comm);
                        pt.CTS = CTS;
                        ChangeAnalyzer(pt);
                        flag = DataAnalyzer.TestConnect();
                        if (flag) break;
                        ChangeAnalyzer(pn);
                    }
                    if (flag) break;
                }
                if (!flag)
                {
                    Close();
                    if (_GpsConnectedEvent != null)
                        _GpsConnectedEvent(this, false);
                    return false;
                }
                blOverDay = false;
                if (_GpsConnectedEvent != null)
                    _GpsConnectedEvent(this, flag);
                return flag;
            }
            else if (CommLibGlobal.Encrypt == EncryptMode.HandledPC_TimeLimited)
            {

                bool r = TestTimeLimitedGps(mustbe);
                if (_GpsConnectedEvent != null)
                    _GpsConnectedEvent(this, r);
                return r;
            }
            else
            {
                bool ok = false;
                QuadatiaCmd.Setting.Reset();
                if (CommunicationBy == CommunicationType.Internet)
                {
                    bool r = TestTimeLimitedGps(mustbe);
                    if (_GpsConnectedEvent != null)
                        _GpsConnectedEvent(this, r);
                    return r;
                }
                else
                {
                    ProtocolQuadatiaGps.SupportQuadatiaCommand = true;
                    frmTestQuadatiaGPS ttu = new frmTestQuadatiaGPS(frm, this);
                    ok = ttu.ShowDialog() == DialogResult.OK;

                    if (!ok)
                        ProtocolQuadatiaGps.SupportQuadatiaCommand = false;
                    if (!ok)
                        if (mustbe)
                            Close();
                    if (_GpsConnectedEvent != null)
                        _GpsConnectedEvent(this, ok);
                    return ok;
                }
            }
        }

        void OnRTKStateChanged(QuadatiaGps a, bool b)
        {
            TrimbleData td = a.DataAnalyzer.Msg as TrimbleData;
            if (td != null)
            {
                td.m_bl_IsBase = a.QuadatiaCmd.Setting.WorkMode == WorkMode.BaseStation;
            }
            _GpsConnectedEvent -= OnRTKStateChanged;

        }
        bool TestTimeLimitedGps(bool mustbe)
        {
            if (!DataAnalyzer.TestConnect())
            {
                Close();
                MessageBox.Show(Resources.ReceiverNotConnected);
                return false;
            }
            string q5NO = string.Empty;
            bool testQ5 = BTSerial.TestQ5(ref q5NO);
            if (!Regex.Match(q5NO, "\\d{7}").Success)
            {
                MessageBox.Show("请先插上BT模块");
                Close();
                return false;
            }
            QuadatiaCmd.Setting.Id = q5NO;
            QuadatiaCmd.Setting.WorkMode = WorkMode.RoverStation;
            int YY = 0;
            int MM = 0;
            int dd = 0;
            BTSerial.CheckRegisterStatus(ref YY, ref MM, ref dd);
            if (YY == 0)
                YY = 1980;
            if (MM < 1 || MM > 12)
                MM = 1;
            if (dd < 1 || dd > 31)
                dd = 1;
            try
            {
                QuadatiaCmd.Setting.RegistedDate = new DateTime(YY, MM, dd);
            }
            catch
            {
                QuadatiaCmd.Setting.RegistedDate = new DateTime(YY, MM, 1);
            }

            if (mustbe && !testQ5)
            {
                Close();
                return false;
            }
            return testQ5;
        }
        public bool SetBase(BaseProperty baseProperty, QuadatiaBaseProperty quadatiaBaseProperty, ref string ErrorMessage)
        {
            this.DataAnalyzer.LogClear();
            bool zhdres = QuadatiaCmd.SetBase(quadatiaBaseProperty);
            bool RTKres = DataAnalyzer.SetBase(baseProperty, ref ErrorMessage);
            if (!zhdres)
                ErrorMessage += "坐标传送、数据定位和通讯端口设置失败!";
            if (!RTKres)
                ErrorMessage = "RTK参数设置失败!" + ErrorMessage;
            if (zhdres)
                return RTKres;
            return false;
        }
        public bool SetRover(RoverProperty roverProperty, QuadatiaRoverProperty quadatiaRoverProperty)
        {
            Cursor.Current = Cursors.WaitCursor;
            this.DataAnalyzer.LogClear();
            bool zhdres = QuadatiaCmd.SetRover(quadatiaRoverProperty);
            bool RTKres = DataAnalyzer.SetRover(roverProperty);
            Cursor.Current = Cursors.Default;
            if (zhdres)
                return RTKres;
            return false;
        }

        public void Reset()
        {
            DataAnalyzer.Reset();
        }

        public void ResetRTK()
        {
            DataAnalyzer.ResetRTK();
        }

        public void CheckRefType()
        {
            GpsInformation gid = DataAnalyzer.Msg.GpsInformation.Data;
            BasePoint gd = DataAnalyzer.Msg.BasePos.Data;
            if (gd.valid && gid.InType != gd.BaseType)
            {
                if (MessageBox.Show(Resources.RefTypeMismatch, Resources.PromptCaption(), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == DialogResult.Yes)
                    DataAnalyzer.SetRefType(gd.BaseType);
            }
        }

        public void ChangeAnalyzer(ProtocolGps newAnalyzer)
        {
            DataAnalyzer = newAnalyzer;
            DataAnalyzer.CTS = this.CTS;
        }

        int MyParse(string s)
        {
            try
            {
                return int.Parse(s);
            }
            catch
            {
                return 0;
            }
        }
        public override string ToString()
        {
            return (int)_gpsTypeName + "\t" + (int)GpsCfg.GetOemType(this.DataAnalyzer);
        }
        public bool TryParse(string line)
        {
            string[] ss = line.Split('\t');
            _gpsTypeName = (GpsCfg.QUADATIA_Type)(MyParse(ss[ss.Length - 2]));
            this.DataAnalyzer = GpsCfg.GetProtocol((GpsCfg.OEM_Type)(MyParse(ss[ss.Length - 1])), Comm);
            return true;
        }
    }
}
