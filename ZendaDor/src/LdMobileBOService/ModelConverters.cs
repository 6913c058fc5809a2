/*
 * Turns loosely typed values, mostly DataRow cells that may hold DBNull, null or text, into typed
 * .NET values, and most conversions fall back to a fixed default instead of throwing: 0, false, an
 * empty string, null or DateTime's default. The DataRow extension methods read a cell and pass it
 * to the matching converter, and some of them check first that the column exists. The nested
 * Nullable class mirrors several converters but maps blank input to null, along with a parsed zero
 * for numbers or 1 January 1900 for dates. The date helpers read day-first text, either through
 * the en-IN culture or an explicit dd/MM/yyyy pattern.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using System.Data;
using System.Globalization;
using LdMobileBOService;
namespace LdMobileBOService
{
    public static class ModelConverters
    {
        /// <summary>
        /// Returns an empty string for blank input, for input shorter than ten characters, and for
        /// text that neither attempt can read. For example, "2021-03-05T10:00:00" parses on the
        /// first attempt and gives "05/03/2021" when the current culture's date separator is "/",
        /// because "/" in the output pattern is replaced by that separator.
        /// </summary>
        public static string GetDateInStringFormat(string vColumnname)
        {
            string ReturnValue = string.Empty;
            try
            {
                if (string.IsNullOrWhiteSpace(vColumnname))
                {
                    return string.Empty;
                }
                // Shorter texts are never parsed and come back empty, so "5/3/2021" (8 characters)
                // yields "" even though "d/M/yyyy" is among the fallback formats.
                if (vColumnname.Length >= 10)
                {
                    DateTime dtSendDateTime;
                    // Written as System.DateTime because, inside this class, the bare name
                    // DateTime in an expression binds to this class's DateTime methods. The en-IN
                    // culture reads numeric dates day first, so "05/03/2021" is 5 March.
                    // AdjustToUniversal converts text that carries an offset to UTC, which can
                    // move the calendar day.
                    var IsDatetime = System.DateTime.TryParse(vColumnname, new CultureInfo("en-IN"), DateTimeStyles.AdjustToUniversal, out dtSendDateTime);
                    if (IsDatetime)
                        ReturnValue = dtSendDateTime.ToString("dd/MM/yyyy");
                    else
                    {
                        // These patterns are tried only when the general parse fails, and the
                        // whole text must match one of them exactly.
                        String[] formats = { "ddd, dd MMM yyyy HH:mm:ss zzzz",
                                                 "ddd, dd MMM yyyy HH:mm:ss",
                                                 "dd/MM/yyyy",
                                                 "d/M/yyyy",
                                                 "dd-MM-yyyy",
                                                 "d-M-yyyy",
                                                 "dd-MM-yyyy HH:mm:ss",
                                                 "dd-MM-yyyy HH:mm:ss",
                                                 "dd/MM/yyyy HH:mm:ss",
                                                  "d/M/yyyy HH:mm:ss",
                                                 "ddd, dd MMM yyyy HH':'mm':'ss 'GMT'" };
                        // ParseExact throws FormatException when no pattern matches, and the catch
                        // below turns that into an empty result.
                        dtSendDateTime = System.DateTime.ParseExact(vColumnname, formats, new CultureInfo("en-IN"), DateTimeStyles.None);
                        ReturnValue = dtSendDateTime.ToString("dd/MM/yyyy");
                    }

                }

            }
            catch (Exception)
            {
                ReturnValue = string.Empty;
            }
            return ReturnValue;
        }

        /// <summary>
        /// Convert.ToString gives "" for both null and DBNull, so this never returns null, and
        /// surrounding whitespace is removed.
        /// </summary>
        public static string String(object vColumnname)
        {
            return Convert.ToString(vColumnname).Trim();
        }

        /// <summary>
        /// Keeps leading and trailing whitespace; null and DBNull still give "".
        /// </summary>
        public static string StringWithoutTrim(object vColumnname)
        {
            return Convert.ToString(vColumnname);
        }

        public static Int16 Int16(object vColumnname)
        {
            try
            {
                if (!DBNull.Value.Equals(vColumnname))
                {
                    short Num;
                    Num = 0;
                    // Concatenating with string.Empty turns null into "", so null fails TryParse
                    // and returns 0 just as DBNull does. "42" gives 42, while "4.5", "abc" or
                    // "40000" (beyond the short range) give 0.
                    if (short.TryParse(string.Empty + vColumnname, out Num))
                        return Num;
                    else
                        return 0;
                }
                else
                    return 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static int Int32(object vColumnname)
        {
            try
            {
                if (!DBNull.Value.Equals(vColumnname))
                {
                    int Num;
                    Num = 0;
                    // The same rules apply at int width, so "3000000000" overflows and gives 0.
                    if (int.TryParse(string.Empty + vColumnname, out Num))
                        return Num;
                    else
                        return 0;
                }
                else
                    return 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        public static Int64 Int64(object vColumnname)
        {
            try
            {
                if (!DBNull.Value.Equals(vColumnname))
                {

                    Int64 Num;
                    Num = 0;
                    if (long.TryParse(string.Empty + vColumnname, out Num))
                        return Num;
                    else
                        return 0;
                }
                else
                    return 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// Returns the cell as a byte array only when it already is one. DBNull gives null, any
        /// other type fails the cast and the catch gives null, and null passes through as null.
        /// </summary>
        public static byte[] Byte(object vColumnname)
        {
            try
            {
                if (!DBNull.Value.Equals(vColumnname))
                {
                    return (byte[])(vColumnname);
                }
                else
                    return null;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static Boolean Boolean(object vColumnname)
        {
            try
            {
                if (!DBNull.Value.Equals(vColumnname))
                {

                    bool bVal;
                    bVal = false;
                    // bool.TryParse accepts only "True" or "False" in any letter case, so "1", "Y"
                    // or "yes" give false, while a boxed true turns into the text "True" and gives
                    // true.
                    if (bool.TryParse(string.Empty + vColumnname, out bVal))
                        return bVal;
                    else
                        return false;
                }
                else
                    return false;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public static decimal Decimal(object ColumnValue)
        {
            // Convert.ToString gives "" for null and DBNull, so both return 0 through the first
            // test. Other values go to Convert.ToDecimal, and with no catch here, text it cannot
            // read raises its exception to the caller.
            return (Convert.ToString(ColumnValue).Trim() != string.Empty && ColumnValue != DBNull.Value) ? Convert.ToDecimal(ColumnValue) : 0;
        }

        public static double Double(object vColumnname)
        {
            try
            {
                if (!DBNull.Value.Equals(vColumnname))
                {

                    double Num;
                    Num = 0;
                    // double.TryParse follows the current culture, so whether "1,5" or "1.5" reads
                    // as one and a half depends on that culture's decimal separator.
                    if (double.TryParse(string.Empty + vColumnname, out Num))
                        return Num;
                    else
                        return 0;
                }
                else
                    return 0;
            }
            catch (Exception)
            {
                return 0;
            }
        }

        /// <summary>
        /// A string argument binds to the string overload below instead of this one. DBNull, or a
        /// value that cannot be converted, gives default(DateTime), which is 1 January 0001.
        /// </summary>
        public static DateTime DateTime(object vColumnname)
        {
            try
            {
                if (!DBNull.Value.Equals(vColumnname))
                {
                    // A boxed DateTime comes back as it is. A string passed as object lands here
                    // and is parsed under the current culture, not under the dd/MM/yyyy pattern of
                    // the string overload.
                    return Convert.ToDateTime(vColumnname);
                }
                else
                {
                    return new DateTime();
                }
            }
            catch (Exception)
            {
                return new DateTime();
            }
        }

        public static DateTime DateTime(string vDateString)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(vDateString))
                {
                    return new DateTime();
                }
                // A fresh DateTimeFormatInfo has invariant settings. Setting its short date
                // pattern to dd/MM/yyyy makes numeric text such as "05/03/2021" read day first, as
                // 5 March.
                DateTimeFormatInfo ffff = new DateTimeFormatInfo();
                ffff.ShortDatePattern = "dd/MM/yyyy";
                return Convert.ToDateTime(vDateString, ffff);
            }
            catch (Exception)
            {
                return new DateTime();
            }
        }

        public static DateTime? NullableDateTime(object vColumnname)
        {
            DateTime DateToCheck;
            // Accepts any text that DateTime.TryParse reads under the current culture. The value 1
            // January 1900 is treated as an empty date and becomes null, as do blank or unreadable
            // input.
            if (System.DateTime.TryParse(String(vColumnname), out DateToCheck))
            {
                if (DateToCheck == Convert.ToDateTime("01/01/1900"))
                {
                    return null;
                }
                else
                {
                    return DateToCheck;
                }
            }
            else
            {
                return null;
            }
        }

        public static DateTime? NullableDateTime(string vDateString)
        {
            try
            {
                if (string.IsNullOrWhiteSpace(vDateString))
                {
                    // Nullable<DateTime> here is the generic System struct, not the nested
                    // non-generic Nullable class below; the type argument tells them apart, and
                    // the value is null.
                    return new Nullable<DateTime>();
                }
                DateTimeFormatInfo ffff = new DateTimeFormatInfo();
                ffff.ShortDatePattern = "dd/MM/yyyy";
                // Reads dates day first, like the non-nullable string overload, but a failed parse
                // is caught and yields null instead of 1 January 0001.
                return Convert.ToDateTime(vDateString, ffff);
            }
            catch (Exception)
            {
                return new Nullable<DateTime>();
            }
        }

        /// <summary>
        /// Returns "N" for null, DBNull, empty or whitespace-only values. Anything else comes back
        /// unchanged, untrimmed and not limited to "Y", so " y " stays " y ".
        /// </summary>
        public static string ToYN(object vColumnname)
        {

            string Str = Convert.ToString(vColumnname);
            if (string.IsNullOrWhiteSpace(Str))
            {
                return "N";
            }
            else
            {
                return Str;
            }

        }

        #region DataRow
        /// <summary>
        ///  This method checks whether column exsits and returns as string
        /// </summary>
        public static string GetString(this DataRow vDataRow, string vColumnName)
        {
            // Checking the column first returns "" for a missing name, where the DataRow indexer
            // alone would throw an ArgumentException.
            if (vDataRow.Table.Columns.Contains(vColumnName))
                return ModelConverters.String(vDataRow[vColumnName]);
            else
                return "";
        }


        /// <summary>
        ///  This method checks whether column exsits and returns as string
        /// </summary>
        public static string GetString(this DataRow vDataRow, string vColumnName, DataTable dt)
        {
            // The name is checked in dt, not in the row's own table, so the indexer still throws
            // if the row's table lacks the column.
            if (dt.Columns.Contains(vColumnName))
                return ModelConverters.String(vDataRow[vColumnName]);
            else
                return "";
        }

        /// <summary>
        /// Return String without Trim
        /// </summary>
        /// <param name="vDataRow">Data Row Object</param>
        /// <param name="vColumnName">Column Index</param>
        /// <returns>Column Value</returns>
        public static string GetStringWithoutTrim(this DataRow vDataRow, int vColumnName)
        {
            // There is no column check, so an index outside the row's columns throws from the
            // indexer.
            return ModelConverters.StringWithoutTrim(vDataRow[vColumnName]);
        }

        /// <summary>
        /// Return String without Trim
        /// </summary>
        /// <param name="vDataRow">Data Row Object</param>
        /// <param name="vColumnName">Column Name</param>
        /// <returns>Column Value</returns>
        public static string GetStringWithoutTrim(this DataRow vDataRow, string vColumnName)
        {
            return ModelConverters.StringWithoutTrim(vDataRow[vColumnName]);
        }
        /// <summary>
        /// This method checks whether column exsits and returns as Int32
        /// </summary>
        public static int GetInt32(this DataRow vDataRow, string vColumnName)
        {
            // A missing column gives 0, the same as DBNull or unreadable text, so callers cannot
            // tell these cases apart.
            if (vDataRow.Table.Columns.Contains(vColumnName))
                return ModelConverters.Int32(vDataRow[vColumnName]);
            else
                return 0;
        }

        /// <summary>
        /// This method returns the column value as Int32
        /// </summary>
        /// <param name="vDataRow">Data Row Object</param>
        /// <param name="vColumnName">Column Index</param>
        /// <returns>Integer Value</returns>
        public static int GetInt32(this DataRow vDataRow, int vColumnName)
        {
            // There is no bounds check; the indexer throws for a position the row does not have.
            return ModelConverters.Int32(vDataRow[vColumnName]);
        }

        /// <summary>
        /// This method checks whether column exsits and returns as Double
        /// </summary>
        public static double GetDouble(this DataRow vDataRow, string vColumnName)
        {
            // A missing column reads as 0, the same as DBNull.
            if (vDataRow.Table.Columns.Contains(vColumnName))
                return ModelConverters.Double(vDataRow[vColumnName]);
            else
                return 0;
        }



        #endregion

        #region Nuallable
        /// <summary>
        /// Inside this class the names Int32, Int64, DateTime and Double refer to these methods,
        /// while String still resolves to ModelConverters.String in the enclosing class.
        /// </summary>
        public static class Nullable
        {
            public static Int32? Int32(object vColumnname)
            {
                try
                {
                    // Convert.ToString gives "" for null and DBNull, so both return null here,
                    // before the DBNull test below is reached.
                    if (string.IsNullOrWhiteSpace(Convert.ToString(vColumnname)))
                    {
                        return null;
                    }

                    if (!DBNull.Value.Equals(vColumnname))
                    {

                        int Num;
                        Num = 0;
                        if (int.TryParse(string.Empty + vColumnname, out Num))
                        {
                            // Zero is treated as no value: "0" and "000" both give null, while "7"
                            // gives 7.
                            if (Num == 0)
                            {
                                return null;
                            }
                            return Num;
                        }
                        else
                            return Num;
                    }
                    else
                        return 0;
                }
                catch (Exception)
                {
                    return 0;
                }
            }

            public static Int64? Int64(object vColumnname)
            {
                try
                {
                    // Null, empty or whitespace input returns null, while DBNull still returns 0.
                    if (!DBNull.Value.Equals(vColumnname))
                    {
                        if (string.IsNullOrWhiteSpace(Convert.ToString(vColumnname)))
                        {
                            return null;
                        }
                        Int64 Num;
                        Num = 0;
                        if (long.TryParse(string.Empty + vColumnname, out Num))
                        {
                            // Zero maps to null here too, so a stored 0 and a blank cell look the
                            // same to the caller.
                            if (Num == 0)
                            {
                                return null;
                            }
                            return Num;
                        }
                        else
                            return Num;
                    }
                    else
                        return 0;
                }
                catch (Exception)
                {
                    return 0;
                }
            }

            public static DateTime? DateTime(object vValue)
            {
                DateTime DateToCheck;
                if (System.DateTime.TryParse(String(vValue), out DateToCheck))
                {
                    // Only exactly midnight on 1 January 1900 becomes null; 1 January 1900 at
                    // 10:00 is returned as a date.
                    if (DateToCheck == Convert.ToDateTime("01/01/1900"))
                    {
                        return null;
                    }
                    else
                    {
                        return DateToCheck;
                    }
                }
                else
                {
                    return null;
                }
            }

            public static double? Double(object vColumnname)
            {
                try
                {
                    // DBNull gives null, and so does a parsed 0 or 0.0.
                    if (!DBNull.Value.Equals(vColumnname))
                    {
                        double Num;
                        Num = 0;
                        if (double.TryParse(string.Empty + vColumnname, out Num))
                        {
                            if (Num == 0)
                            {
                                return null;
                            }
                            return Num;
                        }
                        else
                            if (vColumnname != null)
                            {
                                string val = Convert.ToString(vColumnname);
                                // Blank text that fails to parse gives null.
                                if (string.IsNullOrWhiteSpace(val))
                                    return null;
                                else
                                   return Num;
                            }
                            else 
                                return Num;
                    }
                    else
                        return null;
                }
                catch (Exception)
                {
                    return 0;
                }
            }

        }

        #endregion
    }
}
