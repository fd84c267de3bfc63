/*
 * Adds users to the database over one connection, skipping any user whose card number already has
 * a row.
 */
using System.Collections.Generic;
using System.Data;


using Dapper;




namespace Symerix.Net.Database {
    public class MiUserProvider: MiProvider<MiUser>
    {
       

       public virtual int Insert(List<MiUser> entitys)
        {
            using (IDbConnection cn = GetSqlConnection())
            {
                
                int result = 0;
                foreach (MiUser item in entitys)
                {
                    // The result holds only the last insert's value; it stays 0 if the list is
                    // empty or every card number already exists.
                    if (cn.RecordCount<MiUser>("where cardno=@CardNo ", new { CardNo = item.CardNo })==0)
                    {
                      result = cn.Insert(item).Value;
                    }
                }
                
                    
                return result;
            }
        }
    }
}
