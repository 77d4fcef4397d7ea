using SQLite;

namespace EvbeRa.Models
{
    /// <summary>
    /// The signed-in account, the single row of the UserLoginDetails table.
    /// </summary>
    [Table("UserLoginDetails")]
    public class LoginModel
    {
        public string Name { get; set; }
        public string EmailId { get; set; }
        public bool Active { get; set; }
    }
}
