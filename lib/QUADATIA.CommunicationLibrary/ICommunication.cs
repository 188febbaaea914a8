using System;

namespace QUADATIA.CommunicationLibrary
{
    /// <summary>
    /// 数据到达事件：sender 为产生数据的端口，EventType 为端口给出的附加值（可读字节数或 0）
    /// </summary>
    public delegate void DataReceiveEventHandler(ICommunication sender, int EventType);

    /// <summary>
    /// 通讯端口接口：串口、蓝牙串口等都以此接口交给协议和接收类使用
    /// </summary>
    public interface ICommunication
    {
        event DataReceiveEventHandler DataReceived;
        /// <summary>端口配置字符串，形如 "端口,波特率"（COM3,19200 或 /tmp/ttyGNSS,115200）</summary>
        string DeviceSetting { get; set; }
        int SetBufferSize { get; set; }
        string NewLine { get; set; }
        int WriteTimeout { get; set; }
        int ReadTimeout { get; set; }
        bool IsOpen { get; }
        string ConfigPath { get; set; }
        bool Open();
        bool Close();
        int BytesToRead { get; }
        string ReadExisting();
        int Read(byte[] buffer, int startPos, int count);
        void Write(byte[] buffer, int startPos, int count);
        int Read(ref string strRead);
        void Write(string strSend);
        void WriteLine(string strSend);
        void Clear();
        void SaveConfig(string path);
        void LoadConfig(string path);
        void DiscardInBuffer();
    }

    /// <summary>
    /// 协议数据对象接口
    /// </summary>
    public interface IDataType
    {
        /// <summary>清除数据的新数据标志</summary>
        void Reset();
    }

    /// <summary>
    /// 协议接口：在接收缓冲区中找帧并解析
    /// </summary>
    public interface IProtocol
    {
        void Initialize();
        void SearchOne(System.Collections.Generic.List<byte> buf);
        void Analyze();
    }

    /// <summary>
    /// 实时数据：保存最近一次收到的数据、它的到达时刻和超时，置 GetNew=true 时通知订阅者
    /// </summary>
    public class RealTimeData<T>
    {
        public delegate void GetNewDataHandler(T data);

        /// <summary>数据本身（字段，值类型成员可直接赋值）</summary>
        public T Data;

        /// <summary>超时秒数，-1 表示永不过期</summary>
        public int TimeOut = -1;

        private bool getNew;
        private int lastTick = Environment.TickCount;
        private GetNewDataHandler getNewData;

        public RealTimeData()
        {
            Type t = typeof(T);
            if (!t.IsValueType && t != typeof(string) && !t.IsAbstract && t.GetConstructor(Type.EmptyTypes) != null)
            {
                Data = (T)Activator.CreateInstance(t);
            }
        }

        public RealTimeData(T data)
        {
            Data = data;
        }

        public event GetNewDataHandler GetNewData
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add { getNewData += value; }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove { getNewData -= value; }
        }

        /// <summary>
        /// 最近一次新数据到达时的系统毫秒计数；两次读到同一值说明其间没有新数据
        /// </summary>
        public double PassMiliSecond
        {
            get { return lastTick; }
        }

        /// <summary>
        /// 数据是否已超过 TimeOut 秒未更新
        /// </summary>
        public bool IsTimeOut
        {
            get { return TimeOut >= 0 && unchecked(Environment.TickCount - lastTick) > TimeOut * 1000.0; }
        }

        /// <summary>
        /// 是否有新数据；置 true 时记下到达时刻并通知 GetNewData 的订阅者。
        /// 订阅者抛出的异常不影响其它订阅者，也不回到解析线程。
        /// </summary>
        public bool GetNew
        {
            get { return getNew && !IsTimeOut; }
            set
            {
                getNew = value;
                if (!value)
                {
                    return;
                }
                lastTick = Environment.TickCount;
                GetNewDataHandler h = getNewData;
                if (h == null)
                {
                    return;
                }
                foreach (GetNewDataHandler one in h.GetInvocationList())
                {
                    try
                    {
                        one(Data);
                    }
                    catch (Exception exp)
                    {
                        QUADATIA.QUADATIA_IO.AppendStringToFile(QUADATIA.QUADATIA_IO.CurrentPath + "CommunicationLibrary.txt",
                            "Exception: " + exp.Message + " -> " + exp.StackTrace + "\r\n");
                    }
                }
            }
        }

        public override string ToString()
        {
            return Data == null ? string.Empty : Data.ToString();
        }
    }
}
