/*
 * Declares operations for finding Song records that match a sample Song, and for adding, removing
 * and changing them.
 */
using MyProjectv2.Models;
using System.Collections.Generic;
using System.Web;

namespace MyProjectv2.Models.Interfaces
{
    public interface IsongInterface
    {
        List<Song> Search(Song obj);
        void Add(Song obj);
        void Delete(Song obj);
        void Update(Song obj);

    }
}
