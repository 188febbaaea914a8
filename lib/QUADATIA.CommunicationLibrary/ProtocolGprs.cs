using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace QUADATIA.CommunicationLibrary
{
    /// <summary>
    /// 网络差分（NTRIP）客户端，经接收机内置的 GPRS 模块工作：
    /// 调用者先用 QuadatiaCmd.SetDirect(true) 让接收机把串口直通到模块，
    /// 本协议再在同一条链路上用 AT 命令拨号、打开到 CORS 服务器的 TCP 连接，
    /// 然后收发 NTRIP 请求（取源列表、登录挂载点）。登录成功后差分数据由接收机直接使用。
    /// 状态变化通过 notify 通知：文字、是否已连接、是否已登录挂载点。
    /// </summary>
    public class ProtocolGprs : Protocol<GprsData>
    {
        public delegate void NotifyHandler(string m, bool connected, bool fixed1);

        /// <summary>状态通知（在调用者的线程上发出）</summary>
        public event NotifyHandler notify;

        private readonly List<CorsNode> corsNodes = new List<CorsNode>();
        private volatile bool result;
        private volatile string status = string.Empty;
        private volatile bool connected;

        /// <summary>等待模块回答的时间（毫秒）</summary>
        public int AtTimeout = 3000;
        /// <summary>等待 TCP 连接和服务器回答的时间（毫秒）</summary>
        public int NetTimeout = 20000;

        /// <summary>最近一次操作是否成功</summary>
        public bool Result
        {
            get { return result; }
        }

        /// <summary>最近一次操作的状态文字</summary>
        public string Status
        {
            get { return status; }
        }

        /// <summary>最近一次取得的源列表（挂载点）</summary>
        public List<CorsNode> CorsNodes
        {
            get { return corsNodes; }
        }

        public ProtocolGprs(ICommunication comm)
            : base(new GprsData(), comm)
        {
        }

        private void Notify(string text, bool isConnected, bool loggedIn)
        {
            status = text;
            NotifyHandler h = notify;
            if (h != null)
            {
                h(text, isConnected, loggedIn);
            }
        }

        /// <summary>
        /// 读链路直到收到的文字中出现 expect 之一（返回其序号）、或超时（返回 -1）。
        /// 读到的全部文字放在 received 中。
        /// </summary>
        private int Expect(int timeout, out string received, params string[] expect)
        {
            StringBuilder sb = new StringBuilder();
            int start = Environment.TickCount;
            received = string.Empty;
            while (Running && unchecked(Environment.TickCount - start) < timeout)
            {
                if (!_comm.IsOpen)
                {
                    break;
                }
                if (_comm.BytesToRead > 0)
                {
                    sb.Append(_comm.ReadExisting());
                    string text = sb.ToString();
                    for (int i = 0; i < expect.Length; i++)
                    {
                        if (text.IndexOf(expect[i], StringComparison.Ordinal) >= 0)
                        {
                            received = text;
                            return i;
                        }
                    }
                }
                else
                {
                    Thread.Sleep(20);
                }
            }
            received = sb.ToString();
            return -1;
        }

        /// <summary>发一条 AT 命令，等 OK（或 okText）</summary>
        private bool At(string command, string okText, int timeout)
        {
            string reply;
            _comm.DiscardInBuffer();
            _comm.Write(command + "\r");
            return Expect(timeout, out reply, okText, "ERROR") == 0;
        }

        /// <summary>
        /// 经模块连接服务器：AT 测试、设置接入点（ISP）、激活 GPRS、打开到 IPString:Port 的 TCP 连接。
        /// 成功时 Result 为 true，链路此后直通到服务器，直到 Stop。
        /// </summary>
        public void Connect(WirelessSetting ws)
        {
            result = false;
            connected = false;
            if (_comm == null || !_comm.IsOpen)
            {
                Notify("接收机没有连接", false, false);
                return;
            }
            CommTransStatus.RunMode mode = CTS == null ? CommTransStatus.RunMode.Data : CTS.Mode;
            if (CTS != null)
            {
                CTS.Mode = CommTransStatus.RunMode.RAW;
            }
            Running = true;
            try
            {
                Notify("正在检测模块", false, false);
                if (!At("AT", "OK", AtTimeout))
                {
                    Notify("模块没有回答", false, false);
                    return;
                }
                if (!string.IsNullOrEmpty(ws.ISP) && !At("AT+CGDCONT=1,\"IP\",\"" + ws.ISP + "\"", "OK", AtTimeout))
                {
                    Notify("设置接入点失败：" + ws.ISP, false, false);
                    return;
                }
                Notify("正在拨号", false, false);
                if (!At("AT#SGACT=1,1", "OK", NetTimeout))
                {
                    Notify("GPRS 拨号失败", false, false);
                    return;
                }
                Notify("正在连接 " + ws.IPString + ":" + ws.Port, false, false);
                string reply;
                _comm.DiscardInBuffer();
                _comm.Write("AT#SKTD=0," + ws.Port + ",\"" + ws.IPString + "\"\r");
                if (Expect(NetTimeout, out reply, "CONNECT", "NO CARRIER", "ERROR") != 0)
                {
                    Notify("无法连接服务器 " + ws.IPString + ":" + ws.Port, false, false);
                    return;
                }
                connected = true;
                result = true;
                Notify("已连接服务器", true, false);
            }
            catch (Exception exp)
            {
                Notify("连接失败：" + exp.Message, false, false);
            }
            finally
            {
                if (CTS != null && !connected)
                {
                    CTS.Mode = mode;
                }
            }
        }

        /// <summary>NTRIP 请求：GET /挂载点，带用户名密码（Basic）</summary>
        public static string Request(string mountPoint, WirelessSetting ws)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("GET /").Append(mountPoint ?? string.Empty).Append(" HTTP/1.0\r\n");
            sb.Append("User-Agent: NTRIP ElviTor\r\n");
            string up = ws.UserAndPassword;
            if (!string.IsNullOrEmpty(up))
            {
                sb.Append("Authorization: Basic ").Append(Convert.ToBase64String(Encoding.ASCII.GetBytes(up))).Append("\r\n");
            }
            sb.Append("\r\n");
            return sb.ToString();
        }

        /// <summary>
        /// 把源列表文字中的 STR 记录（STR;挂载点;标识;格式;...）读成挂载点
        /// </summary>
        public static List<CorsNode> ParseSourceTable(string text)
        {
            List<CorsNode> nodes = new List<CorsNode>();
            foreach (string raw in text.Split('\n'))
            {
                string line = raw.TrimEnd('\r');
                string[] f = line.Split(';');
                if (f.Length > 3 && f[0] == "STR")
                {
                    CorsNode node = new CorsNode();
                    node.Name = f[1];
                    node.Description = f[2];
                    node.RefTypeString = f[3];
                    nodes.Add(node);
                }
            }
            return nodes;
        }

        /// <summary>
        /// 取源列表：在已连接的链路上请求根目录，读到 ENDSOURCETABLE 为止，结果放入 CorsNodes
        /// </summary>
        public void GetSourceTable(WirelessSetting ws)
        {
            result = false;
            if (!connected)
            {
                Notify("没有连接服务器", false, false);
                return;
            }
            Running = true;
            try
            {
                _comm.DiscardInBuffer();
                _comm.Write(Request(string.Empty, ws));
                string reply;
                int k = Expect(NetTimeout, out reply, "ENDSOURCETABLE", "401", "NO CARRIER");
                if (k != 0)
                {
                    Notify(k == 1 ? "用户名或密码错误" : "服务器没有返回源列表", connected, false);
                    return;
                }
                corsNodes.Clear();
                corsNodes.AddRange(ParseSourceTable(reply));
                result = true;
                Notify("取得源列表 " + corsNodes.Count + " 个", connected, false);
            }
            catch (Exception exp)
            {
                Notify("读取源列表失败：" + exp.Message, connected, false);
            }
        }

        /// <summary>
        /// 登录挂载点（CorsNodeString）：服务器回答 ICY 200 OK 即成功，之后差分数据经模块送入接收机
        /// </summary>
        public void TestNode(WirelessSetting ws)
        {
            result = false;
            if (!connected)
            {
                Notify("没有连接服务器", false, false);
                return;
            }
            Running = true;
            try
            {
                _comm.DiscardInBuffer();
                _comm.Write(Request(ws.CorsNodeString, ws));
                string reply;
                int k = Expect(NetTimeout, out reply, "ICY 200 OK", "HTTP/1.1 200", "401", "SOURCETABLE", "NO CARRIER");
                if (k == 0 || k == 1)
                {
                    result = true;
                    Notify("已登录挂载点 " + ws.CorsNodeString, true, true);
                    if (CTS != null)
                    {
                        CTS.Mode = CommTransStatus.RunMode.Protocol;
                    }
                }
                else
                {
                    Notify(k == 2 ? "用户名或密码错误" : "挂载点不可用：" + ws.CorsNodeString, connected, false);
                }
            }
            catch (Exception exp)
            {
                Notify("登录挂载点失败：" + exp.Message, connected, false);
            }
        }

        /// <summary>
        /// 断开：转义回命令状态（+++），关闭连接，链路交还给接收机的数据解析
        /// </summary>
        public void Stop()
        {
            Running = false;
            bool was = connected;
            connected = false;
            try
            {
                if (was && _comm != null && _comm.IsOpen)
                {
                    Thread.Sleep(1000);
                    _comm.Write("+++");
                    Thread.Sleep(1000);
                    _comm.Write("AT#SH=1\r");
                }
            }
            catch (Exception)
            {
            }
            if (CTS != null && CTS.Mode == CommTransStatus.RunMode.RAW)
            {
                CTS.Mode = CommTransStatus.RunMode.Protocol;
            }
            Notify("已断开", false, false);
        }
    }
}
