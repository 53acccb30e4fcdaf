// Stand-in for the client library of the licensing service, which can't be had here. It talks
// one line at a time over TCP to the stand-in service in LicenceService.cs.
using System;
using System.IO;
using System.Net.Sockets;

namespace D2Integration
{
    public class LicenceClient : IDisposable
    {
        private TcpClient _client;
        private StreamReader _reader;
        private StreamWriter _writer;

        /// <summary>
        /// The address is "host:port"; throws when nothing listens there.
        /// </summary>
        public void Start(string address)
        {
            var parts = address.Split(':');
            _client = new TcpClient(parts[0], int.Parse(parts[1]));
            _reader = new StreamReader(_client.GetStream());
            _writer = new StreamWriter(_client.GetStream()) { AutoFlush = true };
        }

        public string GetRootPath() => Call("GET");

        public void SetRootPath(string path) => Call("SET " + path);

        public void CheckRootPath() => Call("CHECK");

        /// <summary>
        /// The service answers "OK text" or "ERR message"; an ERR becomes an exception.
        /// </summary>
        private string Call(string request)
        {
            _writer.WriteLine(request);
            var answer = _reader.ReadLine() ?? "ERR The service closed the connection.";
            if (answer.StartsWith("ERR "))
            {
                throw new InvalidOperationException(answer.Substring(4));
            }
            return answer.Substring(3);
        }

        public void Dispose() => _client?.Close();
    }
}
