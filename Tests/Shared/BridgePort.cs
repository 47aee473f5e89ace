using System.Net.Sockets;
using System.Threading;

namespace TestShared
{
    /// <summary>Waits, for up to five seconds, until a Bridge accepts connections on 127.0.0.1:911.</summary>
    public static class BridgePort
    {
        public static void WaitUntilListening()
        {
            for (int i = 0; i < 100; i++)
            {
                try
                {
                    using (TcpClient probe = new TcpClient())
                    {
                        probe.Connect("127.0.0.1", 911);
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(50);
                }
            }
        }
    }
}
