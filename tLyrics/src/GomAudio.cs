/*
 * Queries a lyrics service over HTTP GET and reads lyrics and cover images from its XML replies.
 * The query string is built from the file name, the tags and an MD5 of the audio data. execute
 * sends the tag search first and fills both _CoverArt and _Lyrics from that one reply. Only if no
 * lyrics came back and a path is set does it send a second, file-key request, read by
 * readOnlyLyricsData. getLyrics and getCoverArt share the _isSync flag, so once either has run
 * execute, the other returns the cached result.
 */
using System;
using System.IO;
using System.Xml;
using System.Drawing;

namespace tLyrics
{
	class GomAudio
	{
		readonly string _Server_Url = "http://newlyrics.gomtv.com";
		readonly string _UserAgent = "";
		readonly string _ContentType = "";
		/// <summary>
		/// Replies are decoded with this code page instead of the StreamReader default.
		/// </summary>
		readonly string _CodePage = "EUC-KR";
		readonly int _ReadSize = 102400;
		
		string _Artist;
		string _Title;
		string _Album;
		string _FilePath;
		string[] _Lyrics;
		Image[] _CoverArt;
		bool _isSync = false;
		
		Utils utils = new Utils();
		
		void Initialize_Components()
		{
			this._Artist = "";
			this._Title = "";
			this._Album = "";
			this._FilePath = "";
			this._isSync = false;
			this._Lyrics = null;
			this._CoverArt = null;
		}
		
