// Stand-in for the Dapper.SimpleCRUD package, which no registry here serves. It holds only the two
// extension methods that Symerix.Net calls (RecordCount and Insert), written for this project and
// doing the real work through Dapper: the table is named after the entity's class, and the ID key
// is left to the database (MariaDB's AUTO_INCREMENT).
using System;
using System.Data;
using System.Linq;

namespace Dapper
{
    public static class SimpleCRUD
    {
        /// <summary>
        /// Counts the rows of T's table that match the conditions ("where ...", may be empty).
        /// </summary>
        public static int RecordCount<T>(this IDbConnection connection, string conditions = "", object parameters = null)
        {
            return connection.ExecuteScalar<int>(string.Format("select count(1) from {0} {1}", typeof(T).Name, conditions), parameters);
        }

        /// <summary>
        /// Inserts every public property of the entity but ID, and returns the key the database gave it.
        /// </summary>
        public static int? Insert<TEntity>(this IDbConnection connection, TEntity entityToInsert)
        {
            var columns = typeof(TEntity).GetProperties()
                .Where(p => p.CanRead && p.CanWrite && !string.Equals(p.Name, "ID", StringComparison.OrdinalIgnoreCase))
                .Select(p => p.Name).ToList();
            string sql = string.Format("insert into {0} ({1}) values ({2}); select last_insert_id();",
                typeof(TEntity).Name, string.Join(", ", columns), string.Join(", ", columns.Select(c => "@" + c)));
            return connection.ExecuteScalar<int?>(sql, entityToInsert);
        }
    }
}
