// Stand-in for the iTunes COM library (iTunesLib). iTunes is a Windows host program and is not rebuilt:
// this holds only what tTunes calls. The tracks selected in iTunes are a plain text file named by the
// environment variable ITUNES_SELECTION: lines starting with '#' are comments, every other line is one
// track of tab-separated fields
//   Location Name Artist Album TrackNumber DiscNumber Year AlbumArtist Grouping Composer Comment Genre Lyrics [cover ...]
// where "\n", "\r", "\t" and "\\" stand for a line break, a tab and a backslash, Location and the covers
// are paths relative to the file, and a cover that iTunes downloaded itself is marked with a leading '*'.
// A track whose Location is an http(s) URL is a stream, which iTunes hands out as an IITURLTrack.
// Every change is written back to the file at once, the way iTunes writes into the song.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace iTunesLib
{
    public class iTunesApp
    {
        /// <summary>
        /// Null when nothing is selected: the variable is unset, or its file is missing or holds no track.
        /// </summary>
        public IITTrackCollection SelectedTracks
        {
            get
            {
                string file = Environment.GetEnvironmentVariable("ITUNES_SELECTION");
                if (string.IsNullOrEmpty(file) || !File.Exists(file))
                {
                    return null;
                }
                IITTrackCollection tracks = new IITTrackCollection(Path.GetFullPath(file));
                return tracks.Count > 0 ? tracks : null;
            }
        }
    }

    public class IITTrackCollection
    {
        internal readonly string file;
        internal readonly string folder;
        private readonly List<string> comments = new List<string>();
        private readonly List<IITTrack> tracks = new List<IITTrack>();

        internal IITTrackCollection(string file)
        {
            this.file = file;
            folder = Path.GetDirectoryName(file);
            comments.AddRange(File.ReadAllLines(file).Where(line => line.StartsWith("#")));
            List<string[]> lines = ReadTracks();
            for (int i = 0; i < lines.Count; i++)
            {
                bool url = lines[i][0].StartsWith("http://") || lines[i][0].StartsWith("https://");
                tracks.Add(url ? (IITTrack)new IITURLTrack(lines[i]) : new IITFileOrCDTrack(this, i));
            }
        }

        public int Count
        {
            get { return tracks.Count; }
        }

        /// <summary>
        /// 1-based, as iTunes collections are.
        /// </summary>
        public IITTrack this[int index]
        {
            get { return tracks[index - 1]; }
        }

        internal List<string[]> ReadTracks()
        {
            return File.ReadAllLines(file, Encoding.UTF8)
                .Where(line => line.Trim().Length > 0 && !line.StartsWith("#"))
                .Select(line => line.Split('\t').Select(Unescape).ToArray()).ToList();
        }

        internal void Save()
        {
            IEnumerable<string> lines = tracks.Select(track => string.Join("\t", ((track as IITFileOrCDTrack)?.Fields() ?? ((IITURLTrack)track).Fields).Select(Escape)));
            File.WriteAllLines(file, comments.Concat(lines), new UTF8Encoding(false));
        }

        private static string Escape(string value)
        {
            return value.Replace("\\", "\\\\").Replace("\t", "\\t").Replace("\r", "\\r").Replace("\n", "\\n");
        }

        private static string Unescape(string value)
        {
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < value.Length; i++)
            {
                if (value[i] == '\\' && i + 1 < value.Length)
                {
                    char escaped = value[++i];
                    text.Append(escaped == 'n' ? '\n' : escaped == 'r' ? '\r' : escaped == 't' ? '\t' : escaped);
                }
                else
                {
                    text.Append(value[i]);
                }
            }
            return text.ToString();
        }
    }

    public interface IITTrack
    {
        string Name { get; }
    }

    /// <summary>
    /// A stream: it has no file, so none of a file track's tags, lyrics or covers.
    /// </summary>
    public class IITURLTrack : IITTrack
    {
        internal IITURLTrack(string[] fields)
        {
            Fields = fields;
        }

        internal string[] Fields { get; private set; }

        public string Name
        {
            get { return Fields.Length > 1 ? Fields[1] : ""; }
        }
    }

    public class IITFileOrCDTrack : IITTrack
    {
        private const int FieldCount = 13;
        internal readonly IITTrackCollection selection;
        private readonly int index;
        private string[] fields;
        private List<IITArtwork> covers;

        internal IITFileOrCDTrack(IITTrackCollection selection, int index)
        {
            this.selection = selection;
            this.index = index;
            UpdateInfoFromFile();
        }

        /// <summary>
        /// The full path of the audio file; empty for a track that has none.
        /// </summary>
        public string Location
        {
            get { return fields[0].Length == 0 ? "" : Path.GetFullPath(Path.Combine(selection.folder, fields[0])); }
        }

        public string Name { get { return fields[1]; } set { Set(1, value); } }
        public string Artist { get { return fields[2]; } set { Set(2, value); } }
        public string Album { get { return fields[3]; } set { Set(3, value); } }
        public int TrackNumber { get { return Number(4); } set { Set(4, value.ToString()); } }
        public int DiscNumber { get { return Number(5); } set { Set(5, value.ToString()); } }
        public int Year { get { return Number(6); } set { Set(6, value.ToString()); } }
        public string AlbumArtist { get { return fields[7]; } set { Set(7, value); } }
        public string Grouping { get { return fields[8]; } set { Set(8, value); } }
        public string Composer { get { return fields[9]; } set { Set(9, value); } }
        public string Comment { get { return fields[10]; } set { Set(10, value); } }
        public string Genre { get { return fields[11]; } set { Set(11, value); } }
        public string Lyrics { get { return fields[12]; } set { Set(12, value); } }

        public IITArtworkCollection Artwork
        {
            get { return new IITArtworkCollection(covers); }
        }

        /// <summary>
        /// Keeps a copy of the image beside the selection file and adds it after the existing covers.
        /// </summary>
        public void AddArtworkFromFile(string filePath)
        {
            covers.Add(new IITArtwork(this, covers.Count, Copy(filePath)));
            selection.Save();
        }

        /// <summary>
        /// Replaces the cover at the position with a copy of the image.
        /// </summary>
        internal void SetArtwork(int position, string filePath)
        {
            covers[position] = new IITArtwork(this, position, Copy(filePath));
            selection.Save();
        }

        /// <summary>
        /// A copy of the image beside the selection file, under a new name.
        /// </summary>
        private string Copy(string filePath)
        {
            int number = covers.Count + 1;
            string copy;
            while (File.Exists(copy = Path.Combine(selection.folder, "artwork" + (index + 1) + "-" + number + Path.GetExtension(filePath))))
            {
                number++;
            }
            File.Copy(filePath, copy);
            return Path.GetFileName(copy);
        }

        /// <summary>
        /// Reads this track back from the selection file.
        /// </summary>
        public void UpdateInfoFromFile()
        {
            string[] line = selection.ReadTracks()[index];
            fields = line.Concat(Enumerable.Repeat("", FieldCount)).Take(FieldCount).ToArray();
            covers = line.Skip(FieldCount).Where(cover => cover.Length > 0).Select((cover, position) => new IITArtwork(this, position, cover)).ToList();
        }

        internal IEnumerable<string> Fields()
        {
            return fields.Concat(covers.Select(cover => cover.Entry));
        }

        private int Number(int field)
        {
            return fields[field].Length == 0 ? 0 : int.Parse(fields[field]);
        }

        private void Set(int field, string value)
        {
            fields[field] = value ?? "";
            selection.Save();
        }
    }

    public class IITArtworkCollection
    {
        private readonly List<IITArtwork> covers;

        internal IITArtworkCollection(List<IITArtwork> covers)
        {
            this.covers = covers;
        }

        public int Count
        {
            get { return covers.Count; }
        }

        /// <summary>
        /// 1-based, as iTunes collections are.
        /// </summary>
        public IITArtwork this[int index]
        {
            get { return covers[index - 1]; }
        }
    }

    public class IITArtwork
    {
        private readonly IITFileOrCDTrack track;
        private readonly int position;

        internal IITArtwork(IITFileOrCDTrack track, int position, string entry)
        {
            this.track = track;
            this.position = position;
            Entry = entry;
        }

        internal string Entry { get; private set; }

        public bool IsDownloadedArtwork
        {
            get { return Entry.StartsWith("*"); }
        }

        public void SaveArtworkToFile(string filePath)
        {
            File.Copy(Path.Combine(track.selection.folder, Entry.TrimStart('*')), filePath, true);
        }

        /// <summary>
        /// Replaces this cover in its track; the new one is no longer marked as downloaded.
        /// </summary>
        public void SetArtworkFromFile(string filePath)
        {
            track.SetArtwork(position, filePath);
        }
    }
}
