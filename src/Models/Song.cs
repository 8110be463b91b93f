/*
 * Holds one song's name and link, tied through RatingId and SourceId to one Rating and one Source.
 */
using System.Web;
namespace MyProjectv2.Models
{
    public class Song
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int RatingId { get; set; }
        public string Link { get; set; }

        public int SourceId { get; set; }

        public virtual Rating Rating { get; set; }
        public virtual Source Source { get; set; }
    }
}
