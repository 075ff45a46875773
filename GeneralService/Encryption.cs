/*
 * Turns a numeric serial and a mask into a license of three dash-separated groups of four digits
 * or letters.
 */
using System;
using System.Text;

namespace GeneralService
{
    public static class Encryption
    {
        public static string GernerateLicense(uint sn, int mask)
        {
            // A uint has at most 10 digits, so the string is always padded: 123 becomes
            // 000000000123.
            string serialNo = sn.ToString();

            // cut more that 12 number char
            if (serialNo.Length > 12)
                serialNo = serialNo.Substring(0, 12);

            // pad less than 12 number char with '0'
            while (serialNo.Length < 12)
            {
                serialNo = String.Format(@"0{0}", serialNo);
            }

            byte[] byteDESOutputArray = Encoding.ASCII.GetBytes(serialNo);

            var outputArray = Scramble(byteDESOutputArray, mask);

            var ret = Encoding.ASCII.GetString(outputArray);

            // add '-' char each 4 char
            for (int i = ret.Length - 4; i > 0; i = i - 4)
            {
                // Runs from the end in steps of 4, so the 12 characters get dashes at 8 and then
                // 4.
                ret = ret.Insert(i, @"-");
            }

            return ret;
        }

        #region internal method
        private static byte[] Scramble(byte[] arrByteEncrypted, int mask)
        {
            byte[] arrByteEncryptedOutput = new byte[arrByteEncrypted.Length];
            byte[] prevEncryArray = new byte[arrByteEncrypted.Length + 1];

            for (int i = 0; i < arrByteEncrypted.Length; i++)
            {
                // Mixes the current digit, the previous digit offset by its index and by 12 - mask
                // % 12, and 4 * i into 0..61; for mask 0 and serial 0 the first two values are 48
                // and (48 + 60 + 4) % 62 = 50.
                arrByteEncryptedOutput[i] = (byte)((arrByteEncrypted[i] + prevEncryArray[i] + 4 * i) % 62);
                prevEncryArray[i + 1] = (byte)(arrByteEncrypted[i] + i + (12 - mask % 12));
            }

            for (int k = 0; k < arrByteEncryptedOutput.Length; k++)
            {
                // Maps 0..9 to '0'..'9', 10..35 to 'a'..'z' and 36..61 to 'A'..'Z', so 48 becomes
                // M and 50 becomes O.
                if (arrByteEncryptedOutput[k] < 10)
                    arrByteEncryptedOutput[k] += (byte)'0';
                else if (arrByteEncryptedOutput[k] < 36)
                    arrByteEncryptedOutput[k] += (byte)'W';
                else
                    arrByteEncryptedOutput[k] += (byte)('A' - 36);
            }

            return arrByteEncryptedOutput;
        }
        #endregion
    }
}
