namespace TelteZa
{
    /// <summary>
    /// Holds the application's resource table. Its texts are not part of this repository, so no
    /// key is decoded here: every key reads as an empty string.
    /// </summary>
    internal static class Program
    {
        internal static readonly AppResources oAppRes = new AppResources();

        internal class AppResources
        {
            public string GetString(string name)
            {
                return string.Empty;
            }
        }
    }
}
