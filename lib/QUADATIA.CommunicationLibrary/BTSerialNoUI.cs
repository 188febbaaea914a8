using System;
using System.Text;

namespace QUADATIA.CommunicationLibrary
{
    /// <summary>
    /// 蓝牙模块的命令字
    /// </summary>
    public static class BTCommandSet
    {
        /// <summary>进入命令模式（"$$$"，模块回答 "CMD"）</summary>
        public static readonly byte[] ENTER_CMD_MODE = Encoding.ASCII.GetBytes("$$$");
        /// <summary>退出命令模式</summary>
        public static readonly byte[] EXIT_CMD_MODE = Encoding.ASCII.GetBytes("---");
        /// <summary>连接到地址，后接 12 位蓝牙地址</summary>
        public const string CONNECT = "C,";
        /// <summary>IC 模块的测试命令与回答</summary>
        public const string IC_PING = "<TR>";
        public const string IC_PONG = ">PONG<";
        /// <summary>IC 模块连接成功的回答</summary>
        public const string IC_CONNECTED = ">@<";
    }

    /// <summary>
    /// 不显示搜索窗口的蓝牙连接：连接上次保存的蓝牙地址（Receive.GetConfig 读出的 code）。
    /// 与 BTSerial 的同名方法相对应，只是不弹出搜索窗口。
    /// </summary>
    public static class BTSerialNoUI
    {
        /// <summary>
        /// STM 模块：复位后进入命令模式，直接连接地址 code
        /// </summary>
        public static bool Open_STM_BT(ICommunication comm, CommTransStatus cts, string code)
        {
            if (string.IsNullOrEmpty(code))
            {
                return false;
            }
            BTSerial.ResetBT();
            if (!comm.IsOpen && !comm.Open())
            {
                return false;
            }
            if (!BTSerial.SendCommand(comm, Encoding.ASCII.GetString(BTCommandSet.ENTER_CMD_MODE), "CMD", 3, 1000, cts))
            {
                comm.Close();
                return false;
            }
            if (!BTSerial.SendCommand(comm, BTCommandSet.CONNECT + code.Trim() + "\r\n", "CONNECT", 1, 10000, cts))
            {
                comm.Close();
                return false;
            }
            return true;
        }

        /// <summary>
        /// 手簿内置 Q5 蓝牙：先给模块上电，再按 IC 模块连接
        /// </summary>
        public static bool Open_Q5(ICommunication comm, CommTransStatus cts)
        {
            BTSerial.OpenBT();
            bool ok = Open_IC(comm, cts, null);
            if (!ok)
            {
                BTSerial.CloseBT();
            }
            return ok;
        }

        /// <summary>
        /// IC 模块：打开端口，测试模块应答，再连接地址 code（code 为空时连接模块记住的上一台设备）
        /// </summary>
        public static bool Open_IC(ICommunication comm, CommTransStatus cts, string code)
        {
            comm.DeviceSetting = comm.DeviceSetting.Split(',')[0] + ",115200,N,8,1,RTS,None,0";
            if (!comm.IsOpen && !comm.Open())
            {
                return false;
            }
            if (!BTSerial.SendCommand(comm, BTCommandSet.IC_PING, BTCommandSet.IC_PONG, 3, 1500, cts))
            {
                comm.Close();
                return false;
            }
            string connect = string.IsNullOrEmpty(code) ? "<141623>" : "<" + code.Trim() + ">";
            if (!BTSerial.SendCommand(comm, connect, BTCommandSet.IC_CONNECTED, 1, 10000, cts))
            {
                comm.Close();
                return false;
            }
            return true;
        }

        /// <summary>
        /// CF 蓝牙卡：与 BTSerial.Open_CF 相同（打开端口并发送唤醒字节）
        /// </summary>
        public static bool Open_CF(ICommunication comm)
        {
            return BTSerial.Open_CF(comm);
        }

        public static bool Close_Q5()
        {
            BTSerial.CloseBT();
            return true;
        }

        /// <summary>
        /// STM 模块：进入命令模式后挂断，再复位模块
        /// </summary>
        public static void Close_STM_BT(ICommunication comm, CommTransStatus cts)
        {
            if (comm.IsOpen)
            {
                BTSerial.SendCommand(comm, Encoding.ASCII.GetString(BTCommandSet.ENTER_CMD_MODE), "CMD", 3, 1000, cts);
                BTSerial.SendCommand(comm, "K,\r\n", "KILL", 1, 1000, cts);
            }
            BTSerial.ResetBT();
        }
    }

    /// <summary>
    /// IC 蓝牙模块的设备搜索窗口。搜索、列表和连接与 STM 模块的窗口相同，由 frmBTSearch_STM 完成。
    /// </summary>
    public class frmBTSearch : frmBTSearch_STM
    {
        public frmBTSearch(ICommunication comm)
            : base(comm)
        {
        }
    }
}
