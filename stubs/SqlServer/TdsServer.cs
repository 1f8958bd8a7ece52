// Stand-in SQL Server: a TDS listener on 127.0.0.1 that runs each SQL batch on a MariaDB server
// and answers with what MariaDB returned, as much TDS as Mono's SqlClient uses.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using MySqlConnector;

namespace DAG.Stubs.SqlServer
{
    /// <summary>
    /// Accepts SqlClient connections, one thread and one MariaDB connection for each
    /// </summary>
    public static class TdsServer
    {
        private static string dbHost;
        private static int dbPort;
        private static string catalog;

        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
            dbHost = args.Length > 1 ? args[1] : "127.0.0.1";
            dbPort = args.Length > 2 ? int.Parse(args[2]) : 3306;
            catalog = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "catalog.sql"));
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("Stand-in SQL Server listening on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => serve(client)) { IsBackground = true }.Start();
            }
        }

        /// <summary>
        /// Answers one client's messages until it disconnects
        /// </summary>
        private static void serve(TcpClient client)
        {
            MySqlConnection db = null;
            try
            {
                NetworkStream stream = client.GetStream();
                byte[] message;
                while ((message = readMessage(stream, out byte type)) != null)
                {
                    // Only prelogin, login and SQL batch messages get an answer in this stub; any
                    // other message type is read and left unanswered, whereas SQL Server also
                    // replies to RPC requests such as those used for parameterized commands.
                    if (type == 0x12)
                    {
                        // PRELOGIN: VERSION and ENCRYPTION (not supported), then the terminator
                        send(stream, 0x04, new byte[] { 0, 0, 11, 0, 6, 1, 0, 17, 0, 1, 0xFF, 15, 0, 0, 0, 0, 0, 2 });
                    }
                    else if (type == 0x10)
                    {
                        db = login(stream, message);
                        if (db == null)
                        {
                            break;
                        }
                    }
                    else if (type == 0x01)
                    {
                        int headers = BitConverter.ToInt32(message, 0);
                        send(stream, 0x04, runBatch(db, Encoding.Unicode.GetString(message, headers, message.Length - headers)));
                    }
                }
            }
            catch (IOException)
            {
            }
            finally
            {
                db?.Dispose();
                client.Close();
            }
        }

        /// <summary>
        /// Opens the MariaDB connection of a LOGIN7 message and answers it; null when refused
        /// </summary>
        private static MySqlConnection login(Stream stream, byte[] message)
        {
            string user = loginField(message, 40);
            byte[] passwordBytes = new byte[BitConverter.ToUInt16(message, 46) * 2];
            Array.Copy(message, BitConverter.ToUInt16(message, 44), passwordBytes, 0, passwordBytes.Length);
            for (int i = 0; i < passwordBytes.Length; i++)
            {
                int b = passwordBytes[i] ^ 0xA5;
                passwordBytes[i] = (byte)(((b & 0x0F) << 4) | (b >> 4));
            }
            string database = loginField(message, 68);
            MySqlConnectionStringBuilder csb = new MySqlConnectionStringBuilder();
            csb.Server = dbHost;
            csb.Port = (uint)dbPort;
            csb.UserID = user;
            csb.Password = Encoding.Unicode.GetString(passwordBytes);
            csb.Database = database;
            MemoryStream reply = new MemoryStream();
            BinaryWriter w = new BinaryWriter(reply, Encoding.Unicode);
            MySqlConnection db = new MySqlConnection(csb.ConnectionString);
            try
            {
                db.Open();
                new MySqlCommand(catalog, db).ExecuteNonQuery();
            }
            catch (MySqlException)
            {
                db.Dispose();
                writeError(w, 18456, "Login failed for user '" + user + "'.");
                writeDone(w, 0x02, 0);
                send(stream, 0x04, reply.ToArray());
                return null;
            }
            // ENVCHANGE: the database
            w.Write((byte)0xE3);
            w.Write((ushort)(3 + database.Length * 2 + 2));
            w.Write((byte)1);
            writeName(w, database);
            writeName(w, database);
            // LOGINACK: interface, TDS 7.4, program name and version
            string program = "Stand-in SQL Server";
            w.Write((byte)0xAD);
            w.Write((ushort)(1 + 4 + 1 + program.Length * 2 + 4));
            w.Write(new byte[] { 1, 0x74, 0, 0, 4 });
            writeName(w, program);
            w.Write(new byte[] { 15, 0, 0, 0 });
            writeDone(w, 0, 0);
            send(stream, 0x04, reply.ToArray());
            return db;
        }

        /// <summary>
        /// Reads a LOGIN7 field from its offset and length pair at the given position
        /// </summary>
        private static string loginField(byte[] message, int position)
        {
            int offset = BitConverter.ToUInt16(message, position);
            int length = BitConverter.ToUInt16(message, position + 2);
            return Encoding.Unicode.GetString(message, offset, length * 2);
        }

        /// <summary>
        /// Runs a batch on MariaDB and returns its result sets, counts or error as TDS tokens
        /// </summary>
        private static byte[] runBatch(MySqlConnection db, string sql)
        {
            MemoryStream reply = new MemoryStream();
            BinaryWriter w = new BinaryWriter(reply, Encoding.Unicode);
            try
            {
                using (MySqlDataReader reader = new MySqlCommand(sql, db).ExecuteReader())
                {
                    bool more;
                    do
                    {
                        long rows = 0;
                        if (reader.FieldCount > 0)
                        {
                            w.Write((byte)0x81);
                            w.Write((ushort)reader.FieldCount);
                            // Every column is described with the same fixed metadata, and each
                            // value is sent as the UTF-16 text of Convert.ToString, unlike SQL
                            // Server, which reports each column's own type, so clients get every
                            // non-null value back as a string.
                            for (int i = 0; i < reader.FieldCount; i++)
                            {
                                // user type, flags (nullable), NVARCHAR(4000) with its collation
                                w.Write(new byte[] { 0, 0, 0, 0, 1, 0, 0xE7, 0x40, 0x1F, 0x09, 0x04, 0xD0, 0x00, 0x34 });
                                writeName(w, reader.GetName(i));
                            }
                            while (reader.Read())
                            {
                                w.Write((byte)0xD1);
                                for (int i = 0; i < reader.FieldCount; i++)
                                {
                                    if (reader.IsDBNull(i))
                                    {
                                        w.Write((ushort)0xFFFF);
                                    }
                                    else
                                    {
                                        byte[] value = Encoding.Unicode.GetBytes(Convert.ToString(reader.GetValue(i)));
                                        w.Write((ushort)value.Length);
                                        w.Write(value);
                                    }
                                }
                                rows++;
                            }
                        }
                        else
                        {
                            rows = Math.Max(reader.RecordsAffected, 0);
                        }
                        more = reader.NextResult();
                        writeDone(w, more ? 0x11 : 0x10, rows);
                    }
                    while (more);
                }
            }
            catch (MySqlException ex)
            {
                // The error number and message are MariaDB's own, passed through unchanged,
                // whereas SQL Server sends its own error numbers for the same failures.
                writeError(w, ex.Number, ex.Message);
                writeDone(w, 0x02, 0);
            }
            return reply.ToArray();
        }

        private static void writeError(BinaryWriter w, int number, string text)
        {
            string server = "127.0.0.1";
            w.Write((byte)0xAA);
            w.Write((ushort)(4 + 1 + 1 + 2 + text.Length * 2 + 1 + server.Length * 2 + 1 + 4));
            w.Write(number);
            w.Write(new byte[] { 1, 16 });
            w.Write((ushort)text.Length);
            w.Write(Encoding.Unicode.GetBytes(text));
            writeName(w, server);
            writeName(w, "");
            w.Write(1);
        }

        private static void writeDone(BinaryWriter w, int status, long rows)
        {
            w.Write((byte)0xFD);
            w.Write((ushort)status);
            w.Write((ushort)0);
            w.Write(rows);
        }

        /// <summary>
        /// Writes a name as its length in characters (one byte) and UTF-16 text
        /// </summary>
        private static void writeName(BinaryWriter w, string name)
        {
            w.Write((byte)name.Length);
            w.Write(Encoding.Unicode.GetBytes(name));
        }

        /// <summary>
        /// Reads the packets of one message; null when the client has gone
        /// </summary>
        private static byte[] readMessage(Stream stream, out byte type)
        {
            MemoryStream message = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            do
            {
                if (stream.ReadAtLeast(header, 8, false) < 8)
                {
                    return null;
                }
                type = header[0];
                byte[] data = new byte[(header[2] << 8 | header[3]) - 8];
                stream.ReadExactly(data);
                message.Write(data);
            }
            while ((header[1] & 0x01) == 0);
            return message.ToArray();
        }

        /// <summary>
        /// Sends a message in packets of at most 4096 bytes
        /// </summary>
        private static void send(Stream stream, byte type, byte[] data)
        {
            int offset = 0;
            byte id = 1;
            do
            {
                int length = Math.Min(4088, data.Length - offset);
                byte last = (byte)(offset + length == data.Length ? 1 : 0);
                stream.Write(new byte[] { type, last, (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, id++, 0 });
                stream.Write(data, offset, length);
                offset += length;
            }
            while (offset < data.Length);
        }
    }
}
