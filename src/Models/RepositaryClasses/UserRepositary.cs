/*
 * Reads and writes User rows through a MyDataBaseEntities1 context that each method creates and
 * disposes before it returns, so no state carries over between calls. Lookups and updates match
 * rows on UserName alone. SearchIn also requires the Password to match exactly.
 */
using MyProjectv2.Models.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace MyProjectv2.Models.RepositaryClasses
{
    public class UserRepositary : IuserInterface
    {
        /// <summary>
        /// Returns every user whose UserName equals obj.UserName, or an empty list when none match.
        /// </summary>
        public List<User> Search(User obj)
        {
            List<User> result = new List<User>();

            using (MyDataBaseEntities1 maindb = new MyDataBaseEntities1())
            {
                List<User> tmp = maindb.Users.Where(x => (x.UserName == obj.UserName)).ToList();
                foreach (User us in tmp)
                {
                    result.Add(us);
                }
            }
            return result;
        }
        /// <summary>
        /// True only when some row matches both UserName and Password. ToList never yields null, so
        /// the count alone makes the result false.
        /// </summary>
        public bool SearchIn(User obj)
        {
            bool result = true;
            using (MyDataBaseEntities1 maindb = new MyDataBaseEntities1())
            {
                List<User> tmp = maindb.Users.Where(x => (x.UserName == obj.UserName) && (x.Password == obj.Password)).ToList();
                if (tmp == null || tmp.Count == 0)
                {
                    result = false;
                }
            }
            return result;
        }
        /// <summary>
        /// True when any row has obj.UserName, whatever its password.
        /// </summary>
        public bool SearchUp(User obj)
        {
            bool result = true;

            using (MyDataBaseEntities1 maindb = new MyDataBaseEntities1())
            {
                List<User> tmp = maindb.Users.Where(x => (x.UserName == obj.UserName)).ToList();
                if (tmp == null || tmp.Count == 0)
                {
                    result = false;
                }
            }
            return result;
        }
        public void Add(User obj)
        {
            using (MyDataBaseEntities1 maindb = new MyDataBaseEntities1())
            {
                maindb.Users.Add(obj);
                maindb.SaveChanges();
            }

        }

        public void Delete(User obj)
        {
            using (MyDataBaseEntities1 maindb = new MyDataBaseEntities1())
            {
                maindb.Users.Remove(obj);
                maindb.SaveChanges();
            }
        }

        public void Update(User obj)
        {
            using (MyDataBaseEntities1 maindb = new MyDataBaseEntities1())
            {
                // First throws when no user has this UserName. Only Name, Email and Password are
                // copied, so the stored Id and UserName stay unchanged.
                User tmp = maindb.Users.Where(x => (x.UserName == obj.UserName)).First();
                tmp.Name = obj.Name;
                tmp.Email = obj.Email;
                tmp.Password = obj.Password;
                // The row was loaded by this same context, so SaveChanges writes the three copied
                // fields back.
                maindb.SaveChanges();
            }
        }
    }
}
