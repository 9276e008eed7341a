using System;
using System.Collections.Generic;
using System.Xml;

namespace tLyrics
{
	partial class AlSong
	{
		/// <summary>
		/// Reads a SOAP reply of the service (GetLyric5 answers one result, GetResembleLyric2 a list of
		/// them) and returns the text of every non-empty strLyric element, in order. Null when the reply
		/// is null, holds none, or cannot be read.
		/// </summary>
		string[] readLyricsData(string xmlData)
		{
			if(xmlData == null){
				return null;
			}
			List<string> Lyrics = new List<string>();
			try{
				XmlDocument xmlDoc = new XmlDocument();
				xmlDoc.XmlResolver = null;
				xmlDoc.LoadXml(xmlData.Trim());
				foreach(XmlNode node in xmlDoc.GetElementsByTagName("strLyric", "*")){
					if(!utils.isEmpty(node.InnerText)){
						Lyrics.Add(node.InnerText);
					}
				}
			}
			catch(XmlException xe){
				Console.WriteLine( xe.Message );
				return null;
			}
			if(Lyrics.Count == 0){
				return null;
			}
			return Lyrics.ToArray();
		}
	}
}
