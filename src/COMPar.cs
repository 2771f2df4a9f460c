namespace iSN71xMRTUUtility
{
    /// <summary>
    /// COM port options shared by the main window and ComportOption. Zero means unset.
    /// </summary>
    public class COMPar
    {
        public byte ComPort;
        public uint Timeout;
        // Flags for 9600, 19200, 38400, 57600 and 115200.
        public byte[] Baudrate = new byte[5];
        // Flags for N,8,1, N,8,2, O,8,1, O,8,2, E,8,1 and E,8,2.
        public byte[] DataFormat = new byte[6];
    }
}
