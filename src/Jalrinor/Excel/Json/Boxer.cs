/*
 * Holds the data row for one boxer: base attributes, equipment and skill IDs by slot, fight record
 * and shop fields, with UID marked as the primary key column.
 */
using System;

using Jalrinor.Cs;
using Jalrinor.Datas.Sqlites;
using Jalrinor.Datas.Sqlites.Orm.Attributes;
using Jalrinor.Excel.Json;
namespace Jalrinor.Excel.Json
{
    [System.Serializable]
    public class Boxer : ICloneable
    {
        [Column(IsPrimaryKey = true)]
        public string UID;
        public string ObjectType;
        
        public int No;
        public int orderCol;
        public string Name;
        public string Nation;
        public string Career;

        public float Power;
        public float Resistance;
        public float Speed;
        public float Stamina;
        public float Health;

        public string PowerPunch;
        public string Skill1;
        public string Skill2;
        public float ATK_AI;
        public float DEF_AI;
        public string Body;
        public string Face;

        public string Hair;
        public string Moustache;
        public string Beard;
        public string Gloves;
        public string Trunks;
        public string Shoes;
        public string MouthGuard;
        public string HandWrap;
        public string GroinProtecter;
        public string TattoShoulder;
        public string TattoFront;
        public string TattoBack;
        public string Belt;
        public string HairColor;

        public int Win;
        public int Lose;
        public int Draw;
        public int KO;


        // 是否被锁定
        public bool Locked;

        public string Currency;
        public int NumCurrency;

        // 胜利奖励金币
        public int AwardCoins;

        public bool OnlyBasicAttr = false;
        public Boxer()
        {

        }


        /// <summary>
        /// Two Boxer objects are equal when their UID strings match, whatever their other fields
        /// hold; anything that is not a Boxer is never equal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj != null && obj is Boxer)
            {
                return UID.Equals(((Boxer)obj).UID);
            }
            return false;
        }

        /// <summary>
        /// MemberwiseClone copies each field. All fields are strings, numbers or bools, so
        /// assigning a field on the clone, as BoxerInfo's reflection-based SetProp does, leaves the
        /// original unchanged.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }



    }
}
