namespace App.Models
{
    /// <summary>
    /// The application's string table. Its texts are not part of this repository, so no id is
    /// decoded here: every id reads as an empty string.
    /// </summary>
    public static class StringResources
    {
        public static string ReadString(int id)
        {
            return string.Empty;
        }
    }
}
