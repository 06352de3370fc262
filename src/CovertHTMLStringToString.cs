/*
 * Escapes every UTF-16 char above 127 as a decimal character reference and keeps ASCII chars as
 * they are; for example, 'é' (233) becomes "&#233;". A null input throws at ToCharArray.
 */
using System;

namespace ZhihuPick
{
    public static class CovertHTMLStringToString
    {
        public static string ConvertExtendedASCII(string HTML)
        {
            string stringout = "";

            char[] stringchars = HTML.ToCharArray();
            foreach (char c in stringchars)
            {
                if (Convert.ToInt32(c) > 127)
                    stringout += "&#" + Convert.ToInt32(c) + ";";
                else
                    stringout += c;
            }

            return stringout;
        }
    }
}
