/*
 * Wraps HttpWebRequest for text and binary requests against a base URI set in the constructor.
 * Each overload family forwards to its five-argument form, taking any URI, content type, user
 * agent or code page left out from the constructor's values. GET and GETBinary append the
 * parameter string to the URI and share one cookie container per instance, so cookies from one
 * reply go out with the next request. POST sends the parameters as a UTF-8 body and uses no
 * cookies. Network errors are written to the console and turn into a null result.
 */
using System;
using System.Net;
using System.IO;
using System.Text;

namespace tLyrics
{
	class Http
	{
	    string _baseUri;
	    string _contentType;
	    string _UserAgent;
	    string _CodePage;
	    
		/// <summary>
		/// Owned by this instance for its whole lifetime; a new Http starts with no cookies.
		/// </summary>
		CookieContainer _cookieContainer = new CookieContainer();
	    Utils utils = new Utils();
	    
		void Initialize_Components(){
	    	this._baseUri     = "";
	    	this._contentType = "";
	    	this._UserAgent   = "";
	    	this._CodePage    = "";
		}
		
		public Http(string uri)
		{
			Initialize_Components();
			this._baseUri = uri;
		}
		public Http(string uri, string contentType)
		{
			Initialize_Components();
			this._baseUri = uri;
			this._contentType = contentType;
		}
		public Http(string uri, string contentType, string userAgent)
		{
			Initialize_Components();
			this._baseUri = uri;
			this._contentType = contentType;
			this._UserAgent = userAgent;
		}
		public Http(string uri, string contentType, string userAgent, string codepage)
		{
			Initialize_Components();
			this._baseUri = uri;
			this._contentType = contentType;
			this._UserAgent = userAgent;
			this._CodePage = codepage;
		}
		public string POST(string parameters)
		{
			return POST(this._baseUri, parameters,this._contentType,this._UserAgent, this._CodePage);
		}
		public string POST(string uri, string parameters)
		{
			return POST(uri, parameters,this._contentType,this._UserAgent, this._CodePage);
		}
		public string POST(string parameters, string contentType, string userAgent, string codepage)
		{
			return POST(this._baseUri, parameters, contentType, userAgent, codepage);
		}
		public string POST(string uri, string parameters, string contentType, string userAgent, string codepage)
		{
			// Empty or whitespace-only parameters return null without any request being made.
			if(utils.isEmpty(parameters)){
				return null;
			}
		    // WebRequest.Create is outside the try, so a malformed URI throws to the caller
		    // instead of returning null.
		    HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(uri);
		    webRequest.Method = "POST";
		    
	        // An empty content type or user agent leaves that header unset instead of sending it
	        // blank.
	        if (!utils.isEmpty(contentType)){
		    	webRequest.ContentType = contentType;
	        }
	        if (!utils.isEmpty(userAgent)){
		    	webRequest.UserAgent = userAgent;
	        }

		    byte[] bytes = Encoding.UTF8.GetBytes(parameters);
		    Stream os = null;
	        WebResponse webResponse = null;
	        Stream webStream = null;
	        StreamReader stIn = null;
	        string responseData = null;
		    try { // send the Post
		        // ContentLength must be set before the request stream is opened, and it counts
		        // UTF-8 bytes, not characters.
		        webRequest.ContentLength = bytes.Length;   //Count bytes to send
		        os = webRequest.GetRequestStream();
		        os.Write(bytes, 0, bytes.Length);         //Send it
			    webResponse = webRequest.GetResponse();
		        webStream = webResponse.GetResponseStream();
		        // Without a code page, the StreamReader uses its default UTF-8 decoding with byte
		        // order mark detection. An unknown code page name makes Encoding.GetEncoding
		        // throw, and that exception is not caught.
		        if(utils.isEmpty(codepage)){
		        	stIn = new StreamReader(webStream);
		        }
		        else{
		        	stIn = new StreamReader(webStream,Encoding.GetEncoding(codepage));
		        }
		        responseData = stIn.ReadToEnd().Trim();
		    }
		    catch(WebException eh){
		        // Error statuses such as 404 also arrive here as WebException, so the caller gets
		        // null and cannot tell them from a network failure.
		        Console.WriteLine( eh.Message );
		        responseData = null;
		        // An error status carries a response that holds its connection until closed.
		        if(eh.Response != null)
		        	eh.Response.Close();
		    }
		    catch(ObjectDisposedException eo){
		        Console.WriteLine( eo.Message );
		        responseData = null;
		    }
		    finally{
		    	// Each object is null-checked because the exception may come before it was
		    	// assigned.
		    	if(os != null)
		    		os.Close();
		    	if(webStream != null)
		    		webStream.Close();
		    	if(stIn != null)
		    		stIn.Close();
		    	if(webResponse != null)
		    		webResponse.Close();
		    }
			return responseData;
		}
		
