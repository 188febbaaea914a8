namespace QUADATIA.CommunicationLibrary.Properties
{
    using System.Drawing;

    /// <summary>
    /// Named resources of the communication library (texts of the connection dialog and messages,
    /// placeholder images); they are read from Properties/Resources.resx.
    /// </summary>
    internal partial class Resources
    {
        internal static string BTConnectionFailed
        {
            get { return ResourceManager.GetString("BTConnectionFailed", Culture); }
        }

        internal static string Bluetooth_CF
        {
            get { return ResourceManager.GetString("Bluetooth_CF", Culture); }
        }

        internal static string Bluetooth_IC
        {
            get { return ResourceManager.GetString("Bluetooth_IC", Culture); }
        }

        internal static string Bluetooth_Q5
        {
            get { return ResourceManager.GetString("Bluetooth_Q5", Culture); }
        }

        internal static string Cmc
        {
            get { return ResourceManager.GetString("Cmc", Culture); }
        }

        internal static string CommunicationErrorMessage()
        {
            return ResourceManager.GetString("CommunicationErrorMessage", Culture);
        }

        internal static string Csi
        {
            get { return ResourceManager.GetString("Csi", Culture); }
        }

        internal static string DefaultCommunication
        {
            get { return ResourceManager.GetString("DefaultCommunication", Culture); }
        }

        internal static string Error
        {
            get { return ResourceManager.GetString("Error", Culture); }
        }

        internal static string HostOperationFailedMessage()
        {
            return ResourceManager.GetString("HostOperationFailedMessage", Culture);
        }

        internal static string HostRestartingMessage()
        {
            return ResourceManager.GetString("HostRestartingMessage", Culture);
        }

        internal static string HostRestartingMessage2()
        {
            return ResourceManager.GetString("HostRestartingMessage2", Culture);
        }

        internal static string HostRetryMessage()
        {
            return ResourceManager.GetString("HostRetryMessage", Culture);
        }

        internal static string HostRetryMessage2()
        {
            return ResourceManager.GetString("HostRetryMessage2", Culture);
        }

        internal static string ISuite
        {
            get { return ResourceManager.GetString("ISuite", Culture); }
        }

        internal static string InvalidCityNumber
        {
            get { return ResourceManager.GetString("InvalidCityNumber", Culture); }
        }

        internal static string InvalidHeightMessage()
        {
            return ResourceManager.GetString("InvalidHeightMessage", Culture);
        }

        internal static string K5
        {
            get { return ResourceManager.GetString("K5", Culture); }
        }

        internal static string MainMachineSerialport
        {
            get { return ResourceManager.GetString("MainMachineSerialport", Culture); }
        }

        internal static string NovAtel
        {
            get { return ResourceManager.GetString("NovAtel", Culture); }
        }

        internal static string OEMTypeUnknownMessage
        {
            get { return ResourceManager.GetString("OEMTypeUnknownMessage", Culture); }
        }

        internal static string PromptCaption()
        {
            return ResourceManager.GetString("PromptCaption", Culture);
        }

        internal static string ReceiverNotConnected
        {
            get { return ResourceManager.GetString("ReceiverNotConnected", Culture); }
        }

        internal static string RefTypeMismatch
        {
            get { return ResourceManager.GetString("RefTypeMismatch", Culture); }
        }

        internal static string SerialPort
        {
            get { return ResourceManager.GetString("SerialPort", Culture); }
        }

        internal static string annotateDriver
        {
            get { return ResourceManager.GetString("annotateDriver", Culture); }
        }

        internal static string annotateMobileYungye
        {
            get { return ResourceManager.GetString("annotateMobileYungye", Culture); }
        }

        internal static string cus0_4_1
        {
            get { return ResourceManager.GetString("cus0_4_1", Culture); }
        }

        internal static string cusX20
        {
            get { return ResourceManager.GetString("cusX20", Culture); }
        }

        internal static string enDevice
        {
            get { return ResourceManager.GetString("enDevice", Culture); }
        }

        internal static string g10_net
        {
            get { return ResourceManager.GetString("g10_net", Culture); }
        }

        internal static string generalCE
        {
            get { return ResourceManager.GetString("generalCE", Culture); }
        }

        internal static string generalWin7
        {
            get { return ResourceManager.GetString("generalWin7", Culture); }
        }

        internal static string generalWin8_1
        {
            get { return ResourceManager.GetString("generalWin8_1", Culture); }
        }

        internal static string introDevice
        {
            get { return ResourceManager.GetString("introDevice", Culture); }
        }

        internal static string netRTK
        {
            get { return ResourceManager.GetString("netRTK", Culture); }
        }

        internal static string startupQuadatiaSCG1
        {
            get { return ResourceManager.GetString("startupQuadatiaSCG1", Culture); }
        }

        internal static string startup_
        {
            get { return ResourceManager.GetString("startup_", Culture); }
        }

        internal static string winmateE75
        {
            get { return ResourceManager.GetString("winmateE75", Culture); }
        }

        internal static string winmateExM470
        {
            get { return ResourceManager.GetString("winmateExM470", Culture); }
        }

        internal static Bitmap gPS_step_green_blink
        {
            get { return (Bitmap)ResourceManager.GetObject("gPS_step_green_blink", Culture); }
        }

        internal static Bitmap gPS_wizard_close
        {
            get { return (Bitmap)ResourceManager.GetObject("gPS_wizard_close", Culture); }
        }

        internal static Bitmap gPS_wizard_close_down
        {
            get { return (Bitmap)ResourceManager.GetObject("gPS_wizard_close_down", Culture); }
        }

        internal static Bitmap general_ce
        {
            get { return (Bitmap)ResourceManager.GetObject("general_ce", Culture); }
        }

        internal static Bitmap general_win8
        {
            get { return (Bitmap)ResourceManager.GetObject("general_win8", Culture); }
        }

        internal static Bitmap green_check
        {
            get { return (Bitmap)ResourceManager.GetObject("green_check", Culture); }
        }

        internal static Bitmap network_rover
        {
            get { return (Bitmap)ResourceManager.GetObject("network_rover", Culture); }
        }

        internal static Bitmap winmate
        {
            get { return (Bitmap)ResourceManager.GetObject("winmate", Culture); }
        }

        internal static Bitmap winmate_75
        {
            get { return (Bitmap)ResourceManager.GetObject("winmate_75", Culture); }
        }

        internal static Bitmap zk20_4_c3
        {
            get { return (Bitmap)ResourceManager.GetObject("zk20_4_c3", Culture); }
        }
    }
}
