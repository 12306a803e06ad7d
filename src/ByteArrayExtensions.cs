using System;

namespace Utility
{
    public static class ByteArrayExtensions
    {
        /// <summary>
        /// Upper-case hex, two digits a byte, no separator
        /// </summary>
        public static string ParseByteArrayToHexString(this byte[] bytes)
        {
            return Convert.ToHexString(bytes);
        }
    }
}
