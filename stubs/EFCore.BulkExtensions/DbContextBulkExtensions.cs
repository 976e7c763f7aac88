// Stand-in for the EFCore.BulkExtensions library, which NuGet does not serve here.
// Only the two calls the program makes: BulkInsert and BulkUpdate on a DbContext, done with
// plain EF Core, so the rows are in the database when the call returns.
using System.Collections.Generic;
using Microsoft.EntityFrameworkCore;

namespace EFCore.BulkExtensions
{
    public static class DbContextBulkExtensions
    {
        public static void BulkInsert<T>(this DbContext context, IList<T> entities) where T : class
        {
            if (entities.Count == 0) return;
            context.Set<T>().AddRange(entities);
            context.SaveChanges();
        }

        public static void BulkUpdate<T>(this DbContext context, IList<T> entities) where T : class
        {
            if (entities.Count == 0) return;
            context.Set<T>().UpdateRange(entities);
            context.SaveChanges();
        }
    }
}
