/*
 * Gathers lyrics and cover art for one song from two services and caches them in lists. execute
 * queries the query-string service, then the SOAP service. It adds the first service's lyrics
 * before the second's, and takes cover art only from the first.
 */
using System.Collections.Generic;
using System.Drawing;

namespace tLyrics
{
	public class Lyrics
	{
		private string _FilePath;
		private string title;
		private string artist;
		private string album;
		private List<string> _Lyrics;
		private List<Image> _CoverArt;
		
		Utils utils = new Utils();
		
		void Initialize_Components() {
			this._FilePath = "";
			this.title = "";
			this.artist = "";
			this.album = "";
			this._Lyrics = new List<string>();
			this._CoverArt = new List<Image>();
		}
		
		public Lyrics(string filepath, string title, string artist, string album)
		{
			Initialize_Components();
			_FilePath = filepath;
			this.title = title;
			this.artist = artist;
			this.album = album;
		}
		public Lyrics(string filepath)
		{
			Initialize_Components();
			_FilePath = filepath;
		}
		public Lyrics(string title, string artist, string album)
		{
			Initialize_Components();
			this.title = title;
			this.artist = artist;
			this.album = album;
		}
		private void execute(){
			this._Lyrics.Clear();
			this._CoverArt.Clear();
			GomAudio gomAudio = new GomAudio(_FilePath, title, artist, album);
			string[] gomLyrics = gomAudio.getLyrics(false);
			Image[] gomCoverArt = gomAudio.getCoverArt(false);
			AlSong alSong = new AlSong(_FilePath, title, artist, album);
			string[] alLyrics = alSong.getLyrics(false);
			
			if(!utils.isEmpty(gomLyrics)){
				foreach(string lyrics in gomLyrics){
					_Lyrics.Add(lyrics);
				}
			}
			if(!utils.isEmpty(alLyrics)){
				foreach(string lyrics in alLyrics){
					_Lyrics.Add(lyrics);
				}
			}
			if(!utils.isEmpty(gomCoverArt)){
				foreach(Image coverart in gomCoverArt){
					_CoverArt.Add(coverart);
				}
			}
		}
		public List<string> getLyrics(bool reSync)
		{
		    // An empty list counts as not fetched, so a song with no lyrics is queried again on
		    // every call. execute also clears and refills the cover art list.
		    if(reSync || this._Lyrics.Count == 0){
		        this.execute();
		    }
			return _Lyrics;
		}
		public List<Image> getCoverArt(bool reSync)
		{
		    if(reSync || this._CoverArt.Count == 0){
		        this.execute();
		    }
			// The cached list itself is returned, so changes the caller makes also change the
			// cache.
			return _CoverArt;
		}
	}
}
