/*
 * Describes a named source with a type and a genre, and holds the songs that belong to it.
 */
using System;
using System.Collections.Generic;
using System.Web;

namespace MyProjectv2.Models
{
    public class Source
    {
        public Source()
        {
            // Starting Songs as an empty set lets callers add songs to a new Source without a null
            // check.
            this.Songs = new HashSet<Song>();
        }

        public int Id { get; set; }
        public string Name { get; set; }

        public string Type { get; set; }

        public string Genre { get; set; }

        public virtual ICollection<Song> Songs { get; set; }
    }
}
