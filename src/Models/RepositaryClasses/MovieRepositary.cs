/*
 * Stores and queries Source rows through the MyDataBaseEntities1 context. Every method opens a new
 * context and disposes it when the call ends. The letter search filters by type and genre in the
 * database, then compares first characters in memory. Name lookup, add, delete and update each
 * work on a single row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using MyProjectv2.Models;
using MyProjectv2.Models.Interfaces;

namespace MyProjectv2.Models.RepositaryClasses
{
    class MovieRepositary : ImoviesInterface
    {
        public List<Source> Search(char keyword, string genre, string type)
        {
            List<Source> list = new List<Source>();
            using (MyDataBaseEntities1 obj = new MyDataBaseEntities1()) 
            {
                var sources = obj.Sources.Where(x => x.Type == type && x.Genre == genre).ToList();

                foreach (Source i in sources) 
                {
                    // PadRight(1) turns an empty name into one space, so name[0] always exists:
                    // 'Titanic' gives 'T' and '' gives ' '.
                    string name = i.Name.PadRight(1).Substring(0,1);
                    
                    if (name[0] == keyword) 
                    {
                        list.Add(i);
                    }
                }
            }
            return list;
        }
        public Source Search(string name)
        {
            using (MyDataBaseEntities1 obj = new MyDataBaseEntities1())
            {
                var matches = obj.Sources.Where(x => x.Name == name);
                // FirstOrDefault returns the first row with exactly this name, or null when there
                // is none.
                Source sou = matches.FirstOrDefault();
                return sou;
            }
        }
        public void Add(Source obj)
        {
            using (MyDataBaseEntities1 obj1 = new MyDataBaseEntities1())
            {
                obj1.Sources.Add(obj);
                obj1.SaveChanges();
            }
        }
        public void Delete(Source obj)
        {
            using (MyDataBaseEntities1 obj1 = new MyDataBaseEntities1())
            {
                obj1.Sources.Remove(obj);
                obj1.SaveChanges();
            }
        }
        public void Update(Source obj)
        {
            using (MyDataBaseEntities1 obj1 = new MyDataBaseEntities1())
            {
                var matches = obj1.Sources.Where(x => x.Id == obj.Id);
                // First throws InvalidOperationException when no row has the given Id. Only Name,
                // Type and Genre are copied onto the loaded row before saving.
                Source sou = matches.First();
                sou.Name = obj.Name;
                sou.Type = obj.Type;
                sou.Genre = obj.Genre;
                obj1.SaveChanges();
            }
        }

    }
}
