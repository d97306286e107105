/*
 * Serializable key-value row whose key column is the primary key.
 */
using System;
using Jalrinor.Datas.Sqlites.Orm.Attributes;

namespace Jalrinor.Excel.Json
{
    [Serializable]
    public class DbInfo
    {
        [Column(IsPrimaryKey = true)]
        public string key;
        public string value;
        /// <summary>
        /// Equality looks only at key, so two rows with the same key and different values compare
        /// equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if(obj != null && obj is DbInfo)
            {
                return key.Equals(((DbInfo)obj).key);
            }
            return false;
        }
    }
}
