using LdMobileBOService;
using System;

namespace LdMobileUtilities
{
    /// <summary>
    /// Cell readers on a column value, the same conversions as bllBase: a blank or database null
    /// value reads as the empty value of its type.
    /// </summary>
    public static class ObjectExtensions
    {
        public static string ParseToStringLS(this object ColumnValue)
        {
            return bllBase.String(ColumnValue, true);
        }

        public static double ParseToDoubleLS(this object ColumnValue)
        {
            return bllBase.Double(ColumnValue);
        }

        public static DateTime ParseToDateTimeLS(this object ColumnValue)
        {
            return bllBase.DateTime(ColumnValue);
        }

        public static int ParseToInt32LS(this object ColumnValue)
        {
            return bllBase.Int32(ColumnValue);
        }
    }
}
