// Stand-in for the UART_NET serial-port library and for the RS-485 bus with its modules, none of
// which can be had here. The environment variable UART_COM<n> lists the modules on COM<n>,
// separated by ';', each "model,address,baud,format[,value...]", for example
// UART_COM1=711,1,9600,N81,250;713,5,115200,E81,120,340,560
// A module answers a function 0x04 request at its own address, baud rate and format: input
// register 2 holds its model number, registers 3 onward its values, any other register 0.
using System;
using System.Collections.Generic;
using System.Threading;
using iSN71xMRTUUtility;

namespace UART_NET
{
    public static class UART
    {
        private class Port
        {
            public uint Baudrate;
            public string Format;
            public string[] Modules;
            public byte[] Reply;
        }

        private static readonly Dictionary<byte, Port> openPorts = new Dictionary<byte, Port>();
        private static readonly Crc16 crc16 = new Crc16();

        private static string Setting(byte port)
        {
            return Environment.GetEnvironmentVariable("UART_COM" + port);
        }

        public static int Get_Com_Status(byte port)
        {
            return Setting(port) != null && !openPorts.ContainsKey(port) ? 0 : 1;
        }

        /// <summary>
        /// parity is 0, 1 or 2 for none, odd or even; stopBits is 0 or 2 for one or two.
        /// </summary>
        public static ushort Open_Com(byte port, uint baudrate, byte dataBits, byte parity, byte stopBits)
        {
            string setting = Setting(port);
            if (setting == null)
                return 1;
            openPorts[port] = new Port
            {
                Baudrate = baudrate,
                Format = "NOE"[parity] + dataBits.ToString() + (stopBits == 2 ? "2" : "1"),
                Modules = setting.Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)
            };
            return 0;
        }

        public static ushort Send_Binary(byte port, byte[] buffer, short length)
        {
            Port p;
            if (!openPorts.TryGetValue(port, out p) || length < 8)
                return 0;

            byte[] crc = BitConverter.GetBytes(crc16.Start(buffer, 0, length - 2));
            if (buffer[1] != 0x04 || buffer[length - 2] != crc[0] || buffer[length - 1] != crc[1])
                return (ushort)length;

            int start = (buffer[2] << 8) + buffer[3];
            int count = (buffer[4] << 8) + buffer[5];
            foreach (string module in p.Modules)
            {
                string[] field = module.Trim().Split(',');
                if (byte.Parse(field[1]) != buffer[0] || uint.Parse(field[2]) != p.Baudrate || field[3] != p.Format)
                    continue;

                byte[] reply = new byte[count * 2 + 5];
                reply[0] = buffer[0];
                reply[1] = 0x04;
                reply[2] = (byte)(count * 2);
                for (int r = 0; r < count; r++)
                {
                    int register = start + r;
                    int value = 0;
                    if (register == 2)
                        value = int.Parse(field[0]);
                    else if (register >= 3 && register + 1 < field.Length)
                        value = int.Parse(field[register + 1]);
                    reply[3 + r * 2] = (byte)(value >> 8);
                    reply[4 + r * 2] = (byte)value;
                }
                crc = BitConverter.GetBytes(crc16.Start(reply, 0, reply.Length - 2));
                reply[reply.Length - 2] = crc[0];
                reply[reply.Length - 1] = crc[1];
                p.Reply = reply;
            }
            return (ushort)length;
        }

        public static ushort Receive_Binary(byte port, byte[] buffer, ushort timeout, ushort expectedLength, ref ushort actualLength)
        {
            Port p;
            if (openPorts.TryGetValue(port, out p) && p.Reply != null)
            {
                Array.Copy(p.Reply, buffer, p.Reply.Length);
                actualLength = (ushort)p.Reply.Length;
                p.Reply = null;
                if (actualLength == expectedLength)
                    return 0;
            }
            Thread.Sleep(timeout);
            return 1;
        }

        public static void Close_Com(byte port)
        {
            openPorts.Remove(port);
        }
    }
}