		public string GET(string parameters)
		{
			return GET(this._baseUri, parameters,this._contentType,this._UserAgent, this._CodePage);
		}
		public string GET(string uri, string parameters)
		{
			return GET(uri, parameters,this._contentType,this._UserAgent, this._CodePage);
		}
		public string GET(string parameters, string contentType, string userAgent, string codepage)
		{
			return GET(this._baseUri, parameters, contentType, userAgent, codepage);
		}
		public string GET(string uri, string parameters, string contentType, string userAgent, string codepage)
		{
			// Plain concatenation, so parameters must already be escaped and must begin with the
			// "/" or "?" that joins them to the base URI.
			String request = uri + parameters;
		    HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(request);
		    
	        if (!utils.isEmpty(contentType)){
		    	webRequest.ContentType = contentType;
	        }
	        if (!utils.isEmpty(userAgent)){
		    	webRequest.UserAgent = userAgent;
	        }
	        webRequest.CookieContainer = _cookieContainer;
	        
		    WebResponse webResponse = null;
	        Stream webStream = null;
	        StreamReader stIn = null;
	        string responseData = null;
	        
		    try {
		        webResponse = webRequest.GetResponse();
		        webStream = webResponse.GetResponseStream();
		        if(utils.isEmpty(codepage)){
		        	stIn = new StreamReader(webStream);
		        }
		        else{
		        	stIn = new StreamReader(webStream,Encoding.GetEncoding(codepage));
		        }
		        responseData = stIn.ReadToEnd().Trim();
		    }
		    catch(WebException eh){
		        Console.WriteLine( eh.Message );
		        responseData = null;
		        if(eh.Response != null)
		        	eh.Response.Close();
		    }
		    catch(ObjectDisposedException eo){
		        Console.WriteLine( eo.Message );
		        responseData = null;
		    }
		    finally{
		    	if(stIn != null)
		    		stIn.Close();
		    	if(webStream != null)
		    		webStream.Close();
		    	if(webResponse != null)
		    		webResponse.Close();
		    }
		    return responseData;
		}
		
		public byte[] GETBinary()
		{
			return GETBinary(this._baseUri,"", this._contentType, this._UserAgent, this._CodePage);
		}
		public byte[] GETBinary(string parameters)
		{
			return GETBinary(this._baseUri,parameters, this._contentType, this._UserAgent, this._CodePage);
		}
		public byte[] GETBinary(string uri, string parameters)
		{
			return GETBinary(uri, parameters, this._contentType, this._UserAgent, this._CodePage);
		}
		public byte[] GETBinary(string parameters, string contentType, string userAgent, string codepage)
		{
			return GETBinary(this._baseUri, parameters, contentType, userAgent, codepage);
		}
		public byte[] GETBinary(string uri, string parameters, string contentType, string userAgent, string codepage)
		{
			String request = uri + parameters;
		    HttpWebRequest webRequest = (HttpWebRequest)WebRequest.Create(request);
		    
	        if (!utils.isEmpty(contentType)){
		    	webRequest.ContentType = contentType;
	        }
	        if (!utils.isEmpty(userAgent)){
		    	webRequest.UserAgent = userAgent;
	        }
	        webRequest.CookieContainer = _cookieContainer;
	        
	        byte[] result = null;
	        // The body is copied in 4096-byte reads until Read returns 0, which marks the end of
	        // the stream; a zero-length body gives an empty array, not null.
	        byte[] buffer = new byte[4096];
			WebResponse webResponse = null;
	        Stream webStream = null;
	        MemoryStream memoryStream = null;

		    try {
		        webResponse = webRequest.GetResponse();
		        webStream = webResponse.GetResponseStream();
		        memoryStream = new MemoryStream();
		        int count = 0;
		        do{
					count = webStream.Read(buffer, 0, buffer.Length);
		            memoryStream.Write(buffer, 0, count);
		        }
		        while(count != 0);
		        result = memoryStream.ToArray();
		    }
		    catch(WebException eh){
		        Console.WriteLine( eh.Message );
		        result = null;
		        if(eh.Response != null)
		        	eh.Response.Close();
		    }
		    catch(ObjectDisposedException eo){
		        Console.WriteLine( eo.Message );
		        result = null;
		    }
		    finally{
		    	if(memoryStream != null)
		    		memoryStream.Close();
		    	if(webStream != null)
		    		webStream.Close();
		    	if(webResponse != null)
		    		webResponse.Close();
		    }
		    return result;
		}

		/// <summary>
		/// Disposes the response and returns its body as trimmed text, decoded with the
		/// StreamReader default.
		/// </summary>
		string ReadResponse(WebResponse response)
		{
		  using (response)
		    using (StreamReader sr = new StreamReader(response.GetResponseStream()))
		      return sr.ReadToEnd().Trim();
		}
	}
}
