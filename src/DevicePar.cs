namespace iSN71xMRTUUtility
{
    /// <summary>
    /// One module found by the scan, as the diagnostic and network dialogs are given it.
    /// </summary>
    public class DevicePar
    {
        public string ModuleName;
        public byte ComPort;
        public uint Timeout;
        public byte Address;
        public uint Baudrate;
        // 0 to 5 for N,8,1, N,8,2, O,8,1, O,8,2, E,8,1 and E,8,2.
        public byte DataFormat;
    }
}
