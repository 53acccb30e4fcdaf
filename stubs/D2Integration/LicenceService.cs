// Stand-in for the licensing service, which can't be had here. It keeps the root path it is
// bound to and answers LicenceClient one line at a time: GET, SET path and CHECK.
// Start: mono D2Integration.exe 127.0.0.1:7450
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace D2Integration
{
    public class LicenceService
    {
        private readonly TcpListener _listener;
        private string _rootPath = string.Empty;

        public LicenceService(string address)
        {
            var parts = address.Split(':');
            _listener = new TcpListener(IPAddress.Parse(parts[0]), int.Parse(parts[1]));
            _listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
        }

        static void Main(string[] args)
        {
            new LicenceService(args[0]);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Stop() => _listener.Stop();

        private void Accept()
        {
            try
            {
                while (true)
                {
                    var client = _listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
                // the listener was stopped
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (var reader = new StreamReader(client.GetStream()))
            using (var writer = new StreamWriter(client.GetStream()) { AutoFlush = true })
            {
                string request;
                while ((request = reader.ReadLine()) != null)
                {
                    writer.WriteLine(Answer(request));
                }
            }
        }

        private string Answer(string request)
        {
            if (request == "GET")
            {
                return "OK " + _rootPath;
            }
            if (request.StartsWith("SET "))
            {
                _rootPath = request.Substring(4);
                return "OK ";
            }
            if (request == "CHECK")
            {
                return Directory.Exists(_rootPath)
                    ? "OK "
                    : "ERR The service cannot reach its root folder '" + _rootPath + "'.";
            }
            return "ERR Unknown request: " + request;
        }
    }
}
