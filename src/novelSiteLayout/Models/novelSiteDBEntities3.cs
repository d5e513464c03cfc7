/*
 * Entity Framework context that reads its connection from the configuration entry named
 * novelSiteDBEntities3 and exposes admins, novels and comment rows as sets.
 */
using System.Web;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;

namespace novelSiteLayout.Models
{
    public class novelSiteDBEntities3 : DbContext
    {
        public novelSiteDBEntities3()
            : base("name=novelSiteDBEntities3")
        {

        }

        protected override void OnModelCreating(DbModelBuilder modelBuilder)
        {
            // Throwing here stops Code First from building a model, so the context works only with
            // model metadata supplied through that connection string.
            throw new UnintentionalCodeFirstException();
        }

        public DbSet<Admin> Admins { get; set; }
        public DbSet<novel> novels { get; set; }
        public DbSet<user> users { get; set; }
    }

}
