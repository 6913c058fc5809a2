// The string tables behind these helpers are not part of this repository. No id is decoded
// here: every call reads as an empty string.
namespace A
{
    public static class c7ecb376f0c602d9099ecd3f1127df88a
    {
        public static string cae8bd89309511245f9464f2df6c3ac41(int id)
        {
            return string.Empty;
        }

        public static string Get(int id)
        {
            return string.Empty;
        }
    }
}

namespace ZendaDor
{
    public static class EncodedStrings
    {
        public static string Get(int id)
        {
            return string.Empty;
        }
    }
}

namespace ZendaDor.Reports
{
    public static class StringDecoder
    {
        public static string Decode(int id)
        {
            return string.Empty;
        }

        public static string cae8bd89309511245f9464f2df6c3ac41(int id)
        {
            return string.Empty;
        }
    }
}

namespace BelmeRa.DAL.MobileReport
{
    public static class Core
    {
        public static string GetLanguageInfo(int id)
        {
            return string.Empty;
        }
    }
}

namespace LDAxUtilities
{
    public static class AxStrings
    {
        public static string c_enc(int id)
        {
            return string.Empty;
        }
    }
}
