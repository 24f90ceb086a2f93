using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using HandlerUtils.FileTransfer;
using Xunit;

namespace Tests.HandlerUtilsTests
{
    /// <summary>
    /// The unit is played on this machine: TFTP on UDP port 69, FTP on TCP port 21 of 127.0.0.1.
    /// </summary>
    public class FileTransferTests
    {
        private static readonly byte[] Content = Enumerable.Range(0, 2500).Select(i => (byte)(i * 7)).ToArray();

        internal static string TempDir()
        {
            string dir = Path.Combine(Path.GetTempPath(), "HandlerUtils_" + Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            return dir;
        }

        private static byte[] Packet(ushort opcode, ushort block, byte[] data = null)
        {
            return new[] { (byte)(opcode >> 8), (byte)opcode, (byte)(block >> 8), (byte)block }.Concat(data ?? new byte[0]).ToArray();
        }

        private static byte[] Receive(UdpClient socket, IPEndPoint client)
        {
            IPEndPoint from = null;
            byte[] packet = socket.Receive(ref from);
            Assert.Equal(client, from);
            return packet;
        }

        /// <summary>
        /// Reads the request on port 69 and answers from a port of its own with an OACK of the
        /// block size asked for; returns the socket, the client and the request's fields.
        /// </summary>
        private static Tuple<UdpClient, IPEndPoint, string[]> Accept(UdpClient server, ushort expectedOpcode)
        {
            IPEndPoint client = null;
            byte[] request = server.Receive(ref client);
            Assert.Equal(expectedOpcode, request[1]);
            string[] fields = Encoding.ASCII.GetString(request, 2, request.Length - 2).Split('\0');
            var transfer = new UdpClient(new IPEndPoint(IPAddress.Loopback, 0));
            transfer.Client.ReceiveTimeout = 5000;
            byte[] oack = new byte[] { 0, 6 }.Concat(Encoding.ASCII.GetBytes("blksize\0" + fields[3] + "\0")).ToArray();
            transfer.Send(oack, oack.Length, client);
            return Tuple.Create(transfer, client, fields);
        }

        [Fact]
        public void TftpGetAndPutMoveTheFileInTheNegotiatedBlocks()
        {
            string dir = TempDir();
            string local = Path.Combine(dir, "config.bin");
            using (var server = new UdpClient(new IPEndPoint(IPAddress.Loopback, 69)))
            {
                server.Client.ReceiveTimeout = 10000;
                var unit = Task.Run(() =>
                {
                    var session = Accept(server, 1);
                    using (UdpClient transfer = session.Item1)
                    {
                        Assert.Equal(new byte[] { 0, 4, 0, 0 }, Receive(transfer, session.Item2));
                        for (ushort block = 1; (block - 1) * 1024 <= Content.Length; block++)
                        {
                            byte[] data = Content.Skip((block - 1) * 1024).Take(1024).ToArray();
                            byte[] packet = Packet(3, block, data);
                            transfer.Send(packet, packet.Length, session.Item2);
                            Assert.Equal(Packet(4, block), Receive(transfer, session.Item2));
                        }
                    }
                    return session.Item3;
                });

                IFileTransferError error;
                using (var ft = new FileTransfer())
                {
                    error = ft.Get("127.0.0.1", local);
                }
                Assert.Null(error);
                Assert.Equal(new[] { "config.bin", "octet", "blksize", "1024" }, unit.Result.Take(4));
                Assert.Equal(Content, File.ReadAllBytes(local));

                var received = new MemoryStream();
                unit = Task.Run(() =>
                {
                    var session = Accept(server, 2);
                    using (UdpClient transfer = session.Item1)
                    {
                        for (ushort block = 1; ; block++)
                        {
                            byte[] packet = Receive(transfer, session.Item2);
                            Assert.Equal(Packet(3, block), packet.Take(4).ToArray());
                            received.Write(packet, 4, packet.Length - 4);
                            byte[] ack = Packet(4, block);
                            transfer.Send(ack, ack.Length, session.Item2);
                            if (packet.Length - 4 < 1024)
                            {
                                break;
                            }
                        }
                    }
                    return session.Item3;
                });

                using (var ft = new FileTransfer())
                {
                    error = ft.Put("ftp://127.0.0.1", local);
                }
                Assert.Null(error);
                Assert.Equal("config.bin", unit.Result[0]);
                Assert.Equal(Content, received.ToArray());
            }
        }

        [Fact]
        public void TftpErrorFromTheUnitIsReturned()
        {
            string local = Path.Combine(TempDir(), "missing.bin");
            using (var server = new UdpClient(new IPEndPoint(IPAddress.Loopback, 69)))
            {
                server.Client.ReceiveTimeout = 10000;
                var unit = Task.Run(() =>
                {
                    IPEndPoint client = null;
                    server.Receive(ref client);
                    byte[] error = Packet(5, 1, Encoding.ASCII.GetBytes("File not found\0"));
                    server.Send(error, error.Length, client);
                });

                using (var ft = new FileTransfer())
                {
                    Assert.NotNull(ft.Get("127.0.0.1", local));
                }
                unit.Wait();
            }
        }

        [Fact]
        public void FtpWithCredentialsPutsAndGetsAndWrongPasswordFails()
        {
            string dir = TempDir();
            string local = Path.Combine(dir, "project.tgz");
            File.WriteAllBytes(local, Content);
            using (var unit = new FtpUnit("admin", "secret"))
            {
                using (var ft = new FileTransfer(new NetworkCredential("admin", "secret")))
                {
                    Assert.Null(ft.Put("127.0.0.1", local));
                    Assert.Equal(Content, unit.Files["/project.tgz"]);

                    unit.Files["/project.tgz"] = Encoding.ASCII.GetBytes("from the unit");
                    Assert.Null(ft.Get("127.0.0.1", local));
                    Assert.Equal("from the unit", File.ReadAllText(local));
                }
                Assert.Contains("USER admin", unit.Commands);
                Assert.Contains("PASS secret", unit.Commands);

                int stores = unit.Commands.Count(c => c.StartsWith("STOR"));
                using (var ft = new FileTransfer(new NetworkCredential("admin", "wrong")))
                {
                    Assert.NotNull(ft.Put("127.0.0.1", local));
                }
                Assert.Equal(stores, unit.Commands.Count(c => c.StartsWith("STOR")));
            }
        }

        /// <summary>
        /// A unit's FTP server: USER and PASS, TYPE, PASV, STOR, RETR and QUIT, one session at a time.
        /// </summary>
        internal sealed class FtpUnit : IDisposable
        {
            private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, 21);
            private readonly string _user;
            private readonly string _password;
            public readonly ConcurrentDictionary<string, byte[]> Files = new ConcurrentDictionary<string, byte[]>();
            public readonly System.Collections.Generic.List<string> Commands = new System.Collections.Generic.List<string>();

            public FtpUnit(string user, string password)
            {
                _user = user;
                _password = password;
                _listener.Start();
                new Thread(Serve) { IsBackground = true }.Start();
            }

            private void Serve()
            {
                while (true)
                {
                    TcpClient client;
                    try
                    {
                        client = _listener.AcceptTcpClient();
                    }
                    catch (Exception e) when (e is SocketException || e is InvalidOperationException)
                    {
                        return;
                    }
                    using (client)
                    {
                        Session(client.GetStream());
                    }
                }
            }

            private void Session(NetworkStream stream)
            {
                var reader = new StreamReader(stream, Encoding.ASCII);
                var writer = new StreamWriter(stream, Encoding.ASCII) { AutoFlush = true, NewLine = "\r\n" };
                writer.WriteLine("220 unit ready");
                string user = null, line;
                bool loggedIn = false;
                TcpListener data = null;
                while ((line = reader.ReadLine()) != null)
                {
                    Commands.Add(line);
                    string verb = line.Split(' ')[0];
                    string arg = line.Length > verb.Length ? line.Substring(verb.Length + 1) : string.Empty;
                    byte[] file;
                    switch (verb)
                    {
                        case "USER":
                            user = arg;
                            writer.WriteLine("331 password please");
                            break;
                        case "PASS":
                            loggedIn = user == _user && arg == _password;
                            writer.WriteLine(loggedIn ? "230 logged in" : "530 login incorrect");
                            break;
                        case "TYPE":
                            writer.WriteLine(loggedIn ? "200 binary" : "530 not logged in");
                            break;
                        case "PASV":
                            data = new TcpListener(IPAddress.Loopback, 0);
                            data.Start();
                            int port = ((IPEndPoint)data.LocalEndpoint).Port;
                            writer.WriteLine("227 Entering Passive Mode (127,0,0,1,{0},{1})", port / 256, port % 256);
                            break;
                        case "STOR":
                        case "RETR":
                            if (verb == "RETR" && !Files.TryGetValue(arg, out file))
                            {
                                writer.WriteLine("550 no such file");
                                break;
                            }
                            writer.WriteLine("150 opening data connection");
                            using (TcpClient connection = data.AcceptTcpClient())
                            {
                                if (verb == "STOR")
                                {
                                    var received = new MemoryStream();
                                    connection.GetStream().CopyTo(received);
                                    Files[arg] = received.ToArray();
                                }
                                else
                                {
                                    connection.GetStream().Write(Files[arg], 0, Files[arg].Length);
                                }
                            }
                            data.Stop();
                            writer.WriteLine("226 transfer complete");
                            break;
                        case "QUIT":
                            writer.WriteLine("221 bye");
                            return;
                        default:
                            writer.WriteLine("502 not implemented");
                            break;
                    }
                }
            }

            public void Dispose()
            {
                _listener.Stop();
            }
        }
    }
}
