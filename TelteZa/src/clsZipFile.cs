/*
 * Pairs a zip name with its contents as a byte array, both plain settable properties.
 */
using TelteZa;

namespace TelteZa
{
    public class clsZipFile
    {

        string _zipName;
        public string ZipName { get {return _zipName; } set { _zipName = value;} }
        byte[] _zipStream;
        public byte[] ZipStream { get { return _zipStream; } set { _zipStream = value; } }
    }
}
