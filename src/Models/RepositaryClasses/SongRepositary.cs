/*
 * Stores and queries Song rows, creating and disposing a MyDataBaseEntities1 context inside every
 * method. Search returns the songs whose Id equals the given song's Id, and Add, Delete and Update
 * each save their change at once.
 */
using MyProjectv2.Models;
using MyProjectv2.Models.Interfaces;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace MyProjectv2.Models.RepositaryClasses
{
    public class SongRepositary : IsongInterface
    {
        public List<Song> Search(Song obj)
        {
            List<Song> list = new List<Song>();
            using (MyDataBaseEntities1 obj1 = new MyDataBaseEntities1())
            {
                // ToList runs the query while the context is still open, and the songs are then
                // copied into the returned list.
                var songs = obj1.Songs.Where(x => x.Id == obj.Id).ToList();

                foreach (Song i in songs) 
                {
                    list.Add(i);
                }
            }
            return list;
        }
        public void Add(Song obj)
        {
            using (MyDataBaseEntities1 obj1 = new MyDataBaseEntities1())
            {
                obj1.Songs.Add(obj);
                obj1.SaveChanges();
            }
        }
        public void Delete(Song obj)
        {
            using (MyDataBaseEntities1 obj1 = new MyDataBaseEntities1())
            {
                obj1.Songs.Remove(obj);
                obj1.SaveChanges();
            }
        }
        public void Update(Song obj)
        {
            using (MyDataBaseEntities1 obj1 = new MyDataBaseEntities1())
            {
                var matches = obj1.Songs.Where(x => x.Id == obj.Id);
                // First throws when no song has this Id. Name and SourceId are overwritten, while
                // the stored Link keeps its value.
                Song song = matches.First();
                song.Name = obj.Name;
                song.SourceId = obj.SourceId;
                obj1.SaveChanges();
            }
        }
    }
}
