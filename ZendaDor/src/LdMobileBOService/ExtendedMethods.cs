/*
 * Spells a money amount in words using Indian place names. GetNoInWords rounds the amount to paise
 * and pads the rupee part to 13 digits. It cuts those digits into two-digit groups for Kharab,
 * Padma, Crore, Lakh and Thousand, then one hundreds digit and a final two digits. GetDigitInWords
 * spells each group and the paise, and empty groups are skipped.
 */
using System;
using System.Linq;

namespace LdMobileBOService
{
    public static class ExtendedMethods
    {
        public static string GetNoInWords(this double d)
        {
            // The sign is dropped, so -5 and 5 give the same words.
            d = Math.Round(Math.Abs(d), 2, MidpointRounding.AwayFromZero);
           
            string strnumber = "";


            #region Conversion To Rupee

            // The amount is already rounded to paise, so the cast gives the rupee part matching the paise.
            string strValue = ((long)d).ToString();


            // With more than 13 rupee digits, only the last 13 are kept and the higher ones are
            // lost.
            if (strValue.Length > 13) //Allow only 13 Digits           
            {
                strValue = strValue.Substring(strValue.Length - 13, 13);
            }

            if (strValue.Length < 13) strValue = strValue.PadLeft(13, '0'); //13 digits with 0


            // Example: 1234567.89 pads to "0000001234567", giving Laakh "12", Thousand "34",
            // Hundred "5" and Ten "67", with the first three groups "00".
            string Tharab = strValue.Substring(0, 2);
            string Alaab = strValue.Substring(2, 2);
            string Crore = strValue.Substring(4, 2);
            string Laakh = strValue.Substring(6, 2);
            string Thousand = strValue.Substring(8, 2);
            string Hundred = strValue.Substring(10, 1);
            string Ten = strValue.Substring(11, 2);

            
            string temp;
            // Paise are the two digits after the point in the 0.00 format; a value whose text has
            // no point gets "00".
            if (d.ToString().Contains("."))
            {
                temp = string.Format("{0:0.00}", d).Substring(string.Format("{0:0.00}", d).IndexOf('.') + 1);

            }
            else
                temp = "00";


            if (temp.Length > 2)
                temp = temp.Substring(0, 2);

            // A "00" group converts to 0 and adds nothing, so an amount of zero returns only ".".
            short tmpnumber = Convert.ToInt16(Tharab);
            if (tmpnumber > 0)
                strnumber = GetDigitInWords(tmpnumber) + ((tmpnumber > 1) ? " Kharab " : " Kharab ");

            tmpnumber = Convert.ToInt16(Alaab);
            if (tmpnumber > 0)
                strnumber = strnumber + GetDigitInWords(tmpnumber) + ((tmpnumber > 1) ? " Padma " : " Padma ");

            tmpnumber = Convert.ToInt16(Crore);
            if (tmpnumber > 0)
                strnumber = strnumber + GetDigitInWords(tmpnumber) + ((tmpnumber > 1) ? " Crore " : " Crore ");

            tmpnumber = Convert.ToInt16(Laakh);
            if (tmpnumber > 0)
                strnumber = strnumber + GetDigitInWords(tmpnumber) + ((tmpnumber > 1) ? " Lakh " : " Lakh ");

            tmpnumber = Convert.ToInt16(Thousand);
            if (tmpnumber > 0)
                strnumber = strnumber + GetDigitInWords(tmpnumber) + ((tmpnumber > 1) ? " Thousand " : " Thousand ");

            tmpnumber = Convert.ToInt16(Hundred);
            if (tmpnumber > 0)
                strnumber = strnumber + GetDigitInWords(tmpnumber) + ((tmpnumber > 1) ? " Hundred " : " Hundred ");

            // The last two digits get no place word, e.g. "67" adds "Sixty Seven ".
            tmpnumber = Convert.ToInt16(Ten);
            if (tmpnumber > 0)
                strnumber = strnumber + GetDigitInWords(tmpnumber) + " ";

            #endregion

            // Paise follow " and ", so 1234567.89 ends "...Sixty Seven  and Eighty Nine Paise
            // Only.".
            tmpnumber = Convert.ToInt16(temp);
            if (tmpnumber > 0)
                strnumber = strnumber + " and " + GetDigitInWords(tmpnumber) + ((tmpnumber > 0) ? " Paise Only" : " Paise Only");
            strnumber += ".";

            return strnumber;
        }
        /// <summary>
        /// Returns "" for anything below 1. Above 99 only the last two digits count, so 345 reads
        /// as 45, "Forty Five".
        /// </summary>
        public static string GetDigitInWords(int i)
        {
            if (i < 1)
                return "";
            else
            {
                string strnumberInWords = "";
                if (i.ToString().Length > 2)                                                  
                {
                    i = Convert.ToInt32(i.ToString().Substring(i.ToString().Length - 2, 2)); 
                }

                string[] Units = {"", "One", "Two", "Three", "Four", "Five", "Six", "Seven",
                                     "Eight", "Nine", "Ten", "Eleven", "Twelve", "Thirteen",
                                     "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen", "Nineteen"};


                string[] Tens = { "", "", "Twenty", "Thirty", "Forty", "Fifty", "Sixty",
                                   "Seventy", "Eighty", "Ninety" };

                // Values 1 to 19 come straight from Units. Larger values take the tens digit from
                // Tens and the units digit from Units. 40 gives "Forty " with a trailing space,
                // because Units[0] is empty.
                if (i < 20)
                    strnumberInWords = Units[i];
                else
                {
                    string iword1 = i.ToString().Substring(0, 1);
                    strnumberInWords = Tens[Convert.ToInt32(iword1)];
                    string iword2 = i.ToString().Substring(1, 1);
                    strnumberInWords = strnumberInWords + " " + Units[Convert.ToInt32(iword2)];
                }
                return strnumberInWords;
            }
        }
    }
}
