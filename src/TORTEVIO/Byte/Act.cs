using System;
using System.Text;

namespace TORTEVIO.Byte
{
    /// <summary>
    ///  byte 배열에 대한 function.
    /// </summary>
    public static class Act
    {
        /// <summary>
        ///  string의 Text를 byte열로 바꿈.
        ///  byte[] utf8 = System.Text.Encoding.UTF8.GetBytes( settingInfo.Text );
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        public static byte[] FromText(string text)
        {
            byte[] data = System.Text.Encoding.UTF8.GetBytes(text);

            return data;
        }
    }
}
