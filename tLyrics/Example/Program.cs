using System;
using System.Collections.Generic;

namespace tLyrics.Example
{
	/// <summary>
	/// Finds the lyrics and covers of one song, by its audio file, by title, artist and album, or by all four.
	/// </summary>
	class Program
	{
		static int Main(string[] args)
		{
			Lyrics lyrics;
			if(args.Length == 1){
				lyrics = new Lyrics(args[0]);
			}
			else if(args.Length == 3){
				lyrics = new Lyrics(args[0], args[1], args[2]);
			}
			else if(args.Length == 4){
				lyrics = new Lyrics(args[0], args[1], args[2], args[3]);
			}
			else{
				Console.WriteLine("usage: tLyrics.Example.exe FILE | TITLE ARTIST ALBUM | FILE TITLE ARTIST ALBUM");
				return 1;
			}
			List<string> found = lyrics.getLyrics(false);
			for(int i=0;i<found.Count;i++){
				Console.WriteLine("[" + (i + 1) + "]");
				Console.WriteLine(found[i]);
			}
			Console.WriteLine(found.Count + " lyrics, " + lyrics.getCoverArt(false).Count + " covers");
			return 0;
		}
	}
}
