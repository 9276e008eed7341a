// Stand-in for the two lyrics services that tLyrics asks and that can't be reached here: GomAudio
// (newlyrics.gomtv.com, with its covers on img.gomtv.com) and AlSong (lyrics.alsong.co.kr). It serves
// all three hosts from one loopback port as an HTTP proxy, so the program reaches it with no code change
// once http_proxy=http://127.0.0.1:PORT is set. It answers only from its song list, an XML file of
//   <song file="AUDIO" title="" artist="" album="" cover="IMAGE"><lyrics>...</lyrics></song>
// elements (paths relative to the list; file and cover may be left out).
// Usage: mono LyricsServer.exe SONGS.xml [PORT]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;
using tLyrics;

namespace LyricsServer
{
    public class Song
    {
        public string Title, Artist, Album, Lyrics, Cover;
        /// <summary>
        /// MD5 of the audio after its ID3v2 tag: GomAudio's file_key and AlSong's strChecksum.
        /// </summary>
        public string FileKey, Checksum;

        public bool IsNamed(string title, string artist)
        {
            return string.Equals(Title, (title ?? "").Trim(), StringComparison.OrdinalIgnoreCase)
                && string.Equals(Artist, (artist ?? "").Trim(), StringComparison.OrdinalIgnoreCase);
        }
    }

    public class Server
    {
        private readonly List<Song> songs = new List<Song>();
        private TcpListener listener;

