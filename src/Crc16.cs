/*
 * Computes the Modbus RTU checksum over a byte range. Callers append the result low byte first,
 * the order BitConverter gives on little-endian machines.
 */
namespace iSN71xMRTUUtility
{
    /// <summary>
    /// Modbus RTU CRC-16: start value 0xFFFF, reflected polynomial 0xA001.
    /// </summary>
    public class Crc16
    {
        public ushort Start(byte[] buffer, int offset, int length)
        {
            ushort crc = 0xFFFF;
            for (int i = offset; i < offset + length; i++)
            {
                crc ^= buffer[i];
                for (int bit = 0; bit < 8; bit++)
                {
                    // Each round shifts out the low bit and folds in the polynomial when that bit
                    // was set, so eight rounds consume one byte.
                    if ((crc & 1) != 0)
                        crc = (ushort)((crc >> 1) ^ 0xA001);
                    else
                        crc = (ushort)(crc >> 1);
                }
            }
            return crc;
        }
    }
}