		public GomAudio(string filepath)
		{
			Initialize_Components();
			this._FilePath = filepath;
		}
		public GomAudio(string title, string artist, string album)
		{
			Initialize_Components();
			this._Title = title;
			this._Artist = artist;
			this._Album = album;
		}
		public GomAudio(string filepath, string title, string artist, string album)
		{
			Initialize_Components();
			this._FilePath = filepath;
			this._Title = title;
			this._Artist = artist;
			this._Album = album;
		}
		public void execute(bool reSync)
		{
			// Cleared first, so an exception part way through leaves the object unsynced and the
			// next getter call retries.
			this._isSync = false;
		    Http http = new Http(this._Server_Url, this._ContentType, this._UserAgent, this._CodePage);
	   	    // With an empty path, file_name and file_key are sent empty and the search rests on
	   	    // the tags alone.
	   	    string xmlData = http.GET(makeSearchFileTag(this._FilePath));
	   	    
		    this._CoverArt = readCoverData(xmlData);
	   	    this._Lyrics = readLyricsData(xmlData);
	   	    
	   	    //no lyrics info, only read onlylyrics (by file, so only with a path).
		    if(utils.isEmpty(this._Lyrics) && !utils.isEmpty(this._FilePath)){
		   	    // The same Http object is reused, so cookies set by the first reply are sent back
		   	    // with this request.
		   	    xmlData = http.GET(makeSearchFileOnlyLyricsTag(this._FilePath));
		        this._Lyrics = readOnlyLyricsData(xmlData);
		    }
			// Set even when nothing was found, so empty results stay cached until a getter is
			// called with reSync.
			this._isSync = true;
		}
		public string[] getLyrics(bool reSync)
		{
		    if(reSync || !this._isSync){
		        this.execute(reSync);
		    }
			return this._Lyrics;
		}
		public Image[] getCoverArt(bool reSync)
		{
		    if(reSync || !this._isSync){
		        this.execute(reSync);
		    }
			return this._CoverArt;
		}
		string makeSearchFileTag(string filepath)
		{
			string ipaddr  = utils.getIpAddress(null);
	    	string macaddr = utils.getMacAddress(null);
	    	mp3info mp3  = new mp3info(filepath);
	    	
	    	string filename = filepath.Substring(filepath.LastIndexOf("\\") + 1);
	    	
	    	mp3.execute();
	    	// This service is sent the lowercase hex digest of up to 102400 bytes after the ID3v2
	    	// tag, and no file key without a path.
	    	string md5 = utils.isEmpty(filepath) ? "" : utils.MD5Checksum(filepath, (int)mp3.headerSize + 1, _ReadSize);
	    	md5 = md5.ToLower();
	    	
			string searchStr = "";
			// Values come from the instance fields, not from the arguments, and each is
			// percent-encoded; an object built from a path alone sends empty title, album and
			// artist.
			searchStr = "/xml/xml_searchtag.php";
			searchStr += "?title=" + Uri.EscapeDataString(this._Title);
			searchStr += "&album=" + Uri.EscapeDataString(this._Album);
			searchStr += "&artist=" + Uri.EscapeDataString(this._Artist);
			searchStr += "&file_name=" + Uri.EscapeDataString(filename);
			//lyric sync info : not use
			searchStr += "&searchkey=";
			searchStr += "&file_key=" + md5;
			return searchStr;
		}
		string makeSearchFileOnlyLyricsTag(string filepath)
		{
			string ipaddr  = utils.getIpAddress(null);
	    	string macaddr = utils.getMacAddress(null);
	    	mp3info mp3  = new mp3info(filepath);
	    	
	    	string filename = filepath.Substring(filepath.LastIndexOf("\\") + 1);
	    	mp3.execute();
	    	// Unlike makeSearchFileTag, this always hashes the file, so it is only called when the
	    	// path is non-empty.
	    	string md5 = utils.MD5Checksum(filepath, (int)mp3.headerSize + 1, _ReadSize);
	    	md5 = md5.ToLower();
	    	
			string searchStr = "";
			searchStr += "/cgi-bin/lyrics.cgi";
			searchStr += "?cmd=find_get_lyrics";
			searchStr += "&file_key=" + md5;
			searchStr += "&file_name=" + Uri.EscapeDataString(filename);
			searchStr += "&title=" + Uri.EscapeDataString(this._Title);
			searchStr += "&artist=" + Uri.EscapeDataString(this._Artist);
			searchStr += "&album=" + Uri.EscapeDataString(this._Album);
			searchStr += "&from=gomaudio_local";
			return searchStr;
		}
		/// <summary>
		/// Returns one string per lyrics element, in document order, holding the element's text
		/// without markup. It returns null for a null reply, a reply that is not XML, or a reply
		/// with no lyrics element.
		/// </summary>
		string[] readLyricsData(string xmlData)
		{
			if(xmlData == null){
				return null;
			}
			string[] Lyrics = null;
			xmlData = xmlData.Trim();
			try{
				XmlDocument xmlDoc = new XmlDocument();
				// With no resolver, no external DTDs or entities are fetched while the reply is
				// parsed.
				xmlDoc.XmlResolver = null;
				xmlDoc.LoadXml(xmlData);
				XmlNodeList nodeList = xmlDoc.GetElementsByTagName("lyrics");
				if(nodeList.Count > 0){
					Lyrics = new string[nodeList.Count];
					for(int i=0, j=nodeList.Count;i<j;i++){
						XmlNode node = nodeList.Item(i);
						Lyrics[i] = node.InnerText;
					}
				}
			}
			catch(XmlException xe){
		        Console.WriteLine( xe.Message );
		        Lyrics = null;
			}
			finally{
				
			}
			return Lyrics;
		}
		string[] readOnlyLyricsData(string xmlData)
		{

			if(xmlData == null){
				return null;
			}
			string[] Lyrics = null;
	
			string xmlStr = xmlData.Trim();
			// The reply's own XML declaration is cut out and replaced by one naming EUC-KR. For
			// "<?xml version="1.0"?><lyrics>…", the text before "<?" is empty and everything after
			// the first "?>" is kept.
			xmlData = "<?xml version=\"1.0\" encoding=\"EUC-KR\"?>";
			// Returns null when the reply has no "<?".
			if(xmlStr.IndexOf("<?") >= 0){
				xmlData += xmlStr.Substring(0,xmlStr.IndexOf("<?"));
				xmlData += xmlStr.Substring(xmlStr.IndexOf("?>")+2);
			}
			else {
				return null;
			}
			try{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.XmlResolver = null;
				xmlDoc.LoadXml(xmlData);
				XmlNodeList nodeList = xmlDoc.GetElementsByTagName("sync");
				if(nodeList.Count > 0){
					// All sync elements are joined into one string, each followed by a newline:
					// texts "a" and "b" give "a\nb\n". The first += starts from null, which C#
					// concatenates as an empty string.
					Lyrics = new string[1];
				
					for(int i=0, j=nodeList.Count;i<j;i++){
						XmlNode node = nodeList.Item(i);
						Lyrics[0] += node.InnerText + "\n";
					}
				}
			}
			catch(XmlException xe){
		        Console.WriteLine( xe.Message );
		        Lyrics = null;
			}
			finally{
				
			}
			return Lyrics;
		}
		/// <summary>
		/// Each item's image attribute is taken as a path on the image host, and each item causes
		/// one download; an image that cannot be downloaded is left out. A reply that is no XML gives
		/// null, as in the lyrics readers.
		/// </summary>
		Image[] readCoverData(string xmlData)
		{
			if(xmlData == null){
				return null;
			}
			XmlDocument xmlDoc = new XmlDocument();
			xmlDoc.XmlResolver = null;
			try{
				xmlDoc.LoadXml(xmlData.Trim());
			}
			catch(XmlException xe){
		        Console.WriteLine( xe.Message );
				return null;
			}
			XmlNodeList nodeList = xmlDoc.GetElementsByTagName("item");
			if(nodeList.Count > 0){
				Image[] Cover = new Image[nodeList.Count];
				Http http = new Http("http://img.gomtv.com", _ContentType, _UserAgent, _CodePage);
				for(int i=0, j=nodeList.Count;i<j;i++){
					XmlNode node = nodeList.Item(i);
					// Every item must carry an image attribute; without one, a
					// NullReferenceException is thrown and not caught here.
					string imgUrl = node.Attributes["image"].Value;
					byte[] imgByte = http.GETBinary(imgUrl, _ContentType, _UserAgent, _CodePage);
					if(imgByte == null){
						continue;
					}
					// The stream is left open because Image.FromStream needs it for as long as the
					// image is used.
					System.IO.Stream stream = new MemoryStream(imgByte);
					Cover[i] = Image.FromStream(stream);
				}
				// Failed downloads leave null slots, which are filtered out here; if every
				// download failed, the result is an empty array, not null.
				return Array.FindAll(Cover, image => image != null);
			}
			return null;
		}
	}
}
