/*
 * Describes one achievement record with a primary-key number, display columns flagged for upgrade,
 * and reward, icon and progress fields; two records count as equal whenever their NO values match.
 */
using System;
using Jalrinor.Datas.Sqlites.Orm.Attributes;

namespace Jalrinor.Excel.Json
{
    [System.Serializable]
    public class Achievements
    {
        [Column(IsPrimaryKey=true)]
        public int NO;
        [Column(Upgrade = true)]
        public int orderCol;
        [Column(Upgrade = true)]
        public string Name;
        [Column(Upgrade = true)]
        public string Description;
        [Column(Upgrade = true)]
        public string Reward;
        public int nReward;
        public string Achieve;
        public string Icon;
        public override bool Equals(object obj)
        {

            // Only NO is compared, so records differing in name or reward still compare equal.
            return NO.Equals(((Achievements)obj).NO);
        }
    }

}
