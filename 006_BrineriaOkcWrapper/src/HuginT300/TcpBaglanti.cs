using System;
using System.Net.Sockets;

namespace Brineria.OkcWrapper.HuginT300
{
    /// <summary>
    /// ÖKC TCP BAĞLANTISI (PosTeraziTanim IpAdres / PortNo)
    /// </summary>
    public class TcpBaglanti : IConnection
    {
        private readonly string _ip;
        private readonly int _port;
        private TcpClient _tcp;

        public TcpBaglanti(string ip, int port)
        {
            _ip = ip;
            _port = port;
        }

        public int FPUTimeout { get; set; } = 5000;
        public int BufferSize { get; set; } = 4096;
        public bool IsOpen => _tcp != null && _tcp.Connected;

        public void Open()
        {
            _tcp = new TcpClient { ReceiveTimeout = FPUTimeout, SendTimeout = FPUTimeout, ReceiveBufferSize = BufferSize, SendBufferSize = BufferSize };
            if (!_tcp.ConnectAsync(_ip, _port).Wait(FPUTimeout))
                throw new TimeoutException("ÖKC bağlantısı zaman aşımı: " + _ip + ":" + _port);
        }

        public void Close()
        {
            _tcp?.Close();
            _tcp = null;
        }

        public void ReConnect()
        {
            Close();
            Open();
        }

        /// <summary>
        /// Alttaki TcpClient.
        /// </summary>
        public object ToObject() => _tcp;
    }
}
