/*
 * Builds a machine-bound host key from WMI hardware serials and turns a Base64 DES-encrypted app
 * key back into plain text. GetHostKey joins the baseboard serial and the drive serial and splits
 * the uppercased result into its digits and its letters. It shifts each letter by eight code
 * points and wraps everything in two random four-digit numbers around a fixed infix;
 * GetRealHostKey strips those ends again. The hostKey field runs GetHostKey once per instance, at
 * construction. checkAppKey decrypts a key with Decrypt and returns it reversed, or null if any
 * step throws.
 */
using System;
using System.Management;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;

namespace DragRace
{
    class AppKey
    {
        #region Generate AppKeys



        #region functions for getting HostKey
        /// <summary>
        /// get hostkey
        /// </summary>
        /// <returns></returns>
        private static string GetHostKey()
        {
            // Uppercasing here means GetCharacters yields only A–Z, so every letter code in the
            // loop lies in 65–90. If both serials come back empty, the key holds only the random
            // numbers and the fixed infix.
            var strHostLongInfo = (getMotherBoardID() + GetHDDSerial()).ToUpper().Trim();

            var strHostNumbers = GetNumbers(strHostLongInfo);
            var strHostCharacters = GetCharacters(strHostLongInfo);
            var strBuilder = new StringBuilder();
            var intNumber = new Random();
            // Random.Next excludes its upper bound, so this gives 1000–9998, always four digits,
            // which is what GetRealHostKey depends on when it drops four characters from each end.
            strBuilder.Append(intNumber.Next(1000, 9999).ToString());
            var intAscii = 0;

            for (var x = 0; x < strHostCharacters.Length; x++)
            {
                intAscii = strHostCharacters[x];
                // Letters up to 'P' (80) move up by eight and the rest move down by eight, so
                // every output letter falls in 'I'..'X'; for example 'A' becomes 'I', 'Q' also
                // becomes 'I', and 'Z' becomes 'R'.
                if (intAscii <= 80)
                {
                    intAscii = intAscii + 8;
                    strBuilder.Append(Convert.ToChar(intAscii).ToString());
                }
                else
                {
                    intAscii = intAscii - 8;
                    strBuilder.Append(Convert.ToChar(intAscii).ToString());
                }
            }

            // Final layout is four random digits, shifted letters, the fixed infix, all host
            // digits in order, then four more random digits.
            strBuilder.Append("4SHBFKT" + strHostNumbers + intNumber.Next(1000, 9999));

            var RealHostKey = strBuilder.ToString();

            return RealHostKey;
        }

        /// <summary>
        /// Get Mother Board Serial ID
        /// </summary>
        /// <returns></returns>
        private static string getMotherBoardID()
        {
            var strID = string.Empty;
            try
            {
                // Each baseboard serial is stripped of non-alphanumerics and concatenated; on any
                // exception the serials gathered so far are returned, so the result may be partial
                // or empty.
                var mboSearcher = new ManagementObjectSearcher("SELECT SerialNumber FROM Win32_BaseBoard");
                var mboCollection = mboSearcher.Get();
                foreach (ManagementObject mbo in mboCollection)
                {
                    strID += Regex.Replace(mbo["SerialNumber"].ToString(), "[^0-9a-zA-Z]+", "");
                }
                return strID;
            }
            catch (Exception ex)
            {
                return strID;
            }
        }

        /// <summary>
        /// Get HDD Serial ID
        /// </summary>
        /// <returns></returns>
        private static string GetHDDSerial()
        {
            var sn = string.Empty;
            // Prefers the physical media whose WMI relative path, once stripped of
            // non-alphanumerics and the class tag, reads PHYSICALDRIVE0, returning its serial
            // unfiltered. Otherwise it falls back to the first Win32_DiskDrive that has a serial,
            // and finally to an empty string. There is no try block, so WMI errors reach
            // GetHostKey.
            var disks = new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMedia");

            foreach (ManagementObject disk in disks.Get())
            {
                if (disk["SerialNumber"] != null)
                {
                    sn = Regex.Replace(disk.Path.RelativePath, "[^0-9a-zA-Z]+", "").Replace("Win32PhysicalMediaTag", "");
                    if (sn == "PHYSICALDRIVE0")
                    {
                        sn = disk["SerialNumber"].ToString();
                        return sn;
                    }
                }
            }

            var theSearcher = new ManagementObjectSearcher("root\\CIMV2", "SELECT * FROM Win32_DiskDrive");

            foreach (ManagementObject disk in theSearcher.Get())
            {
                if (disk["SerialNumber"] != null)
                    return disk["SerialNumber"].ToString();
            }

            return string.Empty;
        }

