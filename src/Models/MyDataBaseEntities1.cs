/*
 * Entity Framework Core context over PostgreSQL that exposes sources, songs and users as tables.
 * Its connection string comes from the MyDataBaseEntities1 entry in the application's config, so a
 * missing entry throws NullReferenceException.
 */
using System.Configuration;
using Microsoft.EntityFrameworkCore;

namespace MyProjectv2.Models
{
    public class MyDataBaseEntities1 : DbContext
    {
        public DbSet<Source> Sources { get; set; }
        public DbSet<Song> Songs { get; set; }
        public DbSet<User> Users { get; set; }

        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            optionsBuilder.UseNpgsql(ConfigurationManager.ConnectionStrings["MyDataBaseEntities1"].ConnectionString);
        }
    }
}
