// Replacement for the maker's e-KYC file service client (LdEkycService.Service1Client): it
// stores and reads the files itself, in the folder named by the appSetting "LdEkycFileFolder"
// (a relative folder is taken from the application's base directory).
using System;
using System.Configuration;
using System.IO;

namespace LdEkycService
{
    public class Service1Client
    {
        private static string Folder
        {
            get { return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, ConfigurationManager.AppSettings["LdEkycFileFolder"]); }
        }

        public string UploadFile(string fileName, byte[] bytes)
        {
            Directory.CreateDirectory(Folder);
            string path = Path.Combine(Folder, fileName);
            File.WriteAllBytes(path, bytes);
            return path;
        }

        public byte[] DownloadFile(string fileName)
        {
            return File.ReadAllBytes(Path.Combine(Folder, fileName));
        }
    }
}
