/*
 * Turns a receiver model name into a receiver type, then into an OEM family, then into a protocol
 * object that talks through an ICommunication. SystemSerialPort supplies that ICommunication over
 * a serial port. The static CommLib mode is shared state: it decides which type array and which
 * name list are visible. ToOemType(string) depends on the name list and QUADATIA_Type lining up by
 * position. GetOemType maps a protocol object back to its family. CommLib must be set before the
 * lists are read or names are resolved, because every lookup reads it afresh.
 */
using System;
using System.Windows.Forms;

namespace QUADATIA.CommunicationLibrary
{
    public static class GpsCfg
    {
        /// <summary>
        /// Selects which receiver list the static properties expose; CommLib holds the current
        /// choice.
        /// </summary>
        public enum CommLibMode
        {
            Full,
            RTK,
            Beacon
        }
        /// <summary>
        /// Declaration order fixes the integer values, from V8 = 0 through HD8000x = 16, then
        /// unknow = 17 and UNICORE = 18; ToOemType(string) casts list positions straight to these
        /// values.
        /// </summary>
        public enum QUADATIA_Type
        {
            V8,
            V9,
            V30,
            HD5800,
            HD6000,
            Q3Q5,
            GisPlus,
            HD8500,
            HD8500E,
            HD8600,
            K2,
            K3,
            K5,
            K7,
            K8,
            K10,
            HD8000x,
            unknow,
            UNICORE
        }
        public enum OEM_Type
        {
            NovAtel,
            Cmc,
            Csi,
            K5,
            ISuite,
            unknow,
            Magellan,
            SiRF
        }
        /// <summary>
        /// COM and Bluetooth are aliases with the same values as Serial and BlueTooth_CF, so
        /// turning such a value back into a name may give either name.
        /// </summary>
        public enum CommType
        {
            Serial_Q_Inner,
            Serial,
            BlueTooth_CF,
            BlueTooth_IC,
            BlueTooth_Q5,
            BlueTooth_Stollmann,
            Internet,
            COM = Serial,
            Bluetooth = BlueTooth_CF
        }
        /// <summary>
        /// Process-wide setting; changing it changes what Quadatia_Types and QUADATIA_Type_String
        /// return on their next read.
        /// </summary>
        public static CommLibMode CommLib = CommLibMode.Full;
        /// <summary>
        /// Builds a new array on each read. Its five resource labels follow the first five OEM_Type
        /// members in order.
        /// </summary>
        public static string[] OEM_String
        {
            get
            {
                return new string[] { Properties.Resources.NovAtel, 
                    Properties.Resources.Cmc,
                    Properties.Resources.Csi, 
                    Properties.Resources.K5,
                    Properties.Resources.ISuite
                                                  };
            }
        }
        /// <summary>
        /// Enum order counts: ToOemType(string) turns an index into QUADATIA_Type names by casting,
        /// so the Full name list must keep the same order.
        /// </summary>
        private static QUADATIA_Type[] fullArray=new QUADATIA_Type[] { 
                QUADATIA_Type.V8, QUADATIA_Type.V9, QUADATIA_Type.V30,QUADATIA_Type.HD5800,QUADATIA_Type.HD6000,
                QUADATIA_Type.Q3Q5,QUADATIA_Type.GisPlus,
                QUADATIA_Type.HD8500,QUADATIA_Type.HD8500E,
                QUADATIA_Type.HD8600,QUADATIA_Type.K2,QUADATIA_Type.K3,QUADATIA_Type.K5,QUADATIA_Type.K7,
                QUADATIA_Type.K8,QUADATIA_Type.K10,QUADATIA_Type.HD8000x 
                                     };
        /// <summary>
        /// The first five entries of fullArray, lined up with the five RTK names.
        /// </summary>
        private static QUADATIA_Type[] rtkArray=new QUADATIA_Type[]{
                QUADATIA_Type.V8,QUADATIA_Type.V9, QUADATIA_Type.V30,QUADATIA_Type.HD5800,QUADATIA_Type.HD6000
                                     };
        /// <summary>
        /// Nine entries lined up with the nine Beacon names; compared with fullArray it leaves out
        /// K7, K10 and HD8000x.
        /// </summary>
        private static QUADATIA_Type[] beaconArray = new QUADATIA_Type[] { 
                QUADATIA_Type.Q3Q5,QUADATIA_Type.GisPlus,
                QUADATIA_Type.HD8500,QUADATIA_Type.HD8500E,
                QUADATIA_Type.HD8600,QUADATIA_Type.K2,QUADATIA_Type.K3,QUADATIA_Type.K5,QUADATIA_Type.K8
                                     };
        /// <summary>
        /// Returns the stored array for the current mode itself, not a copy.
        /// </summary>
        public static QUADATIA_Type[] Quadatia_Types
        {
            get
            {
                switch (CommLib)
                {
                    case CommLibMode.Full:
                        return fullArray;
                    case CommLibMode.RTK:
                        return rtkArray;
                    case CommLibMode.Beacon:
                        return beaconArray;
                    default:
                        // Reached only when CommLib holds a value outside its three declared
                        // members, such as one cast from an integer.
                        throw new Exception("COMMLIB错误异常类型");

                }
            }
        }
        /// <summary>
        /// Builds a fresh array on each read, with 17 names in Full mode, 5 in RTK mode and 9 in
        /// Beacon mode.
        /// </summary>
        public static string[] QUADATIA_Type_String
        {
            get
            {
                switch (CommLib)
                {
                    case CommLibMode.Full:
                        // Each mode's name list must line up with its type array position by
                        // position.
                        return new string[] { "HD8000VL",  "HD8000", "HD8000G",
                        "HD11X0",
                        "HD9000",
                        "H0810","H0802",
                        "HD8500","HD8500E",
			    "HD8600","Stinger","H0805","H0807",
                        "K7",
			    "Hi-Max",
                        "G43","HD8000x"};
                    case CommLibMode.RTK:
                        return new string[] { "HD8000VL", "HD8000", "HD8000G",
                        "HD11X0", "HD9000"
                                     };
                    case CommLibMode.Beacon:
                        return new string[] { "H0810","H0802", "HD8500", "HD8500E", "HD8600", "Stinger", "H0805"
                        , "H0807",
			"Hi-Max"
                                     };
                    default:
                        throw new Exception("COMMLIB错误异常类型");
                }
            }
        }
        /// <summary>
        /// Five resource labels, built anew on each read.
        /// </summary>
        public static string[] CommType_String
        {
            get
            {
                return new string[] { Properties.Resources.MainMachineSerialport, Properties.Resources.SerialPort,
                    Properties.Resources.Bluetooth_CF, Properties.Resources.Bluetooth_IC,
                    Properties.Resources.Bluetooth_Q5};
            }
        }
        /// <summary>
        /// Looks the name up in the current mode's list with an exact, case-sensitive match.
        /// Example in Full mode: "HD8500" is at index 7, which casts to HD8500 and maps to Cmc.
        /// "Stinger" is at index 10, which casts to K2 and maps to Csi. A name not in the list,
        /// null included, gives unknow.
        /// </summary>
        public static OEM_Type ToOemType(string quadatiaType)
        {
            int index = Array.IndexOf(QUADATIA_Type_String, quadatiaType);
            if (index >= 0 && index < QUADATIA_Type_String.Length)
            {
                return ToOemType((QUADATIA_Type)index);
            }
            else
            {
                return OEM_Type.unknow;
            }
        }
        /// <summary>
        /// Tries the five family lists in a fixed order and returns the first family whose list
        /// holds zType. Every declared member except unknow appears in exactly one list, so only
        /// unknow, or an integer cast outside the enum, falls through to OEM_Type.unknow.
        /// </summary>
        public static OEM_Type ToOemType(QUADATIA_Type zType)
        {
            QUADATIA_Type[] ntNovatel ={
                QUADATIA_Type.V8,QUADATIA_Type.V9,QUADATIA_Type.V30,QUADATIA_Type.HD5800,QUADATIA_Type.HD6000,
			    QUADATIA_Type.K8,QUADATIA_Type.K10,QUADATIA_Type.UNICORE
                             };
            QUADATIA_Type[] ntCSI = { 
                QUADATIA_Type.HD8600,QUADATIA_Type.K2,QUADATIA_Type.K3,QUADATIA_Type.Q3Q5,QUADATIA_Type.HD8000x
                             };
            QUADATIA_Type[] ntCMC ={
                QUADATIA_Type.HD8500,QUADATIA_Type.HD8500E
                             };
                                    
            QUADATIA_Type[] ntK5 ={
                QUADATIA_Type.K5,QUADATIA_Type.K7
                             };
            QUADATIA_Type[] ntIsu ={
                QUADATIA_Type.GisPlus
                             };
            if (Array.IndexOf(ntNovatel,zType) > -1)
            {
                return OEM_Type.NovAtel;
            }
            else if (Array.IndexOf(ntCSI, zType) > -1)
            {
                return OEM_Type.Csi;
            }
            else if (Array.IndexOf(ntCMC, zType) > -1)
            {
                return OEM_Type.Cmc;
            }
            else if (Array.IndexOf(ntK5, zType) > -1)
            {
                return OEM_Type.K5;
            }
            else if (Array.IndexOf(ntIsu,zType) > -1)
            {
                return OEM_Type.ISuite;
            }
            else
            {
                return OEM_Type.unknow;
            }
        }
        /// <summary>
        /// Creates a new protocol object bound to comm for NovAtel, Cmc, Csi, K5 and ISuite.
        /// Magellan, SiRF and unknow show a message box and return null, so callers must check the
        /// result.
        /// </summary>
        public static ProtocolGps GetProtocol(OEM_Type ot,ICommunication comm)
        {
            switch (ot)
            {
                case OEM_Type.NovAtel:
                    return new ProtocolNovatel(comm);
                case OEM_Type.Cmc:
                    return new ProtocolCMC(comm);
                case OEM_Type.Csi:
                    return new ProtocolCSI(comm);
                case OEM_Type.K5:
                    return new ProtocolK5(comm);
                case OEM_Type.ISuite:
                    return new ProtocolISuite(comm);
                default:
                    // The message receives the Error resource and the family's integer value as
                    // its format arguments.
                    MessageBox.Show(string.Format(
                        Properties.Resources.OEMTypeUnknownMessage,
                        Properties.Resources.Error,(int)ot));
                    return null;

            }
        }
        public static string[] HpcWithKeyboard = new string[]{
                "dpc",
                "climat",
                "gps_off",
                "gps_on",
                "version"
                                                      };
        /// <summary>
        /// Maps a protocol object back to its family by runtime type, and also recognises
        /// ProtocolMagellan. A null argument fails every is test and gives unknow.
        /// </summary>
        public static OEM_Type GetOemType(ProtocolGps pg)
        {
            if (pg is ProtocolNovatel)
            {
                return OEM_Type.NovAtel;
            }
            else if (pg is ProtocolMagellan)
            {
                return OEM_Type.Magellan;
            }
            else if (pg is ProtocolCMC)
            {
                return OEM_Type.Cmc;
            }
            else if (pg is ProtocolCSI)
            {
                return OEM_Type.Csi;
            }
            else if (pg is ProtocolISuite)
            {
                return OEM_Type.ISuite;
            }
            else if (pg is ProtocolK5)
            {
                return OEM_Type.K5;
            }
            else
            {
                return OEM_Type.unknow;
            }
        }
    }
	/// <summary>
	/// Adapts System.IO.Ports.SerialPort to ICommunication. Most members forward to the wrapped
	/// port; Open and LoadConfig are the places where the port object is replaced.
	/// </summary>
	public class SystemSerialPort:ICommunication
      {
        /// <summary>
        /// Open replaces this object when it fails, and LoadConfig replaces it too, so every member
        /// reads the field at call time rather than keeping the port.
        /// </summary>
        private System.IO.Ports.SerialPort _serialPort = new System.IO.Ports.SerialPort();
        public SystemSerialPort()
        {
            _serialPort.RtsEnable = true;
            // A threshold of 1 makes the port raise its DataReceived event as soon as any byte is
            // buffered.
            _serialPort.ReceivedBytesThreshold = 1;
        }
        /// <summary>
        /// Subscribers are kept here rather than on the port, so they survive the port object being
        /// replaced.
        /// </summary>
        private DataReceiveEventHandler dataReceived;
        public event DataReceiveEventHandler DataReceived
        {
            add
            {
                dataReceived += value;
            }
            remove
            {
                dataReceived -= value;
            }
        }
        private string configpath;
        /// <summary>
        /// The format is "name,baud", for example "COM3,19200". Text without a comma makes the
        /// indexing throw IndexOutOfRangeException, and a non-integer baud makes int.Parse throw
        /// FormatException. Anything after a second comma is ignored.
        /// </summary>
        public string DeviceSetting
        {
            get
            {
                return _serialPort.PortName + "," + _serialPort.BaudRate.ToString();
            }
            set
            {
                string[] Setting = value.Split(',');
                _serialPort.PortName = Setting[0];
                _serialPort.BaudRate = int.Parse(Setting[1]);
            }
        }
        /// <summary>
        /// SerialPort refuses a new ReadBufferSize while the port is open, so set this before Open.
        /// </summary>
        public int SetBufferSize
        {
            get
            {
                return _serialPort.ReadBufferSize;
            }
            set
            {
                _serialPort.ReadBufferSize = value;
            }
        }
        public string NewLine
        {
            get
            {
                return _serialPort.NewLine;
            }
            set
            {
                _serialPort.NewLine = value;
            }
        }
        public int WriteTimeout
        {
            get
            {
                return _serialPort.WriteTimeout;
            }
            set
            {
                _serialPort.WriteTimeout = value;
            }
        }
        public int ReadTimeout
        {
            get
            {
                return _serialPort.ReadTimeout;
            }
            set
            {
                _serialPort.ReadTimeout = value;
            }
        }
        public bool IsOpen
        {
            get { return _serialPort.IsOpen; }
        }
        /// <summary>
        /// Only stored and returned; SaveConfig and LoadConfig take their own path argument.
        /// </summary>
        public string ConfigPath
        {
            get
            {
                return configpath;
            }
            set
            {
                configpath = value;
            }
        }
        /// <summary>
        /// Returns true only when the port ends up open; any exception thrown while opening is
        /// swallowed and reported as false.
        /// </summary>
        public bool Open()
        {
            // The name and baud rate are read before the attempt so a replacement port can get the
            // same values.
            string bak = DeviceSetting;
            try
            {
                _serialPort.Open();
                // The handler is attached only after a successful open; any earlier attachment is
                // removed first, so events arrive once.
                _serialPort.DataReceived -= new System.IO.Ports.SerialDataReceivedEventHandler(_serialPort_DataReceived);
                _serialPort.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(_serialPort_DataReceived);
            }
            catch (Exception)
            {
                // A failed open replaces the port object and carries the earlier settings over.
                System.IO.Ports.SerialPort old = _serialPort;
                _serialPort = new System.IO.Ports.SerialPort();
                DeviceSetting = bak;
                _serialPort.RtsEnable = old.RtsEnable;
                _serialPort.ReceivedBytesThreshold = old.ReceivedBytesThreshold;
                _serialPort.ReadTimeout = old.ReadTimeout;
                _serialPort.WriteTimeout = old.WriteTimeout;
                _serialPort.NewLine = old.NewLine;
                _serialPort.ReadBufferSize = old.ReadBufferSize;
            }
            return _serialPort.IsOpen;
        }
        /// <summary>
        /// The SerialPort raises this on its own worker thread, not the UI thread. The count passed
        /// is what is buffered at that moment and may grow before handlers read.
        /// </summary>
        void _serialPort_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            if (dataReceived == null)
                return;
            dataReceived(this, _serialPort.BytesToRead);
        }
        /// <summary>
        /// Returns IsOpen after closing, so a successful close yields false.
        /// </summary>
        public bool Close()
        {
            _serialPort.Close();
            return _serialPort.IsOpen;
        }
        public int BytesToRead
        {
            get { return _serialPort.BytesToRead; }
        }
        public string ReadExisting()
        {
            return _serialPort.ReadExisting();
        }
        public int Read(byte[] buffer, int startPos, int count)
        {
            return _serialPort.Read(buffer, startPos, count);
        }
        public void Write(byte[] buffer, int startPos, int count)
        {
            _serialPort.Write(buffer, startPos, count);
        }
        /// <summary>
        /// When nothing is buffered, strRead becomes an empty string and the result is 0.
        /// </summary>
        public int Read(ref string strRead)
        {
            strRead = _serialPort.ReadExisting();
            return strRead.Length;
        }
        public void Write(string strSend)
        {
            _serialPort.Write(strSend);
        }
        public void WriteLine(string strSend)
        {
            _serialPort.WriteLine(strSend);
        }
        /// <summary>
        /// Drops unread input and unsent output.
        /// </summary>
        public void Clear()
        {
            _serialPort.DiscardInBuffer();
            _serialPort.DiscardOutBuffer();
        }
        public void SaveConfig(string path)
        {
            ExtendMethods.Serial<System.IO.Ports.SerialPort>(_serialPort, path);
        }
        /// <summary>
        /// Swaps in the deserialized port object. The relay to DataReceived is attached only in
        /// Open, so subscribers get no events from the new object until Open succeeds.
        /// </summary>
        public void LoadConfig(string path)
        {
            _serialPort = ExtendMethods.Deserial<System.IO.Ports.SerialPort>(path);
        }
        public void DiscardInBuffer()
        {
            _serialPort.DiscardInBuffer();
        }

    }
}