        public Server(string songList)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(songList));
            XmlDocument list = new XmlDocument();
            list.Load(songList);
            foreach (XmlElement entry in list.GetElementsByTagName("song"))
            {
                Song song = new Song
                {
                    Title = entry.GetAttribute("title"),
                    Artist = entry.GetAttribute("artist"),
                    Album = entry.GetAttribute("album"),
                    Lyrics = entry["lyrics"].InnerText.Trim(),
                    Cover = entry.HasAttribute("cover") ? Path.Combine(folder, entry.GetAttribute("cover")) : null,
                };
                if (entry.HasAttribute("file"))
                {
                    string file = Path.Combine(folder, entry.GetAttribute("file"));
                    mp3info mp3 = new mp3info(file);
                    mp3.execute();
                    Utils utils = new Utils();
                    song.FileKey = utils.MD5Checksum(file, (int)mp3.headerSize + 1, 102400).ToLower();
                    song.Checksum = utils.MD5Checksum(file, (int)mp3.headerSize + 1, 163840).ToUpper();
                }
                songs.Add(song);
            }
        }

        /// <summary>
        /// Listens on 127.0.0.1 (port 0 takes a free one) and returns the port.
        /// </summary>
        public int Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            new Thread(Accept) { IsBackground = true }.Start();
            return ((IPEndPoint)listener.LocalEndpoint).Port;
        }

        public void Stop()
        {
            listener.Stop();
        }

        private void Accept()
        {
            try
            {
                while (true)
                {
                    // Connections are served one at a time on the accepting thread, and each is
                    // closed after a single reply.
                    using (TcpClient client = listener.AcceptTcpClient())
                    {
                        Serve(client.GetStream());
                    }
                }
            }
            catch (SocketException)
            {
                // Stop() ends the loop.
            }
        }

        private void Serve(NetworkStream stream)
        {
            List<string> head = new List<string>();
            for (string line = ReadLine(stream); line.Length > 0; line = ReadLine(stream))
            {
                head.Add(line);
            }
            string[] request = head[0].Split(' ');
            Func<string, string> header = name => head.Skip(1).Where(h => h.StartsWith(name + ":", StringComparison.OrdinalIgnoreCase))
                .Select(h => h.Substring(name.Length + 1).Trim()).FirstOrDefault();
            if (header("Expect") == "100-continue")
            {
                Write(stream, Encoding.ASCII.GetBytes("HTTP/1.1 100 Continue\r\n\r\n"));
            }
            byte[] body = new byte[int.Parse(header("Content-Length") ?? "0")];
            for (int read = 0; read < body.Length; )
            {
                read += stream.Read(body, read, body.Length - read);
            }
            Uri url = new Uri(request[1].StartsWith("/") ? "http://" + header("Host") + request[1] : request[1]);
            string contentType = "text/plain";
            string status = "200 OK";
            byte[] reply;
            try
            {
                reply = Answer(request[0], url, Encoding.UTF8.GetString(body), out contentType);
            }
            catch (XmlException)
            {
                // A request body that is no XML, as a SOAP service answers it.
                status = "500 Internal Server Error";
                reply = null;
            }
            if (reply == null && status == "200 OK")
            {
                status = "404 Not Found";
            }
            Console.WriteLine("{0} {1} -> {2}", request[0], url, reply == null ? status : reply.Length + " bytes");
            // An error page, as web servers send one, which the client must read or close.
            reply = reply ?? Encoding.ASCII.GetBytes(status);
            Write(stream, Encoding.ASCII.GetBytes("HTTP/1.1 " + status + "\r\nContent-Type: " + contentType + "\r\nContent-Length: " + reply.Length + "\r\nConnection: close\r\n\r\n"));
            Write(stream, reply);
        }

        /// <summary>
        /// The reply body for a request, or null for a request no service knows.
        /// </summary>
        private byte[] Answer(string method, Uri url, string body, out string contentType)
        {
            contentType = "text/xml; charset=EUC-KR";
            Dictionary<string, string> query = url.Query.TrimStart('?').Split('&').Select(pair => pair.Split(new[] { '=' }, 2))
                .GroupBy(pair => pair[0]).ToDictionary(pair => pair.Key, pair => Uri.UnescapeDataString(pair.First().Last()));
            Func<string, string> value = name => query.ContainsKey(name) ? query[name] : "";
            Encoding eucKr = Encoding.GetEncoding("EUC-KR");

            if (url.Host == "newlyrics.gomtv.com" && url.AbsolutePath == "/xml/xml_searchtag.php")
            {
                StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"EUC-KR\"?><lyrics_reply><result>");
                List<Song> found = songs.Where(song => song.IsNamed(value("title"), value("artist"))).ToList();
                foreach (Song song in found)
                {
                    xml.Append("<lyrics>" + SecurityElement.Escape(song.Lyrics) + "</lyrics>");
                }
                xml.Append("</result>");
                foreach (Song song in found.Where(song => song.Cover != null))
                {
                    // The cover path is the song's index in the list plus the image's extension,
                    // which the img.gomtv.com branch below parses back into an index.
                    xml.Append("<item image=\"/cover/" + songs.IndexOf(song) + Path.GetExtension(song.Cover) + "\" />");
                }
                return eucKr.GetBytes(xml.Append("</lyrics_reply>").ToString());
            }
            if (url.Host == "newlyrics.gomtv.com" && url.AbsolutePath == "/cgi-bin/lyrics.cgi" && value("cmd") == "find_get_lyrics")
            {
                // The client reads one <sync> a line.
                StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"EUC-KR\"?><lyrics_reply>");
                // Take(1) answers at most one song's lines, even when several songs share the file
                // key.
                foreach (Song song in songs.Where(song => song.FileKey != null && song.FileKey == value("file_key")).Take(1))
                {
                    string[] lines = song.Lyrics.Split('\n');
                    for (int i = 0; i < lines.Length; i++)
                    {
                        // The song list holds no timing, so each line is given a start 5000 ms
                        // after the one before it.
                        xml.Append("<sync start=\"" + (i * 5000) + "\">" + SecurityElement.Escape(lines[i].TrimEnd('\r')) + "</sync>");
                    }
                }
                return eucKr.GetBytes(xml.Append("</lyrics_reply>").ToString());
            }
            if (url.Host == "img.gomtv.com" && url.AbsolutePath.StartsWith("/cover/"))
            {
                int index;
                string name = Path.GetFileNameWithoutExtension(url.AbsolutePath);
                contentType = "image/" + Path.GetExtension(url.AbsolutePath).TrimStart('.');
                return int.TryParse(name, out index) && index < songs.Count && File.Exists(songs[index].Cover ?? "") ? File.ReadAllBytes(songs[index].Cover) : null;
            }
            if (url.Host == "lyrics.alsong.co.kr" && url.AbsolutePath == "/alsongwebservice/service1.asmx" && method == "POST")
            {
                contentType = "application/soap+xml; charset=utf-8";
                XmlDocument soap = new XmlDocument();
                soap.LoadXml(body);
                Func<string, string> field = name => soap.GetElementsByTagName(name, "*").Cast<XmlNode>().Select(node => node.InnerText).FirstOrDefault() ?? "";
                string operation = soap.GetElementsByTagName("GetLyric5", "*").Count > 0 ? "GetLyric5" : "GetResembleLyric2";
                IEnumerable<Song> found = operation == "GetLyric5"
                    ? songs.Where(song => song.Checksum != null && song.Checksum == field("strChecksum").ToUpper()).Take(1)
                    : songs.Where(song => song.IsNamed(field("strTitle"), field("strArtistName")));
                StringBuilder xml = new StringBuilder("<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://www.w3.org/2003/05/soap-envelope\"><soap:Body>");
                xml.Append("<" + operation + "Response xmlns=\"ALSongWebServer\"><" + operation + "Result>");
                foreach (Song song in found)
                {
                    xml.Append("<strTitle>" + SecurityElement.Escape(song.Title) + "</strTitle><strArtistName>" + SecurityElement.Escape(song.Artist) + "</strArtistName>");
                    xml.Append("<strLyric>" + SecurityElement.Escape(song.Lyrics) + "</strLyric>");
                }
                xml.Append("</" + operation + "Result></" + operation + "Response></soap:Body></soap:Envelope>");
                return Encoding.UTF8.GetBytes(xml.ToString());
            }
            return null;
        }

        private static string ReadLine(Stream stream)
        {
            List<byte> line = new List<byte>();
            for (int b = stream.ReadByte(); b != -1 && b != '\n'; b = stream.ReadByte())
            {
                line.Add((byte)b);
            }
            return Encoding.UTF8.GetString(line.ToArray()).TrimEnd('\r');
        }

        private static void Write(Stream stream, byte[] bytes)
        {
            stream.Write(bytes, 0, bytes.Length);
        }

        static void Main(string[] args)
        {
            Server server = new Server(args[0]);
            int port = server.Start(args.Length > 1 ? int.Parse(args[1]) : 0);
            Console.WriteLine("LyricsServer: set http_proxy=http://127.0.0.1:{0}", port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
