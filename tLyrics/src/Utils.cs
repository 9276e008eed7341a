/*
 * Small helpers: emptiness tests, a digit check, MD5 hex digests of text, bytes or a slice of a
 * file, and WMI lookups that pair a network adapter's MAC and IP addresses.
 */
using System;
using System.IO;
using System.Text;
using System.Management;


namespace tLyrics
{
	public class Utils
	{
		public Utils()
		{
		}
		/// <summary>
		/// The value is trimmed first, so whitespace-only text counts as empty.
		/// </summary>
		public bool isEmpty(string value)
		{
			if(value == null){
				return true;
			}
			value = value.Trim();
			if(value.Length == 0){
				return true;
			}
			return false;
		}

		public bool isEmpty(object value)
		{
			if(value == null){
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// String and Image arrays bind to this overload through array covariance, so both null and
		/// zero length count as empty.
		/// </summary>
		public bool isEmpty(object[] value)
		{
			if(value == null){
				return true;
			}
			if(value.Length == 0){
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Char.IsDigit accepts any Unicode decimal digit, not only 0 to 9; a sign, space or
		/// decimal point makes the result false.
		/// </summary>
		public bool IsNumber(string num)
		{
			if(this.isEmpty(num)){
				return false;
			}
			for(int i=0;i<num.Length;i++){
				if(!Char.IsDigit(num[i])){
					return false;
				}
			}
			return true;
		}
		//MD5 Encoding
		public string MD5(string password)
		{
			return MD5(Encoding.Default.GetBytes(password));
		}
		public string MD5(byte[] password)
		{
			try{
	            System.Security.Cryptography.MD5CryptoServiceProvider x= new System.Security.Cryptography.MD5CryptoServiceProvider();
	            byte[] bs = x.ComputeHash(password);
	            string s="";
	            foreach(byte b in bs)
	            {
	                // Each byte becomes two lowercase hex digits, with a leading zero below 16:
	                // 0x0A gives "0a". So a digest is always 32 characters.
	                if(b < 16)
	                    s+="0"+b.ToString("x");
	                else
	                    s+=b.ToString("x");
	            }
	            return s;
			}
			catch{
				throw;
			}
		}
	    #region File Method
	    /// <summary>
	    /// startPosition is 1-based. If the file ends before length bytes, ReadBytes returns fewer
	    /// bytes and only those are hashed.
	    /// </summary>
	    public string MD5Checksum(string filename, int startPosition, int length)
		{
	        FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
            BinaryReader br = new BinaryReader(fs);
			// Skips startPosition - 1 bytes; a start of 0 passes -1, and ReadBytes then throws.
			br.ReadBytes(startPosition - 1);
			byte[] retBytes = br.ReadBytes(length);
			br.Close();
	        fs.Close();
			return MD5(retBytes);
	    }
	    #endregion
	    #region Network
	    public string getMacAddress(string ipaddress)
	    {
		    string queryStr = "select * FROM Win32_NetworkAdapterConfiguration WHERE IPEnabled='TRUE'";
		    ObjectQuery objectQuery  = new ObjectQuery(queryStr);
		    ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher(objectQuery);
		    ManagementObjectCollection collection  = objectSearcher.Get();
		    string macAddress = null;
		    foreach(ManagementObject mo in collection){
		    	// With no address given, the first adapter's MAC is returned. Otherwise only each
		    	// adapter's first IP address is compared, and null comes back when none match.
		    	if(isEmpty(ipaddress)){
			        macAddress = mo["MACAddress"].ToString();
		    		break;
		    	}
		    	string [] arrIpaddress = (string [])mo["IPAddress"];
		    	if(ipaddress.Equals(arrIpaddress[0])){
			        macAddress = mo["MACAddress"].ToString();
		    		break;
		    	}
		    }
		    return macAddress;
	    }
	    public string getIpAddress(string macaddress)
	    {
		    string queryStr = "select * FROM Win32_NetworkAdapterConfiguration WHERE IPEnabled='TRUE'";
		    ObjectQuery objectQuery  = new ObjectQuery(queryStr);
		    ManagementObjectSearcher objectSearcher = new ManagementObjectSearcher(objectQuery);
		    ManagementObjectCollection collection  = objectSearcher.Get();
		    string ipAddress = null;
		    foreach(ManagementObject mo in collection){
		    	// With no MAC given, the first adapter's first IP address is returned. A given MAC
		    	// must match WMI's text exactly, including case and separators.
		    	if(isEmpty(macaddress)){
			        string [] arrIpaddress = (string [])mo["IPAddress"];
			        ipAddress = arrIpaddress[0];
		    		break;
		    	}
		    	string objMac = mo["MACAddress"].ToString();
		    	if(macaddress.Equals(objMac)){
			        string [] arrIpaddress = (string [])mo["IPAddress"];
			        ipAddress = arrIpaddress[0];
		    		break;
		    	}
		    }
		    return ipAddress;
	    }
	    #endregion
	}
}
