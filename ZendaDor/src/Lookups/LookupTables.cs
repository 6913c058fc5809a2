/*
 * Holds eight static tables, each mapping a percentage string such as "0%" to an integer; being
 * static and mutable, they are shared across the whole process.
 */
using System.Collections.Generic;

namespace Lookups
{
    class LookupTables
    {
        /// <summary>
        /// Keys match exactly under the default ordinal comparer, so "30 %" or "30" finds nothing.
        /// </summary>
        internal static Dictionary<string, int> CodeIndexOne = new Dictionary<string, int> { { "0%", 30 } , { "30%", 130 } , { "100%", 210 } };
        internal static Dictionary<string, int> CodeIndexTwo = new Dictionary<string, int> { { "0%", 30 } , { "30%", 130 } , { "100%", 210 } };
        internal static Dictionary<string, int> CodeIndexThree = new Dictionary<string, int> { { "0%", 15 } , { "30%", 180 } , { "100%", 360 } };
        internal static Dictionary<string, int> CodeIndexFour = new Dictionary<string, int> { { "0%", 35 } , { "30%", 150 } , { "100%", 240 } };
        /// <summary>
        /// Has no "100%" key: indexing with it throws KeyNotFoundException, while TryGetValue
        /// returns false.
        /// </summary>
        internal static Dictionary<string, int> CodeIndexFive = new Dictionary<string, int> { { "0%", 30 } , { "30%", 55 } };
        internal static Dictionary<string, int> CodeIndexSix = new Dictionary<string, int> { { "0%", 30 } , { "30%", 55 } };
        /// <summary>
        /// Has no "30%" key, unlike the other tables.
        /// </summary>
        internal static Dictionary<string, int> CodeIndexSeven = new Dictionary<string, int> { { "0%", 40 } , { "100%", 180 } };
        internal static Dictionary<string, int> CodeIndexEight = new Dictionary<string, int> { { "0%", 20 } , { "30%", 65 } , { "100%", 130 } };
    }
}
