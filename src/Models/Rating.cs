/*
 * A model holding only an integer Id, which the context exposes no table for.
 */
namespace MyProjectv2.Models
{
    public class Rating
    {
        public int Id { get; set; }
    }
}
