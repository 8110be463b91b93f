/*
 * Declares user storage operations: lookup by a sample User, add, remove, change, and two
 * true-or-false existence checks.
 */
using MyProjectv2.Models;
using System.Collections.Generic;
using System.Web;

namespace MyProjectv2.Models.Interfaces
{
    public interface IuserInterface
    {
        List<User> Search(User obj);
        void Add(User obj);
        void Delete(User obj);
        void Update(User obj);
        bool SearchUp(User obj);
        bool SearchIn(User obj);
    }
}
