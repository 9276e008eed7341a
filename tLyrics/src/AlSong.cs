/*
 * Looks up lyrics from a SOAP web service. execute first asks by an MD5 of the audio data when a
 * file path is set. If that gives null, it asks again by title and artist. getLyrics keeps the
 * result in _Lyrics and calls execute only on its first call or when reSync is true. Both request
 * builders return a whole SOAP 1.2 envelope as a string, and Http.POST sends that string as UTF-8.
 */
using System;
using System.Security;

namespace tLyrics
{
	partial class AlSong
	{
		readonly string _Server_Url = "http://lyrics.alsong.co.kr/alsongwebservice/service1.asmx";
		readonly string _UserAgent = "gSOAP/2.7";
		readonly string _Version = "2.0 beta2";
		readonly string _ContentType = "application/soap+xml; charset=utf-8";
		readonly string _CodePage = "";
		/// <summary>
		/// Number of bytes hashed after the ID3v2 tag to form the checksum sent as strChecksum.
		/// </summary>
		readonly int _ReadSize = 163840;
		
		string _Title;
		string _Artist;
		string _Album;
		string _FilePath;
		string[] _Lyrics;
		bool _isSync = false;
		
		Utils utils = new Utils();
		
		void Initialize_Components()
		{
			this._Title = "";
			this._Artist = "";
			this._Album = "";
			this._FilePath = "";
			this._isSync = false;
			this._Lyrics = null;
		}
		
		public AlSong(string filepath)
		{
			Initialize_Components();
			this._FilePath = filepath;
		}
		public AlSong(string title, string artist, string album)
		{
			Initialize_Components();
			this._Title = title;
			this._Artist = artist;
			this._Album = album;
		}
		public AlSong(string filepath, string title, string artist, string album)
		{
			Initialize_Components();
			this._FilePath = filepath;
			this._Title = title;
			this._Artist = artist;
			this._Album = album;
		}
		void execute()
		{
		    Http http = new Http(this._Server_Url, this._ContentType, this._UserAgent, this._CodePage);
			string xmlData = null;
			// Reset so that the null test below looks only at this run's result; when no path is
			// set, the name query always runs.
			this._Lyrics = null;
			if(!utils.isEmpty(this._FilePath))
			{
			    xmlData = http.POST(makeSearchFileTag(this._FilePath));
			    this._Lyrics = readLyricsData(xmlData);
			}
			if(this._Lyrics == null)
			{
			    xmlData = http.POST(makeSearchNameTag(this._Title, this._Artist, this._Album));
			    this._Lyrics = readLyricsData(xmlData);
			}
			// Set even when both queries gave null, so later getLyrics(false) calls return the
			// cached null without asking the service again.
			this._isSync = true;
		}
		public string[] getLyrics(bool reSync)
		{
		    if(reSync || !this._isSync){
		        this.execute();
		    }
			return this._Lyrics;
		}
	    string makeSearchNameTag(string title, string artist, string album)
	    {
	    	//replace &
	    	title = title.Replace("&","");
			// The title has already lost every '&', so "Rock & Roll" is sent as "Rock  Roll";
			// other markup characters in title and artist are escaped. The album argument is not
			// sent.
			string SoapMsg = "";
			SoapMsg += "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" ;
			SoapMsg += "<SOAP-ENV:Envelope xmlns:SOAP-ENV=\"http://www.w3.org/2003/05/soap-envelope\" xmlns:SOAP-ENC=\"http://www.w3.org/2003/05/soap-encoding\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:ns2=\"ALSongWebServer/Service1Soap\" xmlns:ns1=\"ALSongWebServer\" xmlns:ns3=\"ALSongWebServer/Service1Soap12\">";
			SoapMsg += "<SOAP-ENV:Body>";
			SoapMsg += "<ns1:GetResembleLyric2>";
			SoapMsg += "<ns1:stQuery>";
			SoapMsg += "<ns1:strTitle>" + SecurityElement.Escape(title) + "</ns1:strTitle>";
			SoapMsg += "<ns1:strArtistName>" + SecurityElement.Escape(artist) + "</ns1:strArtistName>";
			SoapMsg += "<ns1:nCurPage>0</ns1:nCurPage>";
			SoapMsg += "</ns1:stQuery>";
			SoapMsg += "</ns1:GetResembleLyric2>";
			SoapMsg += "</SOAP-ENV:Body>";
			SoapMsg += "</SOAP-ENV:Envelope>";
			return SoapMsg;
	    }
	    string makeSearchFileTag(string filepath)
	    {
	    	string ipaddr  = utils.getIpAddress(null);
	    	string macaddr = utils.getMacAddress(null);
	    	mp3info mp3  = new mp3info(filepath);
	    	mp3.execute();
	    	string filename = filepath.Substring(filepath.LastIndexOf("\\") + 1);
	    	
	    	// headerSize + 1 is a 1-based start, so the ID3v2 tag bytes are skipped. A file
	    	// without the tag has headerSize 0 and is hashed from its first byte. This service
	    	// gets the hex digest in upper case.
	    	string md5 = utils.MD5Checksum(filepath, (int)mp3.headerSize + 1, _ReadSize);
	    	md5 = md5.ToUpper();
	    	
			string SoapMsg = "";
			SoapMsg += "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" ;
			SoapMsg += "<SOAP-ENV:Envelope xmlns:SOAP-ENV=\"http://www.w3.org/2003/05/soap-envelope\" xmlns:SOAP-ENC=\"http://www.w3.org/2003/05/soap-encoding\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\" xmlns:ns2=\"ALSongWebServer/Service1Soap\" xmlns:ns1=\"ALSongWebServer\" xmlns:ns3=\"ALSongWebServer/Service1Soap12\">";
			SoapMsg += "<SOAP-ENV:Body>";
			SoapMsg += "<ns1:GetLyric5>";
			SoapMsg += "<ns1:stQuery>";
			// The request carries only the checksum, the version and the MAC and IP of the first
			// IP-enabled adapter; the file name and tags are not sent.
			SoapMsg += "<ns1:strChecksum>" + md5 + "</ns1:strChecksum>";
			SoapMsg += "<ns1:strVersion>" + this._Version + "</ns1:strVersion>";
			SoapMsg += "<ns1:strMACAddress>" + macaddr + "</ns1:strMACAddress>";
			SoapMsg += "<ns1:strIPAddress>" + ipaddr + "</ns1:strIPAddress>";
			SoapMsg += "</ns1:stQuery>";
			SoapMsg += "</ns1:GetLyric5>";
			SoapMsg += "</SOAP-ENV:Body>";
			SoapMsg += "</SOAP-ENV:Envelope>";
			return SoapMsg;
	    }
	}
}
