namespace EvbeRa.Models.AstroAPIModel
{
    /// <summary>
    /// The web service's reply to AstroAPI.GetUser: the account's record in Data.
    /// </summary>
    public class UserLoginModel
    {
        public UserLoginData Data { get; set; }
    }

    public class UserLoginData
    {
        public string Name { get; set; }
        public string Email { get; set; }
        public bool Verified { get; set; }
    }
}