        /// <summary>
        /// Generate a fake mother board ID
        /// </summary>
        /// <returns>Fake moternboard id</returns>
        public static string GetMotherBoardIDFake()
        {
            // Returns the concatenated serials reversed, with the same six-digit random number on
            // both sides; serial "AB12" with num1 123456 gives "12345621BA123456".
            var strID = string.Empty;
            try
            {
                var mboSearcher = new ManagementObjectSearcher("SELECT SerialNumber FROM Win32_BaseBoard");
                var mboCollection = mboSearcher.Get();
                foreach (ManagementObject mbo in mboCollection)
                {
                    strID += mbo["SerialNumber"].ToString();
                }

                //Convert to Char Array
                var charArray = strID.ToCharArray();

                //Reverse the array
                Array.Reverse(charArray);

                //Create a new String object
                var reverseString = new string(charArray);

                //Create new object for random number
                var intNumber = new Random();
                var num1 = intNumber.Next(100000, 999999);
                var num2 = intNumber.Next(100000, 999999);

                var tempString = num1.ToString() + reverseString + num1.ToString();

                return tempString;
            }
            catch (Exception ex)
            {
                // On failure the partial serial is returned unreversed and without the random
                // padding.
                return strID;
            }

        }

        /// <summary>
        /// Get Mother Board Serial ID
        /// </summary>
        /// <returns></returns>
        public static string GetMotherBoardID()
        {
            // Unlike getMotherBoardID, this keeps the serials unfiltered, punctuation and spaces
            // included.
            var strID = string.Empty;
            try
            {
                var mboSearcher = new ManagementObjectSearcher("SELECT SerialNumber FROM Win32_BaseBoard");
                var mboCollection = mboSearcher.Get();
                foreach (ManagementObject mbo in mboCollection)
                {
                    strID += mbo["SerialNumber"].ToString();
                }
                return strID;
            }
            catch (Exception ex)
            {
                return strID;
            }
        }

        /// <summary>
        /// Split out Characters
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private static string GetCharacters(string code)
        {
            // Together with the uppercasing in GetHostKey, input "a1b2" yields "AB" here and "12"
            // from GetNumbers.
            return Regex.Replace(code, "[^a-zA-Z]+", "");
        }

        /// <summary>
        /// Split out numbers
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        private static string GetNumbers(string code)
        {
            return Regex.Replace(code, "[^0-9]", "");
        }
        #endregion

        #region Check App Key
        //Generate Key
        public string hostKey = GetHostKey();

        /// <summary>
        /// Check AppCode
        /// </summary>
        /// <param name="AppKeyEncrypted"></param>
        /// <returns></returns>
        public string checkAppKey(string AppKeyEncrypted)
        {
            // Any failure, such as null or empty input, bad Base64 or bad padding, is caught and
            // reported as null. A decrypted "CBA" is returned as "ABC".
            try
            {
                //Decrypt the key
                var DAppKey = Decrypt(AppKeyEncrypted);

                //Convert to Char Array
                var charArray = DAppKey.ToCharArray();

                //Reverse the array
                Array.Reverse(charArray);

                //Create a new String object
                var reverseString = new string(charArray);

                return reverseString;
            }
            catch (Exception ex)
            {
                return null;
            }
        }
        #endregion

        #region Encrypt/Decrypt
        /// <summary>
        /// These eight ASCII bytes serve as both the DES key and the IV in Decrypt; DES requires
        /// exactly eight bytes for each.
        /// </summary>
        private static byte[] bytes = Encoding.ASCII.GetBytes("CHANGEME");

        /// <summary>
        /// Decrypts a string
        /// </summary>
        /// <param name="cryptedString">The crypted string.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentNullException">The string which needs to be decrypted can not be null.</exception>
        public static string Decrypt(string cryptedString)
        {
            // Null and empty input both throw here, before any decoding is attempted.
            if (String.IsNullOrEmpty(cryptedString))
            {
                throw new ArgumentNullException
                   ("The string which needs to be decrypted can not be null.");
            }
            var cryptoProvider = new DESCryptoServiceProvider();
            var memoryStream = new System.IO.MemoryStream(Convert.FromBase64String(cryptedString));
            var cryptoStream = new CryptoStream(memoryStream, cryptoProvider.CreateDecryptor(bytes, bytes), CryptoStreamMode.Read);
            var reader = new System.IO.StreamReader(cryptoStream);
            // StreamReader decodes the plaintext as UTF-8 unless a byte-order mark says otherwise.
            return reader.ReadToEnd();
        }

        #endregion

        /// <summary>
        /// Get the real host key
        /// </summary>
        /// <param name="GeneratedHostKey"></param>
        /// <returns></returns>
        public string GetRealHostKey(string GeneratedHostKey)
        {
            // Drops the four characters at each end, the random numbers GetHostKey added;
            // "1234ABCD5678" gives "ABCD". Input shorter than eight characters throws
            // ArgumentOutOfRangeException.
            var RemoveFirstFourDigits = GeneratedHostKey.Substring(4);
            var FormatedString = RemoveFirstFourDigits.Substring(0, RemoveFirstFourDigits.Length - 4);

            return FormatedString;
        }
        #endregion
    }
}
