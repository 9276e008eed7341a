/*
 * Reads the start of a file to learn whether it begins with an ID3v2 tag and, if so, how many
 * bytes the tag spans. headerSize stays 0 when there is no tag or no path is set.
 */
using System;
using System.IO;

namespace tLyrics
{
	public class mp3info
	{
		public string _FilePath;
		public bool hasID3v1;
		public bool hasID3v2;
		public ulong headerSize;
		
		void Initialize_Components()
		{
			this._FilePath = "";
			this.hasID3v1 = false;
			this.hasID3v2 = false;
			this.headerSize = 0;
		}
		
		public mp3info()
		{
			Initialize_Components();
		}
		public mp3info(string fileName)
		{
			Initialize_Components();
			this._FilePath = fileName;
		}
		public void execute()
		{
			if(this._FilePath.Equals("")){
				return;
			}
			FileStream fs = new FileStream(this._FilePath, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(fs);
            string tag = new string(br.ReadChars(3));
            if(!tag.Equals("ID3")){
				this.hasID3v1 = false;
				br.Close();
				return;
            }
			this.hasID3v2 = true;
			// Skips the two version bytes and the flags byte that follow "ID3".
			br.ReadBytes(3);
		    char[] size = br.ReadChars(4);
		    int[] size2 = new int[4];
		    // The four size bytes carry 7 bits each, and these lines pack them into 28 bits. For
		    // bytes 00 00 02 01 the size is 2*128+1 = 257, and adding the 10-byte header gives
		    // 267.
		    size2[3] = size[3] | ((size[2] & 0x01) << 7);
		    size2[2] = (size[2] >> 1) & 0x3F | ((size[1] & 0x03) << 6);
		    size2[1] = (size[1] >> 2) & 0x1F | ((size[0] & 0x07) << 5);
		    size2[0] = (size[0] >> 3) & 0x0F;
		    this.headerSize =  (ulong)(10 +(size2[3]<<0) + (size2[2]<<8) + (size2[1]<<16) + (size2[0]<<24));
		    fs.Close();
		    br.Close();
		}
	}
}
