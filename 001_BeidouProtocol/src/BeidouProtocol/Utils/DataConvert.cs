/*
 * Static conversions used to build and read frames: hex text to and from bytes, text to bytes
 * through a chosen or default encoding, big-endian integers to and from 1 to 4 bytes, array
 * joining and slicing, and an XOR checksum over a range. No method keeps state, so they can be
 * called in any order.
 */
using System;
using System.Text;

namespace BeidouProtocol.Utils
{
    public class DataConvert
    {
        //十六进制字符
        private static readonly string HexChars = "0123456789 ABCDEF";

        /// <summary>
        /// 是否为十六进制字符串,支持1234567890ABCDEF及空格
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static bool IsHexString(string hex){
            // Accepts digits, A to F in either case (the string is upper-cased first) and spaces.
            // It checks characters only, so an odd digit count still passes even though Hex2Bytes
            // cannot convert it.
            if (string.IsNullOrEmpty(hex)){
                return false;
            }
            hex = hex.ToUpper();
            for (int i = 0; i < hex.Length; i++){
                string s = hex[i] + "";
                if (!HexChars.Contains(s)){
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 十六进制字符串转byte数组 
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static byte[] Hex2Bytes(string hex){
            // Spaces are removed first, so "0A 1B" and "0A1B" both give {0x0A, 0x1B}. Each
            // remaining pair is read as base 16, and an odd length throws when Substring asks for
            // two characters at the last position.
            hex = hex.Replace(" ", "");
            byte[] buffer = new byte[hex.Length / 2];
            for (int i = 0; i < hex.Length; i += 2){
                buffer[i / 2] = Convert.ToByte(hex.Substring(i, 2), 16);
            }
            return buffer;
        }

        /// <summary>
        /// 字节数组转十六进制字符串
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static string Bytes2Hex(byte[] data){
            // Each byte becomes two upper-case digits with no separator, so {0x0A, 0xFF} gives
            // "0AFF".
            StringBuilder sb = new StringBuilder(data.Length * 3);
            foreach (byte b in data){
                sb.Append(Convert.ToString(b, 16).PadLeft(2, '0'));
            }
            return sb.ToString().ToUpper();
        }


        /// <summary>
        /// ASCII码用16进制表示，Hex至ASCII
        /// ASCII至Hex是String2Hex
        /// </summary>
        /// <param name="hexstring"></param>
        /// <returns></returns>
        public static string Hex2ASCII(string hexstring){
            // Each decoded byte becomes the char with that code, so "4142" gives "AB". Bytes above
            // 0x7F become the code points U+0080 to U+00FF and are not decoded by any encoding.
            byte[] b = Hex2Bytes(hexstring);
            string strValue = "";
            for (int i = 0; i < b.Length; i++){
                strValue += b[i].ToString() + " ";
            }
            string[] sArray = strValue.Trim().Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
            char[] cArray = new char[sArray.Length];
            for (int i = 0; i < cArray.Length; i++){
                int value = Convert.ToInt32(sArray[i]);
                cArray[i] = Convert.ToChar(value);
            }
            return new string(cArray);
        }

        /// <summary>
        /// bytes to string
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static string Bytes2String(byte[] bytes){
            // Encoding.Default depends on the platform, so results can differ between machines;
            // the overload with an Encoding parameter avoids that.
            return Encoding.Default.GetString(bytes);
        }

        public static string Bytes2String(byte[] bytes, Encoding encode){
            return encode.GetString(bytes);
        }


        public static byte[] String2Bytes(string str){
            return Encoding.Default.GetBytes(str);
        }

        public static byte[] String2Bytes(string str, Encoding encode){
            return encode.GetBytes(str);
        }


        /// <summary>
        /// int to byte[]
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public static byte[] Int2Bytes(int i){
            // Big-endian, most significant byte first: 0x01020304 gives {01, 02, 03, 04}, and -1
            // gives four 0xFF bytes.
            return new byte[]
            {
                (byte) ((i >> 24)&0xff),
                (byte) ((i >> 16)&0xff),
                (byte) ((i >> 8) &0xff),
                (byte) (i & 0xff)
            };
        }



        /// <summary>
        /// int 转byte　数组 byte[4],指定转换长度count.如长度不合法 返回 null
        /// </summary>
        /// <param name="i"></param>
        /// <param name="count">长度不大于4</param>
        /// <returns></returns>
        public static byte[] Int2Bytes(int i,int count){
            // Keeps the low count bytes of the big-endian form: 0x01020304 with count 2 gives {03,
            // 04}. A count of 0 or less returns null, and a count above 4 makes the source index
            // negative, so Array.Copy throws.
            if (count <= 0){
                return null;
            }
            byte[] temp = new byte[]{
                (byte)((i >> 24)&0xff),
                (byte)((i >> 16)&0xff),
                (byte)((i >> 8)&0xff),
                (byte)(i & 0xff)
            };
            byte[] bytes = new byte[count];
            Array.Copy(temp, 4-count, bytes, 0, count);
            return bytes;
        }

        /// <summary>
        /// 1~4个字节数组转int
        /// </summary>
        /// <param name="bytes"></param>
        /// <returns></returns>
        public static int Bytes2Int(byte[] bytes){
            // Inverse of Int2Bytes, with the first byte most significant: {0x01, 0x02} gives 258.
            // With four bytes and a first byte of 0x80 or more, the result is negative.
            if (bytes.Length>4 || bytes.Length<1){
                throw new Exception("请输入长度在1~4的字节数组");
            }
            int result = 0;
            for (int i = 0; i < bytes.Length; i++){
                //前面的字节占高位
                result |= ((bytes[i] & 0xFF)) << (((bytes.Length) - i - 1) * 8);
            }
            return result;
        }


        /// <summary>
        /// int to string
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string Int2String(int value){
            return Convert.ToString(value);
        }

        /// <summary>
        /// String to int
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int String2Int(string str){
            int result;
            // The result of TryParse is ignored, so "0", null and text that is not a valid int all
            // return 0.
            int.TryParse(str,out result);
            return result;
        }


        /// <summary>
        /// ASCAII码以十六进制表示，可用于报文的截取字符串，处理
        /// 类似于：字符串"A" to 16进制字符"41"
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        public static string String2Hex(string input){
            // Each char code is written as at least two hex digits, so "A1" gives "4131". A char
            // above 0xFF produces more digits, and the output then no longer splits into byte
            // pairs.
            StringBuilder sb = new StringBuilder(input.Length * 3);
            foreach (char c in input)
            {
                //字符转int，得到ascll码，然后再16进制表示
                int v = Convert.ToInt32(c);
                sb.Append(Convert.ToString(v, 16).PadLeft(2, '0'));
            }
            return sb.ToString().ToUpper();
        }


        /// <summary>
        /// 根据byte取得相应的16进制字符串形式，补位形式：0A,CC类似
        /// </summary>
        /// <param name="b"></param>
        /// <returns></returns>
        public static string Byte2Hex(byte b){
            // {0:X} gives upper-case hex without padding, so 10 becomes "A", which is then padded
            // to "0A".
            string hex = string.Format("{0:X}",b);
            if (hex.Length<2){
                hex = "0" + hex;
            }
            return hex;
        }

        /// <summary>
        /// hex字符串转byte 
        /// 00 - FF
        /// </summary>
        /// <param name="hex"></param>
        /// <returns></returns>
        public static byte Hex2Byte(string hex){
            // Takes hex without a "0x" prefix. The cast keeps only the low byte, so "1FF" gives
            // 0xFF.
            return (byte)(Int32.Parse(hex, System.Globalization.NumberStyles.HexNumber));
        }


        /// <summary>
        /// 合并byte数组,合并为一个新数组返回
        /// </summary>
        /// <param name="origin">原始数组</param>
        /// <param name="appendBytes">合并数组</param>
        /// <returns></returns>
        public static byte[] Append(byte[] origin, byte[] appendBytes){
            // When one side is null or empty, the other array itself is returned rather than a
            // copy; when both are null, the result is null.
            if (origin == null || origin.Length == 0){
                return appendBytes;
            }
            if (appendBytes == null || appendBytes.Length == 0){
                return origin;
            }
            byte[] newBytes = new byte[origin.Length + appendBytes.Length];
            Array.Copy(origin, 0, newBytes, 0, origin.Length);
            Array.Copy(appendBytes, 0, newBytes, origin.Length, appendBytes.Length);
            return newBytes;
        }

        /// <summary>
        /// 合并byte数组,合并为一个新数组返回
        /// </summary>
        /// <param name="origin"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static byte[] Append(byte[] origin, Byte b){
            if (origin == null || origin.Length == 0){
                return (new byte[] { b });
            }
            byte[] newBytes = new byte[origin.Length + 1];
            Array.Copy(origin, 0, newBytes, 0, origin.Length);
            newBytes[origin.Length] = b;
            return newBytes;
        }

        /// <summary>
        /// 截取字节数组,index为开始截取的位置，len为长度
        /// </summary>
        /// <param name="origin"></param>
        /// <param name="index"></param>
        /// <param name="len"></param>
        /// <returns></returns>
        public static byte[] SubBytes(byte[] origin,int index,int len){
            // Out-of-range requests are clamped: a negative index becomes 0, and a length past the
            // end is shortened, so index 3 with len 10 on a 5-byte array gives its last 2 bytes.
            // Null is returned for len ≤ 0, a null origin, or an index at or past the end.
            if (len <= 0){
                return null;
            }
            if (origin == null){
                return null;
            }
            if (index <= 0){
                index = 0;
            }
            if (index >= origin.Length){
                return null;
            }
            if (index + len > origin.Length){
                len = origin.Length - index;
            }
            var newArray = new byte[len];
            Array.Copy(origin, index, newArray, 0, len);
            return newArray;
        }


        /// <summary>
        /// 校验,从startIndex开始校验，到endIndex(不包含endIndex)结束
        /// </summary>
        /// <param name="byteArray">异或校验</param>
        /// <param name="startIndex"></param>
        /// <param name="endIndex"></param>
        /// <returns></returns>
        public static byte GetChecksum(byte[] byteArray, int startIndex, int endIndex)
        {
            // XOR of the bytes from startIndex up to endIndex - 1. {0x41, 0x42, 0x43} over 0..3
            // gives 0x41 ^ 0x42 = 0x03, then ^ 0x43 = 0x40. startIndex must be valid even if the
            // range is empty, in which case that one byte is returned.
            byte checkresult = byteArray[startIndex];
            for (int i = startIndex+1; i < endIndex; i++)
            {
                checkresult ^= byteArray[i];
            }
            return checkresult;
        }
    }
}
