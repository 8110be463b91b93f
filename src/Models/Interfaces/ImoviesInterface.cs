/*
 * Declares operations for finding Source records, either by a character with genre and type
 * filters or by name, and for adding, removing and changing them.
 */
using MyProjectv2.Models;
using System;
using System.Collections.Generic;
using System.Web;

namespace MyProjectv2.Models.Interfaces
{
    public interface ImoviesInterface
    {
        List<Source> Search(Char keyword, string genre, string type);
        Source Search(string name);
        void Add(Source obj);
        void Delete(Source obj);
        void Update(Source obj);
    }
}
