using System.Linq;
using System.Data.Entity; 

namespace DAL
{
    // Database connection and migration setting
    public class AppDbContext:DbContext
    {
        /// <summary>
        /// Each new context re-registers the initializer; any model change drops the database and
        /// all its data.
        /// </summary>
        public AppDbContext()
            // if the database connection is shared, then here it should give the correct connection property from connectionStrings
            : base("name=DataBaseConnectionStr")
        {
            // Database settings migration policies 
            Database.SetInitializer<AppDbContext>(new DropCreateDatabaseIfModelChanges<AppDbContext>());
        }
    }
}
