/*
 * Spells a double in English words using the Indian grouping of lakh, crore, arab and kharab.
 * NotoWord handles zero, the sign and the fractional part, then passes whole numbers to the
 * recursive Word999. Word999 splits a value at the largest unit it reaches and spells each piece
 * by calling itself. Fraction digits are spelled one at a time after "Point", while the integer
 * part is spelled as a whole number.
 */
using System;
using System.Globalization;

namespace ValraNex
{
    class ClsNoToWords
    {
        public String NotoWord(double cNo)
        {
            String word="";
            long tcNo = 0;
            // The sign is stripped first, so Word999 only receives non-negative values from this
            // method, and "Negative " is put in front at the end.
            bool bNegative = false;
            if (cNo == 0)
                return "Zero";
            if (cNo < 0)
            {
                cNo = cNo * -1;
                bNegative = true;
            }
            // The fraction is taken from the invariant string form of the double, so 12.05 gives
            // digits "05" and every digit, zeros included, is spelled.
            if (Convert.ToString(cNo, CultureInfo.InvariantCulture).IndexOf(".") >= 0)
            {
                word = Convert.ToString(cNo, CultureInfo.InvariantCulture);
                // This counts the characters after the dot. The loop below needs it because
                // leading zeros disappear once the fraction is parsed as an integer, and the loop
                // must still run once per digit.
                int digits = word.Length - word.IndexOf(".") - 1;
                tcNo =Convert.ToInt64(word.Substring(word.IndexOf(".")+1));
                word = "";
                // Digits are taken from the right and put in front, so the words come out left to
                // right. For fraction digits 05, tcNo is 5 and two passes give "Zero Five ".
                while (digits-- > 0)
                {
                    // Zero is written out here because Word999(0) returns an empty string.
                    word = ((tcNo % 10) == 0 ? "Zero" : Word999((tcNo % 10))) + " " + word;
                    tcNo = tcNo /10;
                }
                word = " Point " + word;
                // The integer part is the text before the dot. For 0.5 it is 0, Word999 gives "",
                // and the result is " Point Five ".
                tcNo = Convert.ToInt64(Convert.ToString(cNo, CultureInfo.InvariantCulture).Substring(0,Convert.ToString(cNo, CultureInfo.InvariantCulture).IndexOf(".")));
                return (bNegative ? "Negative " : "") + Word999(tcNo) + word;
            }
            else
                return (bNegative ? "Negative " : "") + Word999(Convert.ToInt64(cNo.ToString()));
        }
        /// <summary>
        /// Recursively spells values up to 9,999,999,999,999 in Indian units. Below 100,000 it
        /// splits at thousands, then at lakh (100,000), crore (10,000,000), arab (1,000,000,000)
        /// and kharab (100,000,000,000). For example, 123456 becomes Word999(1) + " Lakh " +
        /// Word999(23456), giving "One Lakh Twenty Three Thousand Four Hundred Fifty Six". Zero
        /// pieces spell as "", so 100 gives "One Hundred " with a trailing space.
        /// </summary>
        string Word999(long cNo)
        {
            String word = "";
            if (cNo <= 19)
            {
                switch (cNo)
                {
                    case 0:
                        return "";
                    case 1:
                        return "One";
                    case 2:
                        return "Two";
                    case 3:
                        return "Three";
                    case 4:
                        return "Four";
                    case 5:
                        return "Five";
                    case 6:
                        return "Six";
                    case 7:
                        return "Seven";
                    case 8:
                        return "Eight";
                    case 9:
                        return "Nine";
                    case 10:
                        return "Ten";
                    case 11:
                        return "Eleven";
                    case 12:
                        return "Twelve";
                    case 13:
                        return "Thirteen";
                    case 14:
                        return "Fourteen";
                    case 15:
                        return "Fifteen";
                    case 16:
                        return "Sixteen";
                    case 17:
                        return "Seventeen";
                    case 18:
                        return "Eighteen";
                    case 19:
                        return "Nineteen";
                }
            }
            else if (cNo < 100)
            {
                word = Word999(cNo % 10);
                // Dropping the units digit leaves an exact multiple of ten, which is what the tens
                // cases match.
                cNo = cNo - cNo % 10;
                switch (cNo)
                {
                    case 20:
                        return "Twenty " + word;
                    case 30:
                        return "Thirty " + word;
                    case 40:
                        return "Forty " + word;
                    case 50:
                        return "Fifty " + word;
                    case 60:
                        return "Sixty " + word;
                    case 70:
                        return "Seventy " + word;
                    case 80:
                        return "Eighty " + word;
                    case 90:
                        return "Ninety " + word;
                }
            }
            else if (cNo < 1000)
            {
                word = Word999(cNo % 100);
                cNo = cNo / 100;
                return Word999(cNo) + " Hundred " + word;
            }
            else if (cNo < 100000)
            {
                word = Word999(cNo % 1000);
                cNo = cNo / 1000;
                return Word999(cNo) + " Thousand " + word;

            }
            else if (cNo < 10000000)
            {
                word = Word999(cNo % 100000);
                cNo = cNo / 100000;
                return Word999(cNo) + " Lakh " + word;

            }
            else if (cNo < 1000000000)
            {
                word = Word999(cNo % 10000000);
                cNo = cNo / 10000000;
                return Word999(cNo) + " Crore " + word;

            }
            else if (cNo < 100000000000)
            {
                word = Word999(cNo % 1000000000);
                cNo = cNo / 1000000000;
                return Word999(cNo) + " Arab " + word;

            }
            else if (cNo < 10000000000000)
            {
                word = Word999(cNo % 100000000000);
                cNo = cNo / 100000000000;
                return Word999(cNo) + " Kharab " + word;

            }
            // This is reached for values of 10,000,000,000,000 and above, which spell as an empty
            // string.
            return "";
        }
    }
}
