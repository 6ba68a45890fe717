// Stand-in for SQL Server: answers as much of TDS as the SQL Server data source needs for its one
// query (PRELOGIN with no encryption, a SQL login, SELECT * FROM a table), and reads each table from
// <name parts joined by dots>.csv in its data folder, whose first line holds the column names.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace SqlServerStandIn
{
    public static class Program
    {
        private static string dataFolder;

        /// <summary>
        /// Arguments: [port] [data folder], 1433 and the folder "data" beside the program unless given.
        /// </summary>
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 1433;
            dataFolder = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in on 127.0.0.1," + port + ", tables in " + dataFolder);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private static void Serve(TcpClient client)
        {
            using (client)
            {
                try
                {
                    Stream stream = client.GetStream();
                    byte type;
                    byte[] message;
                    while ((message = ReadMessage(stream, out type)) != null)
                    {
                        // Unlike SQL Server, which also runs RPC requests (type 3, as SqlClient
                        // sends for parameterised commands) and honours attention signals, this
                        // answers every message type other than prelogin, login and SQL batch with
                        // an error token.
                        if (type == 0x12) Send(stream, PreLogin());
                        else if (type == 0x10) Send(stream, Login());
                        else if (type == 0x01) Send(stream, Batch(message));
                        else Send(stream, Error(0, "Only logins and SQL batches are served here."));
                    }
                }
                catch (IOException)
                {
                }
            }
        }

        /// <summary>
        /// The data of the packets up to the one marked end of message; null when the client has gone.
        /// </summary>
        private static byte[] ReadMessage(Stream stream, out byte type)
        {
            MemoryStream message = new MemoryStream();
            byte[] header = new byte[8];
            do
            {
                if (!ReadFully(stream, header)) { type = 0; return null; }
                byte[] data = new byte[(header[2] << 8 | header[3]) - 8];
                if (!ReadFully(stream, data)) { type = 0; return null; }
                message.Write(data, 0, data.Length);
            } while ((header[1] & 1) == 0);
            type = header[0];
            return message.ToArray();
        }

        private static bool ReadFully(Stream stream, byte[] buffer)
        {
            for (int read = 0, n; read < buffer.Length; read += n)
            {
                if ((n = stream.Read(buffer, read, buffer.Length - read)) == 0) return false;
            }
            return true;
        }

        /// <summary>
        /// Sends a tabular result in packets of at most 4096 bytes.
        /// </summary>
        private static void Send(Stream stream, byte[] message)
        {
            int offset = 0;
            byte id = 0;
            do
            {
                int length = Math.Min(4088, message.Length - offset);
                byte[] packet = new byte[length + 8];
                packet[0] = 0x04;
                packet[1] = (byte)(offset + length == message.Length ? 1 : 0);
                // Packets here are at most 4096 bytes, whereas SQL Server uses the packet size
                // agreed at login, and the two SPID bytes stay zero where SQL Server puts the
                // session id.
                packet[2] = (byte)((length + 8) >> 8);
                packet[3] = (byte)(length + 8);
                packet[6] = ++id;
                Array.Copy(message, offset, packet, 8, length);
                stream.Write(packet, 0, packet.Length);
                offset += length;
            } while (offset < message.Length);
        }

        /// <summary>
        /// VERSION, ENCRYPTION (not supported, so no TLS), INSTOPT and MARS, then their data.
        /// </summary>
        private static byte[] PreLogin()
        {
            return new byte[] {
                0x00, 0, 21, 0, 6, 0x01, 0, 27, 0, 1, 0x02, 0, 28, 0, 1, 0x04, 0, 29, 0, 1, 0xFF,
                15, 0, 0x07, 0xD0, 0, 0, 0x02, 0x00, 0x00 };
        }

        /// <summary>
        /// Any SQL login (user name and password) is accepted.
        /// </summary>
        private static byte[] Login()
        {
            MemoryStream result = new MemoryStream();
            BinaryWriter w = new BinaryWriter(result);
            // Unlike SQL Server, which checks the credentials and answers a failed login with
            // error 18456, every login gets this LOGINACK; the ENVCHANGE tokens that SQL Server
            // sends with it, for database, collation and packet size, are not sent.
            Token(w, 0xAD, t =>
            {
                t.Write((byte)1);
                t.Write(new byte[] { 0x74, 0, 0, 0x04 });
                BVarChar(t, "SQL Server stand-in");
                t.Write(new byte[] { 15, 0, 0x07, 0xD0 });
            });
            Done(w, 0, 0, 0);
            return result.ToArray();
        }

        /// <summary>
        /// SELECT * FROM a name of bracketed parts, where an empty schema ([db]..[table]) is dbo: one NVARCHAR
        /// column per column of its file, one row per further line.
        /// </summary>
        private static byte[] Batch(byte[] message)
        {
            int headers = BitConverter.ToInt32(message, 0);
            string sql = Encoding.Unicode.GetString(message, headers, message.Length - headers).Trim();
            Match select = Regex.Match(sql, @"^SELECT \* FROM ((?:\[(?:[^\]]|\]\])*\]|\.)+)$", RegexOptions.IgnoreCase);
            if (!select.Success) return Error(102, "Only SELECT * FROM a table is served here.");
            string name = string.Join(".", Regex.Matches(select.Groups[1].Value.Replace("]..[", "].[dbo].["), @"\[((?:[^\]]|\]\])*)\]").Cast<Match>().Select(m => m.Groups[1].Value.Replace("]]", "]")));
            string file = Path.Combine(dataFolder, name + ".csv");
            if (!File.Exists(file)) return Error(208, "Invalid object name '" + name + "'.");

            string[] lines = File.ReadAllLines(file);
            string[] columns = lines[0].Split(',');
            MemoryStream result = new MemoryStream();
            BinaryWriter w = new BinaryWriter(result);
            // SQL Server describes each column with the type it has in the table; here every
            // column is reported as NVARCHAR of 8000 bytes.
            w.Write((byte)0x81);
            w.Write((ushort)columns.Length);
            foreach (string column in columns)
            {
                w.Write(0u);
                w.Write((ushort)1);
                w.Write((byte)0xE7);
                w.Write((ushort)8000);
                w.Write(new byte[] { 0x09, 0x04, 0xD0, 0x00, 0x34 });
                BVarChar(w, column);
            }
            foreach (string line in lines.Skip(1))
            {
                string[] fields = line.Split(',');
                w.Write((byte)0xD1);
                for (int i = 0; i < columns.Length; i++)
                {
                    byte[] value = i < fields.Length ? Encoding.Unicode.GetBytes(fields[i]) : null;
                    w.Write(value == null ? (ushort)0xFFFF : (ushort)value.Length);
                    if (value != null) w.Write(value);
                }
            }
            Done(w, 0x10, 0xC1, lines.Length - 1);
            return result.ToArray();
        }

        private static byte[] Error(int number, string text)
        {
            MemoryStream result = new MemoryStream();
            BinaryWriter w = new BinaryWriter(result);
            Token(w, 0xAA, t =>
            {
                t.Write(number);
                t.Write((byte)1);
                t.Write((byte)16);
                t.Write((ushort)text.Length);
                t.Write(Encoding.Unicode.GetBytes(text));
                BVarChar(t, "SQL Server stand-in");
                BVarChar(t, "");
                t.Write(1);
            });
            Done(w, 0x02, 0, 0);
            return result.ToArray();
        }

        private static void Token(BinaryWriter w, byte type, Action<BinaryWriter> body)
        {
            MemoryStream data = new MemoryStream();
            body(new BinaryWriter(data));
            w.Write(type);
            w.Write((ushort)data.Length);
            w.Write(data.ToArray());
        }

        private static void Done(BinaryWriter w, ushort status, ushort command, long rows)
        {
            w.Write((byte)0xFD);
            w.Write(status);
            w.Write(command);
            w.Write(rows);
        }

        private static void BVarChar(BinaryWriter w, string text)
        {
            w.Write((byte)text.Length);
            w.Write(Encoding.Unicode.GetBytes(text));
        }
    }
}
