namespace EvbeRa.Models.AstroAPIModel
{
    /// <summary>
    /// What the sign-in and sign-up screens send to the web service; Password is already encrypted.
    /// </summary>
    public class UserLoginInfo
    {
        public string Name { get; set; }
        public string EmailId { get; set; }
        public string Password { get; set; }
        public AuthPlatform Platform { get; set; }
    }
}
