/*
 * User row of table MiUser; the Insert extension writes every property but ID, so the database
 * assigns that key.
 */
using System;

namespace Symerix.Net.Database
{
    /// <summary>
    /// 用户
    /// </summary>
    public class MiUser
    {
        public int ID { get; set; }
        // 卡号（十六进制）
        public string CardNo { get; set; }
        // 姓名
        public string Caption { get; set; }
        public string Address { get; set; }
        public DateTime CreationDate { get; set; }
    }
}
