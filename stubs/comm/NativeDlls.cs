// Stand-ins for two native handheld DLLs that BTSerial calls:
//   hdrg.dll    - the handheld's registration chip (device ID, registration date, register)
//   GPIO_OP.dll - power switch of the handheld's built-in Bluetooth module
// Neither the chip nor the DLLs exist here. The stand-ins report no device and refuse every
// registration: no ID, no registration date, Register always fails.

namespace QUADATIA.CommunicationLibrary
{
    /// <summary>Stand-in for hdrg.dll: there is no registration chip, so nothing is registered.</summary>
    internal static class hdrg
    {
        /// <summary>No registration: the date is set to zero and 0 (failure) is returned.</summary>
        internal static int CheckRegisterStatus(ref int year, ref int month, ref int day)
        {
            year = 0;
            month = 0;
            day = 0;
            return 0;
        }

        /// <summary>No chip, so no device ID: the buffer is cleared and 0 characters returned.</summary>
        internal static int GetDisplayDeviceIdString(byte[] pstring, int maxstrlen)
        {
            if (pstring != null)
            {
                System.Array.Clear(pstring, 0, System.Math.Min(pstring.Length, System.Math.Max(0, maxstrlen)));
            }
            return 0;
        }

        /// <summary>Registration is always refused (0).</summary>
        internal static int Register(byte[] pstring)
        {
            return 0;
        }

        /// <summary>The SPI port of the chip does not exist.</summary>
        internal static bool InitSPI()
        {
            return false;
        }

        /// <summary>No handheld model code: the buffer is cleared and 0 returned.</summary>
        internal static int CheckType(byte[] p10)
        {
            if (p10 != null)
            {
                System.Array.Clear(p10, 0, p10.Length);
            }
            return 0;
        }
    }

    /// <summary>Stand-in for GPIO_OP.dll: there is no built-in Bluetooth module to power.</summary>
    internal static class GPIO_OP
    {
        /// <summary>Fails (0): no module.</summary>
        internal static int OpenBT()
        {
            return 0;
        }

        /// <summary>Fails (0): no module.</summary>
        internal static int CloseBT()
        {
            return 0;
        }

        /// <summary>Fails (0): no module.</summary>
        internal static int ResetBT()
        {
            return 0;
        }
    }
}
