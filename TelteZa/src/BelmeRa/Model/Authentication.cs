namespace BelmeRa.Model.Authentication
{
    /// <summary>
    /// The user a depository report is read for: the database it reads and the login to it.
    /// </summary>
    public partial class UserSC
    {
        public string DataString { get; set; }
        public string LoginName { get; set; }
        public string Password { get; set; }
    }
}
