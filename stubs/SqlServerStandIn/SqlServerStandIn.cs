// SQL Server stand-in for Back end's tests and example, since no SQL Server can run on these
// machines. It listens on 127.0.0.1 and speaks just enough TDS for System.Data.SqlClient: PRELOGIN
// (no encryption, so Encrypt=true fails as the client reports), LOGIN7 (any login is accepted),
// SQL batches and attention. Each batch runs as it stands on one SQLite file, through the served
// Microsoft.Data.Sqlite package, which does the real work.
//   dotnet run --project stubs/SqlServerStandIn -- <port> <SQLite file>
using System;
using System.Buffers.Binary;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Data.Sqlite;

namespace BackEnd.Stubs
{
    public sealed class SqlServerStandIn
    {
        private const byte PreLogin = 0x12, Login7 = 0x10, SqlBatch = 0x01, Attention = 0x06;
        private const ushort DoneError = 0x0002, DoneCount = 0x0010, DoneAttention = 0x0020;

        // PRELOGIN options, offsets big-endian from the start of the data: VERSION (16.0.0.0,
        // sub-build 0) and ENCRYPTION = 0x02, not supported, so the client uses no TLS.
        private static readonly byte[] PreLoginReply = { 0x00, 0, 11, 0, 6, 0x01, 0, 17, 0, 1, 0xFF, 16, 0, 0, 0, 0, 0, 0x02 };

        private readonly TcpListener listener;
        private readonly string connectionString;

        public SqlServerStandIn(int port, string file)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            connectionString = new SqliteConnectionStringBuilder { DataSource = file }.ToString();
        }

        /// <summary>The port listened on; port 0 on the command line takes a free one.</summary>
        public int Port => ((IPEndPoint)listener.LocalEndpoint).Port;

        public static void Main(string[] args)
        {
            var server = new SqlServerStandIn(int.Parse(args[0]), args[1]);
            server.Start();
            Console.WriteLine($"SQL Server stand-in on 127.0.0.1,{server.Port}, running batches on {args[1]}");
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            listener.Start();
            _ = AcceptAsync();
        }

        public void Stop() => listener.Stop();

        private async Task AcceptAsync()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = await listener.AcceptTcpClientAsync();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                _ = Task.Run(() => Serve(client));
            }
        }

        /// <summary>Answers one client's messages in turn, on a SQLite connection of its own.</summary>
        private void Serve(TcpClient client)
        {
            using (client)
            using (var db = new SqliteConnection(connectionString))
            {
                db.Open();
                NetworkStream stream = client.GetStream();
                try
                {
                    while (true)
                    {
                        (byte type, byte[] data) = ReadMessage(stream);
                        var reply = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
                        switch (type)
                        {
                            case PreLogin: reply.Write(PreLoginReply); break;
                            case Login7: WriteLoginAck(reply); WriteDone(reply, 0, 0); break;
                            case SqlBatch: RunBatch(db, data, reply); break;
                            case Attention: WriteDone(reply, DoneAttention, 0); break;
                            default: WriteError(reply, 0, $"The stand-in does not take TDS messages of type 0x{type:X2}."); WriteDone(reply, DoneError, 0); break;
                        }
                        Send(stream, ((MemoryStream)reply.BaseStream).ToArray());
                    }
                }
                catch (IOException)
                {
                    // The client went away.
                }
            }
        }

        /// <summary>
        /// Gathers the packets of one message: an 8-byte header each (type, status, length
        /// big-endian with the header, SPID, packet id, window), until status has end of message.
        /// </summary>
        private static (byte Type, byte[] Data) ReadMessage(Stream stream)
        {
            var data = new MemoryStream();
            var header = new byte[8];
            do
            {
                stream.ReadExactly(header);
                var body = new byte[BinaryPrimitives.ReadUInt16BigEndian(header.AsSpan(2)) - header.Length];
                stream.ReadExactly(body);
                data.Write(body);
            } while ((header[1] & 0x01) == 0);
            return (header[0], data.ToArray());
        }

        /// <summary>Sends a reply as one tabular-result packet that ends the message.</summary>
        private static void Send(Stream stream, byte[] data)
        {
            var packet = new byte[8 + data.Length];
            packet[0] = 0x04;
            packet[1] = 0x01;
            BinaryPrimitives.WriteUInt16BigEndian(packet.AsSpan(2), (ushort)packet.Length);
            packet[6] = 1;
            data.CopyTo(packet, 8);
            stream.Write(packet);
        }

        /// <summary>Runs the batch text that follows ALL_HEADERS, whose first 4 bytes are its length.</summary>
        private static void RunBatch(SqliteConnection db, byte[] data, BinaryWriter reply)
        {
            int headers = BinaryPrimitives.ReadInt32LittleEndian(data);
            string sql = Encoding.Unicode.GetString(data, headers, data.Length - headers);
            try
            {
                using var command = new SqliteCommand(sql, db);
                WriteDone(reply, DoneCount, Math.Max(command.ExecuteNonQuery(), 0));
            }
            catch (SqliteException ex)
            {
                WriteError(reply, ex.SqliteErrorCode, ex.Message);
                WriteDone(reply, DoneError, 0);
            }
        }

        private static void WriteLoginAck(BinaryWriter w)
        {
            const string program = "SQL Server stand-in";
            w.Write((byte)0xAD);
            w.Write((ushort)(1 + 4 + 1 + 2 * program.Length + 4));
            w.Write((byte)1); // interface: T-SQL
            w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 }); // TDS 7.4
            w.Write((byte)program.Length);
            w.Write(program.ToCharArray());
            w.Write(new byte[] { 16, 0, 0, 0 });
        }

        private static void WriteError(BinaryWriter w, int number, string message)
        {
            const string server = "stand-in";
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + 2 * message.Length + 1 + 2 * server.Length + 1 + 4));
            w.Write(number);
            w.Write((byte)1); // state
            w.Write((byte)16); // class: an error the user can correct
            w.Write((ushort)message.Length);
            w.Write(message.ToCharArray());
            w.Write((byte)server.Length);
            w.Write(server.ToCharArray());
            w.Write((byte)0); // no procedure
            w.Write(1); // line number
        }

        private static void WriteDone(BinaryWriter w, ushort status, long rows)
        {
            w.Write((byte)0xFD);
            w.Write(status);
            w.Write((ushort)0); // current command
            w.Write(rows);
        }
    }
}
