using System.Collections.Generic;
using System.Data;
using System.Linq;
using Dapper;
using MySqlConnector;

namespace Symerix.Net.Database
{
    /// <summary>
    /// 数据访问基类：表名即实体类名
    /// </summary>
    public class MiProvider<T>
    {
        /// <summary>
        /// Name of the connection string in the program's config.
        /// </summary>
        private const string ConnectionStringsName = "Symerix";

        /// <summary>
        /// Opens a connection to the database named by the program's config; the caller disposes it.
        /// </summary>
        public IDbConnection GetSqlConnection()
        {
            MySqlConnection cn = new MySqlConnection(new AppConfig().GetConnectionStrings(ConnectionStringsName));
            cn.Open();
            return cn;
        }

        /// <summary>
        /// Rows of T's table; conditions is a "where ..." clause (or null) whose values come in parameters.
        /// </summary>
        public virtual List<T> GetAll(string conditions, object parameters)
        {
            using (IDbConnection cn = GetSqlConnection())
            {
                return cn.Query<T>(string.Format("select * from {0} {1}", typeof(T).Name, conditions), parameters).ToList();
            }
        }
    }
}
