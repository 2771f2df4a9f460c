// Stand-in for the outside socket library's TcpSocketHoster, TUdpSocketHoster, UDPPacketBuffer and
// TCPSocket, which can't be had here. The first three only keep what they are given; TCPSocket
// hands on to System.Net.Sockets.TcpClient.
using System.IO;
using System.Net.Sockets;
using System.Text;

public class TcpSocketHoster
{
    public int Port;

    public TcpSocketHoster(int port)
    {
        Port = port;
    }
}

public class TUdpSocketHoster
{
    public int Port;

    public TUdpSocketHoster(int port)
    {
        Port = port;
    }
}

public class UDPPacketBuffer
{
    public byte[] Data;
    public string RemoteHost;
    public int RemotePort;

    public UDPPacketBuffer(byte[] data, string remoteHost, int remotePort)
    {
        Data = data;
        RemoteHost = remoteHost;
        RemotePort = remotePort;
    }
}

public class TCPSocket
{
    private TcpClient client;
    private StreamReader reader;

    public bool Connect(string host, int port)
    {
        try
        {
            client = new TcpClient(host, port);
        }
        catch (SocketException)
        {
            return false;
        }
        reader = new StreamReader(client.GetStream(), Encoding.ASCII);
        return true;
    }

    public void Send(string text)
    {
        byte[] data = Encoding.ASCII.GetBytes(text);
        client.GetStream().Write(data, 0, data.Length);
    }

    public string ReceiveLine()
    {
        return reader.ReadLine();
    }

    public void Close()
    {
        client.Close();
    }
}
