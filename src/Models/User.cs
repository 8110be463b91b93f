/*
 * Holds a user's name, email, login name and password, along with the ratings linked to that user.
 */
using System.Collections.Generic;
using System.Web;
using System.Data.SqlClient;

namespace MyProjectv2.Models
{
    public class User
    {
        public User()
        {
            // Ratings starts as an empty set, so a new User can take ratings at once and callers
            // never see null.
            this.Ratings = new HashSet<Rating>();
        }

        public int Id { get; set; }
        public string Name { get; set; }
        public string Email { get; set; }
        public string UserName { get; set; }
        public string Password { get; set; }
        public virtual ICollection<Rating> Ratings { get; set; }
    }
}
