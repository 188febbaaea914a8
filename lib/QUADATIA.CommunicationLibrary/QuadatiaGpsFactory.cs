/*
 * Turns a receiver model, or the choices made in the connection dialog, into a QuadatiaGps. The
 * model overloads map the model to an OEM type through GpsCfg.ToOemType and pass both to
 * CreateQuadatiaGps. That method picks the protocol class for the OEM type and wires it, together
 * with the QUADATIA and GPRS protocols, onto one serial link. The dialog overloads let a callback
 * adjust the FrmConnectSet before it opens, then return its NewGps, or null when the dialog is not
 * confirmed.
 */
namespace QUADATIA.CommunicationLibrary
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// Builds QuadatiaGps instances, either from a known receiver model or from the settings a user
    /// enters in the connection dialog.
    /// </summary>
    public static class QuadatiaGpsFactory
    {
        public static QuadatiaGps FromGpsType(GpsCfg.QUADATIA_Type zt)
        {
            return FromGpsType(zt, GpsCfg.CommType.Serial);
        }

        public static QuadatiaGps FromGpsType(GpsCfg.QUADATIA_Type zt, GpsCfg.CommType ct)
        {
            // The OEM type from ToOemType alone decides which protocol is built; a model that maps
            // to an OEM type without a case below ends in the default branch and gives null.
            GpsCfg.OEM_Type oemType = GpsCfg.ToOemType(zt);
            return CreateQuadatiaGps(zt, ct, oemType);
        }

        /// <summary>
        /// perCreate receives the dialog as sender before ShowDialog, so it can preset fields; any
        /// dialog result other than OK yields null.
        /// </summary>
        public static QuadatiaGps CreateByForm(Form parent, EventHandler perCreate)
        {
            FrmConnectSet set = new FrmConnectSet(parent);
            if (perCreate != null)
            {
                perCreate(set, new EventArgs());
            }
            if (set.ShowDialog() == DialogResult.OK)
            {
                return set.NewGps;
            }
            return null;
        }

        public static QuadatiaGps CreateByForm(Form parent, EventHandler perCreate, bool isShowHpcConfig)
        {
            FrmConnectSet set = new FrmConnectSet(parent);
            if (perCreate != null)
            {
                perCreate(set, new EventArgs());
            }
            if (isShowHpcConfig)
            {
                if (set.ShowDialog() == DialogResult.OK)
                {
                    return set.NewGps;
                }
                return null;
            }
            // With isShowHpcConfig false and the dialog's isShowDialog false, the form is never
            // shown and NewGps is returned as the constructor or perCreate left it.
            if (!set.isShowDialog)
            {
                return set.NewGps;
            }
            if (set.ShowDialog() == DialogResult.OK)
            {
                isShowHpcConfig = set.isShowDialog;
                return set.NewGps;
            }
            return null;
        }

        public static QuadatiaGps CreateQuadatiaGps(GpsCfg.QUADATIA_Type GpsTypeName, GpsCfg.CommType commType, GpsCfg.OEM_Type oemType)
        {
            ProtocolGps protocolGps;
            // One serial port instance is shared by the OEM protocol, the QUADATIA protocol and the
            // GPRS protocol, so all three talk over the same link whatever commType is.
            ICommunication clComm = CommLibGlobal.CreateSerialPortInstance();
            switch (oemType)
            {
                case GpsCfg.OEM_Type.NovAtel:
                    protocolGps = new ProtocolNovatel(clComm);
                    break;

                case GpsCfg.OEM_Type.Cmc:
                    protocolGps = new ProtocolCMC(clComm);
                    break;

                case GpsCfg.OEM_Type.Csi:
                    protocolGps = new ProtocolCSI(clComm);
                    break;

                case GpsCfg.OEM_Type.K5:
                    protocolGps = new ProtocolK5(clComm);
                    break;

                case GpsCfg.OEM_Type.ISuite:
                    protocolGps = new ProtocolISuite(clComm);
                    break;

                // A SiRF chip gives NMEA like a Magellan board.
                case GpsCfg.OEM_Type.Magellan:
                case GpsCfg.OEM_Type.SiRF:
                    protocolGps = new ProtocolMagellan(clComm);
                    break;

                default:
                    // The message combines a resource string with the numeric enum value;
                    // returning null here means callers of FromGpsType must handle a null result.
                    MessageBox.Show(string.Format(bDqb25anUXlINv8baa.UvCR768EmpbSg2v40g.DZpBcOxYg(35572), Properties.Resources.qXytYgIP8(), (int) oemType));
                    return null;
            }
            // CommunicationBy is assigned through the object initializer, so it is set only after
            // the QuadatiaGps constructor has run.
            return new QuadatiaGps(clComm, protocolGps, new ProtocolQuadatiaGps(clComm), new ProtocolGprs(clComm), GpsTypeName) { CommunicationBy = commType };
        }
    }
}
