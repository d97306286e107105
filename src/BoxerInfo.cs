/*
 * Tracks one boxer's fight state on top of a Boxer data row. Equipped item Props are stored per
 * slot and add bonus attributes. These bonuses feed the derived Health, Stamina, Power, Resistance
 * and Speed values, which are scaled by GlobalHelper coefficients. Current health, stamina and
 * anger change through clamping property setters that run CheckHealth, CheckStamina or CheckAnger
 * and raise BoxerEvent notifications to onBoxerEvent subscribers. Any equipment change must end in
 * CalcProps so the cached extras match propsDict, and jabCoef must be computed after that because
 * it reads Power. The class also builds resource paths for the boxer's look and prices attribute
 * training.
 */
using Jalrinor.Excel.Json;
using Jalrinor.Datas.Sqlites;
using Jalrinor.Cs;
using UnityEngine;

using System;
using System.Linq;
using System.Collections.Generic;
using System.Reflection;

[Serializable]
public class BoxerInfo {

    /// <summary>
    /// Event of boxer change.
    /// </summary>
    public delegate void OnBoxerEvent(BoxerEvent boxerEvent);
    /// <summary>
    /// Subscribers receive every BoxerEvent raised by the Check methods. Each raise is guarded by a
    /// null check, so with no subscriber nothing is raised. In that case the death branch of
    /// CheckHealth also leaves canRecover unchanged.
    /// </summary>
    public event OnBoxerEvent onBoxerEvent;

    public enum BoxerEvent
    {
        HealthChange,
        Dead,
        Musth,
        ClinchReady,
        ClinchUnready,
        HealthLow,
        HealthNormal,
        StaminaLow,
        StaminaNormal
    }

    [SerializeField]
    public Boxer boxer;
    public float anger = 0;
    /// <summary>
    /// Stays at this value until Init, Reset or a CurrentHealth assignment passes it through the
    /// clamping setter.
    /// </summary>
    public float currentHealth = 1000000;
    public float currentStamina;
    public bool canRecover = true; 

    /// <summary>
    /// The clinch and knockdown counters are cleared by Init but not by Reset.
    /// </summary>
    public int clinchCount = 0;
    public int knockDownCount = 0;
    /// <summary>
    /// Stamina cost of one left jab, set by every constructor; CheckStamina reports StaminaLow
    /// while currentStamina is below it.
    /// </summary>
    public float jabCoef = 0;
    public float powerCoef = 1;
    public float resistanceCoef = 1;
    public float speedCoef = 1;
    public float staminaCostCoef = 1;
    public float staminaRecoverCoef = 1;
    public float healthRecoverCoef = 1;
    public float getupCoef = 1;
    public float rageCoef = 1;
    /// <summary>
    /// Cached sums of the Props bonuses in propsDict, rebuilt by CalcProps. They stay 0 for a boxer
    /// built without props or with OnlyBasicAttr set.
    /// </summary>
    private float extraPower = 0;
    private float extraResistance = 0;
    private float extraSpeed = 0;
    private float extraStamina = 0;
    private float extraHealth = 0;

    /// <summary>
    /// Keyed by slot name, which is both a BoxerProp constant and the matching public field name on
    /// Boxer. Values may be null, and the Calc methods skip null entries.
    /// </summary>
    private Dictionary<string, Props> propsDict = new Dictionary<string, Props>(); 
        /// <summary>
        /// AI Boxer.
        /// </summary>
        public BoxerInfo(Boxer boxer)
        {
            this.boxer = boxer;
            // 计算飞快出拳的体力消耗
            float attackCoef = BoxerUtils.GetAttackCoef(BoxerUtils.Strategy.attack_jab_left);
            // No props are loaded in this constructor, so Power, and with it jabCoef, rests on
            // base attributes only. For example, Power 50, attackCoef 0.2 and PunchStaminaCoef 0.5
            // give a jabCoef of 5.
            this.jabCoef = this.Power * attackCoef * GlobalHelper.PunchStaminaCoef;
        }

        /// <summary>
        /// Player Boxer 
        /// </summary>
        public BoxerInfo(Boxer boxer, List<Props> props)
        {
            this.boxer = boxer;
            // Each slot looks up its Props by the ID held in the matching Boxer field, searching
            // the list passed in. Keys use BoxerProp names, so later SetProp calls, whose
            // FieldName yields the same names, replace these entries instead of adding new ones.
            BoxingSqlite sqlite = BoxingSqlite.GetInstance();
            propsDict[BoxerProp.Body] = sqlite.GetProps(boxer.Body, props);
            propsDict[BoxerProp.HairColor] = sqlite.GetProps(boxer.HairColor, props);
            propsDict[BoxerProp.Face] = sqlite.GetProps(boxer.Face, props);
            propsDict[BoxerProp.Hair] = sqlite.GetProps(boxer.Hair, props);
            propsDict[BoxerProp.Moustache] = sqlite.GetProps(boxer.Moustache, props);
            propsDict[BoxerProp.Beard] = sqlite.GetProps(boxer.Beard, props);
            propsDict[BoxerProp.Gloves] = sqlite.GetProps(boxer.Gloves, props);
            propsDict[BoxerProp.Trunks] = sqlite.GetProps(boxer.Trunks, props);
            propsDict[BoxerProp.Shoes] = sqlite.GetProps(boxer.Shoes, props);
            propsDict[BoxerProp.MouthGuard] = sqlite.GetProps(boxer.MouthGuard, props);
            propsDict[BoxerProp.HandWrap] = sqlite.GetProps(boxer.HandWrap, props);
            propsDict[BoxerProp.GroinProtecter] = sqlite.GetProps(boxer.GroinProtecter, props);
            propsDict[BoxerProp.TattoShoulder] = sqlite.GetProps(boxer.TattoShoulder, props);
            propsDict[BoxerProp.TattoFront] = sqlite.GetProps(boxer.TattoFront, props);
            propsDict[BoxerProp.TattoBack] = sqlite.GetProps(boxer.TattoBack, props);
            propsDict[BoxerProp.Belt] = sqlite.GetProps(boxer.Belt, props);
            // CalcProps must run before jabCoef is set below, because Power includes ExtraPower;
            // in the other order the jab cost would leave out equipment bonuses.
            CalcProps();

            // 计算飞快出拳的体力消耗
            float attackCoef = BoxerUtils.GetAttackCoef(BoxerUtils.Strategy.attack_jab_left);
            this.jabCoef = this.Power * attackCoef * GlobalHelper.PunchStaminaCoef;
        }

        public BoxerInfo(BoxerInfo boxerInfo)
        {
            // The Boxer row is shallow-cloned, so SetProp's reflection writes on this copy change
            // only the copy's fields.
            boxer = boxerInfo.boxer.Clone() as Boxer;
            anger = boxerInfo.anger;
            currentHealth = boxerInfo.currentHealth;
            currentStamina = boxerInfo.currentStamina;
            canRecover = boxerInfo.canRecover;
            powerCoef = boxerInfo.powerCoef;
            resistanceCoef = boxerInfo.resistanceCoef;
            speedCoef = boxerInfo.speedCoef;
            staminaRecoverCoef = boxerInfo.staminaRecoverCoef;
            healthRecoverCoef = boxerInfo.healthRecoverCoef;
            // A new dictionary holding the same Props references, so equipping on the copy leaves
            // the source's slots unchanged.
            propsDict = boxerInfo.propsDict.
                Select(x => x).
                ToDictionary(x => x.Key, x => x.Value);
            // The extras and jabCoef are recomputed from the copied props rather than copied from
            // the source.
            CalcProps();

            // 计算飞快出拳的体力消耗
            float attackCoef = BoxerUtils.GetAttackCoef(BoxerUtils.Strategy.attack_jab_left);
            this.jabCoef = this.Power * attackCoef * GlobalHelper.PunchStaminaCoef;
        }

    #region Equip Props.
        /// <summary>
        /// Writes the prop's ID into the Boxer field named by FieldName via reflection, stores the
        /// prop under that same key and recomputes the extras. GetField returns null for a name
        /// with no public field on Boxer, and SetValue on that null throws NullReferenceException
        /// before propsDict changes.
        /// </summary>
        public void SetProp(Props prop)
        {
            string fieldName = FieldName(prop);
            FieldInfo field = boxer.GetType().GetField(fieldName);
            field.SetValue(boxer, prop.PropID);
            propsDict[fieldName] = prop;
            CalcProps();
        }

        public void SetProps(List<Props> props)
        {
            // Runs the same per-item steps as SetProp, but CalcProps runs once after the loop
            // instead of once per item.
            for (int i = 0; i < props.Count; i++)
            {
                Props prop = props[i];
                string fieldName = FieldName(prop);
                FieldInfo field = boxer.GetType().GetField(fieldName);
                field.SetValue(boxer, prop.PropID);
                propsDict[fieldName] = prop;
            }
            CalcProps();
        }

        /// <summary>
        /// Compares the prop's ID with the slot field's current boxed value, so an empty slot
        /// holding null gives false.
        /// </summary>
        public bool Equiped(Props prop)
        {
            string fieldName = FieldName(prop);
            FieldInfo field = boxer.GetType().GetField(fieldName);
            return prop.PropID.Equals(field.GetValue(boxer));
        }

        public bool Equiped(Skill skill)
        {
            return boxer.Skill1.Equals(skill.UID) || boxer.Skill2.Equals(skill.UID);
        }

        /// <summary>
        /// Index 2 checks Skill2; any other index, including 0 or 1, checks Skill1.
        /// </summary>
        public bool Equiped(Skill skill, int index)
        {
            return index == 2 ? boxer.Skill2.Equals(skill.UID) : boxer.Skill1.Equals(skill.UID);
        }
        
        public bool Equiped(RagePunch ragePunch)
        {
            return boxer.PowerPunch.Equals(ragePunch.UID);
        }

        /// <summary>
        /// Takes the text after the first underscore and drops anything after a second one: a
        /// SubPropType of "A_Gloves_X" gives "Gloves". A value with no underscore leaves index 1
        /// out of range and throws IndexOutOfRangeException.
        /// </summary>
        public static string FieldName(Props prop)
        {
            return prop.SubPropType.Split('_')[1];
        }

    #endregion

    #region 获取表情

        /// <summary>
        /// Slot names used as propsDict keys. Each must equal a public Boxer field name so that
        /// SetProp's reflection lookup and its dictionary key match.
        /// </summary>
        public class BoxerProp
        {
            public static string Body = "Body";
            public static string HairColor = "HairColor";
            public static string Face = "Face";
            public static string Hair = "Hair";
            public static string Moustache = "Moustache";
            public static string Beard = "Beard";
            public static string Gloves = "Gloves";
            public static string Trunks = "Trunks";
            public static string Shoes = "Shoes";
            public static string MouthGuard = "MouthGuard";
            public static string HandWrap = "HandWrap";
            public static string GroinProtecter = "GroinProtecter";
            public static string TattoShoulder = "TattoShoulder";
            public static string TattoFront = "TattoFront";
            public static string TattoBack = "TattoBack";
            public static string Belt = "Belt";

        }

        public string Name { get { return boxer.Name; } }

        string LowPath { get { return SysInfoManager.SysLevelHigh ? string.Empty : string.Empty; } }
        /// <summary>
        /// Texture paths are a folder, LowPath, a slash and the slot ID. The trunks, shoes and
        /// gloves paths add a "_D" suffix, so a Gloves ID of G1 gives a path ending in "/G1_D".
        /// </summary>
        public string BodyTexture { get { return "Textures/Skin" + LowPath + "/" + boxer.Body;  } }
        public string TrunkTexture { get { return "Textures/Trunks" + LowPath + "/" + boxer.Trunks + "_D";  } }
        public string ShoesTexture { get { return "Textures/Shoes" + LowPath + "/" + boxer.Shoes + "_D"; } }
        public string GlovesTexture { get { return "Textures/Gloves" + LowPath + "/" + boxer.Gloves + "_D"; } }
        /// <summary>
        /// The non-empty check keeps ToLower from being called on a null tattoo ID. A null or empty
        /// ID yields the folder path with nothing after the slash.
        /// </summary>
        public string TattoFrontTexture { get { return string.IsNullOrEmpty(boxer.TattoFront) ? 
                    "Textures/Tattoo" + LowPath + "/" + boxer.TattoFront : "Textures/Tattoo" + LowPath + "/" + boxer.TattoFront.ToLower(); } }
        public string TattoBackTexture { get { return string.IsNullOrEmpty(boxer.TattoBack) ? 
                    "Textures/Tattoo" + LowPath + "/" + boxer.TattoBack : "Textures/Tattoo" + LowPath + "/" + boxer.TattoBack.ToLower(); } }
        public string TattoShoulderTexture { get { return string.IsNullOrEmpty(boxer.TattoShoulder) ? 
                    "Textures/Tattoo" + LowPath + "/" + boxer.TattoShoulder : "Textures/Tattoo" + LowPath + "/" + boxer.TattoShoulder.ToLower(); } }

        /// <summary>
        /// Hair, moustache and beard prefabs sit under a folder named by the Face ID, so changing
        /// Face changes which set of these prefabs is loaded.
        /// </summary>
        public string HairPath { get { return "Prefabs/Boxer/" + boxer.Face + "/Hair/" + boxer.Hair; } }
        /// <summary>
        /// Returns an "r,g,b" string. A stored hair-color prop maps one of six known IDs to a fixed
        /// color, and an unknown ID keeps the gray default. With no prop stored for the slot, or a
        /// null one, a Boxer.HairColor value containing a comma is used as the RGB string directly;
        /// otherwise the result is gray.
        /// </summary>
        public string HairColor { get {
                string rgb = "128,128,128";
                Props prop;
                propsDict.TryGetValue(BoxerProp.HairColor, out prop);
                if (prop != null)
                {
                    switch (prop.PropID)
                    {
                        case "HairColor_01": // 灰色
                            {
                                rgb = "128,128,128";
                            }
                            break;
                        case "HairColor_02": // 金色
                            {
                                rgb = "244,189,57";
                            }
                            break;
                        case "HairColor_03": // 褐色
                            {
                                rgb = "173,97,0";
                            }
                            break;
                        case "HairColor_04": // 红色
                            {
                                rgb = "244,54,60";
                            }
                            break;
                        case "HairColor_05": // 紫色
                            {
                                rgb = "247,31,196";
                            }
                            break;
                        case "HairColor_06": // 黑色
                            {
                                rgb = "37,37,37";
                            }
                            break;
                    }
                }
                else if (!string.IsNullOrEmpty(boxer.HairColor) && boxer.HairColor.Contains(","))
                {
                    rgb = boxer.HairColor;
                }
            return rgb; }}
        public string MoustachePath { get { return "Prefabs/Boxer/" + boxer.Face + "/Moustache/" + boxer.Moustache; } }
        public string BeardPath { get { return "Prefabs/Boxer/" + boxer.Face + "/Beard/" + boxer.Beard; } }

        /// <summary>
        /// Removes spaces, then takes the part after the first underscore if there is one: "A_B C"
        /// gives "BC", and "AB" stays "AB".
        /// </summary>
        public string Nation { get { var splits = boxer.Nation.Replace(" ", string.Empty).Split('_'); return splits.Length > 1 ? splits[1] : splits[0]; } }

        public string FacePath { get { return "Prefabs/Boxer/Face/" + boxer.Face; } }

        /// <summary>
        /// The face texture depends on both IDs: the folder is named by Face and the file by Body.
        /// </summary>
        public string FaceTexture { get { return "Textures/Face" + LowPath + "/" + boxer.Face + "/" + boxer.Body;  } }


        /// <summary>
        /// The leading string.Empty turns the + chain into string concatenation. Win 10, Draw 1,
        /// Lose 2 and KO 5 give "10-1-2-5KO".
        /// </summary>
        public string Stat { get { return string.Empty + boxer.Win + "-" + boxer.Draw + "-" + boxer.Lose + "-" + boxer.KO + "KO"; } }

    #endregion

    #region 体力、体力、级别属性
        /// <summary>
        /// Maximum health is the base value plus the prop bonus, times a global correction;
        /// HealthWithoutCoef leaves that factor out.
        /// </summary>
        public float Health { get { return (boxer.Health + ExtraHealth) * GlobalHelper.HealthCorrectCoef; } }
        public float HealthWithoutCoef { get { return (boxer.Health + ExtraHealth); } }
        /// <summary>
        /// Clamps the value to 0..Health, then CheckHealth raises events on every assignment, even
        /// when the value did not change.
        /// </summary>
        public float CurrentHealth { get { return currentHealth; } set { currentHealth = Mathf.Max(0, Mathf.Min(Health, value)); CheckHealth(); } }
        /// <summary>
        /// The getter returns 1 when Health is 0 or less instead of dividing by it. The setter caps
        /// only at Health and writes the field directly, so it raises no events.
        /// </summary>
        public float HealthPercent { get { return Health <= 0 ? 1 : (currentHealth / Health); } set { currentHealth = Math.Min(value * Health, Health); } }

        public float Stamina { get { return (boxer.Stamina + ExtraStamina) * GlobalHelper.StaminaCorrectCoef; } }
        /// <summary>
        /// Clamps the value to 0..Stamina; CheckStamina then raises StaminaLow or StaminaNormal on
        /// every assignment. The StaminaPercent setter below writes the field directly and raises
        /// nothing.
        /// </summary>
        public float CurrentStamina { get { return currentStamina; } set { currentStamina = Mathf.Max(0, Mathf.Min(Stamina, value)); CheckStamina();  } }
        public float StaminaPercent { get { return (currentStamina / Stamina); } set { currentStamina = Math.Min(value * Stamina, Stamina); } }

        public float Power { get { return (boxer.Power + ExtraPower) * GlobalHelper.PowerCorrectCoef; } }
        public float Resistance { get { return (boxer.Resistance + ExtraResistance) * GlobalHelper.ResistanceCorrectCoef * resistanceCoef; } }
        /// <summary>
        /// Resistance and Speed are also multiplied by resistanceCoef and speedCoef, while Power
        /// applies only the global correction.
        /// </summary>
        public float Speed { get { return (boxer.Speed + ExtraSpeed) * GlobalHelper.SpeedCorrectCoef * speedCoef; } }

        /// <summary>
        /// Caps the value at 1 with no lower bound, so assigning 1.4 stores 1 and raises Musth
        /// through CheckAnger. Writing the anger field directly, as Reset does, raises nothing.
        /// </summary>
        public float Anger { get { return anger; } set { anger = System.Math.Min(1, value); CheckAnger(); } }

        /// <summary>
        /// With OnlyBasicAttr set, the extras keep their previous values, which are 0 unless an
        /// earlier CalcProps call filled them.
        /// </summary>
        private void CalcProps()
        {
            if (!boxer.OnlyBasicAttr)
            {
            CalcExtraPower();
            CalcExtraResistance();
            CalcExtraSpeed();
            CalcExtraStamina();
            CalcExtraHealth();
            }
        }

        public float ExtraPower { get { return extraPower; } }
        /// <summary>
        /// Each Calc method restarts its sum at 0 and adds that attribute from every non-null prop.
        /// Calling it again after a slot change therefore gives a fresh total, not a running one.
        /// </summary>
        private void CalcExtraPower()
        {
            extraPower = 0;
            foreach (Props prop in propsDict.Values)
            {
                if (prop != null)
                {
                    extraPower += prop.Power;
                }
            }
        }

        public float ExtraResistance { get { return extraResistance; } }
        private void CalcExtraResistance()
        {
            extraResistance = 0;
            foreach (Props prop in propsDict.Values)
            {
                if (prop != null)
                {
                    extraResistance += prop.Resistance;
                }
            }
        }

        public float ExtraSpeed { get { return extraSpeed; } }
        private void CalcExtraSpeed()
        {
            extraSpeed = 0;
            foreach (Props prop in propsDict.Values)
            {
                if (prop != null)
                {
                    extraSpeed += prop.Speed;
                }
            }
        }

        public float ExtraStamina { get { return extraStamina; } }
        private void CalcExtraStamina()
        {
            extraStamina = 0;
            foreach (Props prop in propsDict.Values)
            {
                if (prop != null)
                {
                    extraStamina += prop.Stamina;
                }
            }
        }

        
        public float ExtraHealth { get { return extraHealth; } }
        private void CalcExtraHealth()
        {
            extraHealth = 0;
            foreach (Props prop in propsDict.Values)
            {
                if (prop != null)
                {
                    extraHealth += prop.Health;
                }
            }
        }

        /// <summary>
        /// Runs three steps in order: a death-or-clinch check, a low-health warning check, then
        /// HealthChange. At or below 0.1, health snaps to 0. If a subscriber exists, canRecover is
        /// then cleared and Dead followed by ClinchUnready is raised. Otherwise ClinchReady or
        /// ClinchUnready is chosen by comparing HealthPercent with GlobalHelper.ClinchHP.
        /// </summary>
        protected void CheckHealth()
        {
            if (currentHealth <= 0.1f)
            {
                currentHealth = 0;
                if (onBoxerEvent != null)
                {
                    canRecover = false;
                    onBoxerEvent(BoxerEvent.Dead);
                    onBoxerEvent(BoxerEvent.ClinchUnready);
                }
            }
            else if (HealthPercent <= GlobalHelper.ClinchHP)
            {
                if (onBoxerEvent != null)
                {
                    onBoxerEvent(BoxerEvent.ClinchReady);
                }
            }
            else if (HealthPercent > GlobalHelper.ClinchHP)
            {
                if (onBoxerEvent != null)
                {
                    onBoxerEvent(BoxerEvent.ClinchUnready);
                }
            }

            // At death this step raises neither HealthLow nor HealthNormal; otherwise a
            // HealthPercent at or below LowHPWarning gives HealthLow. For example, setting health
            // to 0.05 raises Dead, ClinchUnready and HealthChange, in that order.
            if (currentHealth <= 0.1f)
            {
            }
            else if (HealthPercent <= GlobalHelper.LowHPWarning)
            {
                if (onBoxerEvent != null)
                {
                    onBoxerEvent(BoxerEvent.HealthLow);
                }
            }
            else if (HealthPercent > GlobalHelper.LowHPWarning)
            {
                if (onBoxerEvent != null)
                {
                    onBoxerEvent(BoxerEvent.HealthNormal);
                }
            }

            // HealthChange is raised after the state events on every call that has a subscriber.
            if (onBoxerEvent != null)
            {
                onBoxerEvent(BoxerEvent.HealthChange);
            }
        }

        protected void CheckStamina()
        {
            // Low means too little stamina for one left jab, as measured by jabCoef.
            if (currentStamina < jabCoef)
            {
                if (onBoxerEvent != null)
                {
                    onBoxerEvent(BoxerEvent.StaminaLow);
                }
            }
            else 
            {
                if (onBoxerEvent != null)
                {
                    onBoxerEvent(BoxerEvent.StaminaNormal);
                }
            }
        }

        protected void CheckAnger()
        {
            if (anger >= 1 && onBoxerEvent != null)
            {
                onBoxerEvent(BoxerEvent.Musth);
            }
        }

        /// <summary>
        /// Multiplies by Time.deltaTime, so the gain is Health × HealthCoef × healthRecoverCoef per
        /// second of frame time. With Health 1000, HealthCoef 0.01, a coefficient of 1 and a 0.02 s
        /// frame, 0.2 is added and then clamped by the setter. Nothing is added while canRecover is
        /// false, as after a death raised with a subscriber.
        /// </summary>
        public void RecoverHealth()
        {
            // 恢复体力为0时，不能恢复体力
            if (canRecover)
            {
                float addHealth = Time.deltaTime * Health * GlobalHelper.HealthCoef * healthRecoverCoef;
                CurrentHealth += addHealth;
            }
        }

        /// <summary>
        /// Follows the same per-frame scheme as RecoverHealth, using Stamina, StaminaCoef and
        /// staminaRecoverCoef, and is likewise blocked while canRecover is false.
        /// </summary>
        public void RecoverStamina()
        {
            // 恢复体力为0时，不能恢复体力
            if (canRecover)
            {
                float addStamina = Time.deltaTime * Stamina * GlobalHelper.StaminaCoef * staminaRecoverCoef;
                CurrentStamina += addStamina;
            }
        }

        /// <summary>
        /// Restores half of each maximum through the setters, so health and stamina events fire,
        /// and only afterwards re-enables recovery.
        /// </summary>
        public void RecoverSuccess()
        {
            CurrentHealth = 0.5f * Health;
            CurrentStamina = 0.5f * Stamina;
            canRecover = true;  // 现设定为start回合中，体力达到休克的一半时开始恢复
        }

        /// <summary>
        /// Init is Reset plus clearing the clinch and knockdown counters.
        /// </summary>
        public void Init()
        {
            Reset();
            clinchCount = 0;
            knockDownCount = 0;
        }

        /// <summary>
        /// Full health and stamina go through the setters and raise their events, while anger is
        /// zeroed on the field without raising Musth.
        /// </summary>
        public void Reset()
        {
            CurrentHealth = Health;
            CurrentStamina = Stamina;
            anger = 0;
            canRecover = true;
        }

    #endregion
        public override string ToString()
        {
            return ClassHelper.ToString(this);
        }


        // Boxers Trainning
        public enum AttributeType
        {
            Power,
            Resistance,
            Speed,
            Stamina,
            Health
        }

        /// <summary>
        /// Training is priced in Bucks once the base attribute has risen at least
        /// MinPointsDiffForBucks above its initial value, and in Coins otherwise. The check uses
        /// base values on Boxer, without prop bonuses or correction factors.
        /// </summary>
        public string GetUpdateCurrency(AttributeType attributeType)
        {
            string currency = "Coins";

            float currentPoints = 0;
            switch (attributeType)
            {
                case AttributeType.Power: currentPoints = (boxer.Power - GlobalHelper.PowerInit); break;
                case AttributeType.Resistance: currentPoints = (boxer.Resistance - GlobalHelper.ResistanceInit); break;
                case AttributeType.Speed: currentPoints = (boxer.Speed - GlobalHelper.SpeedInit); break;
                case AttributeType.Stamina: currentPoints = (boxer.Stamina - GlobalHelper.StaminInit); break;
                case AttributeType.Health: currentPoints = (boxer.Health - GlobalHelper.HealthInit); break;
            }
            if (currentPoints >= GlobalHelper.MinPointsDiffForBucks)
            {
                currency = "Bucks";
            }
            return currency;
        }

        /// <summary>
        /// Repeats GetUpdateCurrency's choice of currency, then prices one more point as unit cost
        /// × (points gained + 1). The price is capped at that currency's maximum and truncated to
        /// int: with UnitTrainingCoins 10 and 4 points gained, the price is 50.
        /// </summary>
        public int GetUpdateCount(AttributeType attributeType)
        {
            int currency = 0;

            string type = "Coins";

            float currentPoints = 0;
            switch (attributeType)
            {
                case AttributeType.Power: currentPoints = (boxer.Power - GlobalHelper.PowerInit); break;
                case AttributeType.Resistance: currentPoints = (boxer.Resistance - GlobalHelper.ResistanceInit); break;
                case AttributeType.Speed: currentPoints = (boxer.Speed - GlobalHelper.SpeedInit); break;
                case AttributeType.Stamina: currentPoints = (boxer.Stamina - GlobalHelper.StaminInit); break;
                case AttributeType.Health: currentPoints = (boxer.Health - GlobalHelper.HealthInit); break;
            }
            if (currentPoints >= GlobalHelper.MinPointsDiffForBucks)
            {
                type = "Bucks";
            }

            if (type.Equals("Coins"))
            {
                currency = (int)Math.Min(GlobalHelper.MaxTrainingCoins, GlobalHelper.UnitTrainingCoins * (currentPoints + 1));
            }
            else
            {
                currency = (int)Math.Min(GlobalHelper.MaxTrainingBucks, GlobalHelper.UnitTrainingBucks * (currentPoints + 1));
            }
            // An attribute already at or above its maximum returns -1 in place of a price.
            switch (attributeType)
            {
                case AttributeType.Power: if (boxer.Power >= GlobalHelper.MaxPower) { currency = -1; } break;
                case AttributeType.Resistance: if (boxer.Resistance >= GlobalHelper.MaxResistance) { currency = -1; } break;
                case AttributeType.Speed: if (boxer.Speed >= GlobalHelper.MaxSpeed) { currency = -1; } break;
                case AttributeType.Stamina: if (boxer.Stamina >= GlobalHelper.MaxStamina) { currency = -1; } break;
                case AttributeType.Health: if (boxer.Health >= GlobalHelper.MaxHealth) { currency = -1; } break;
            }
            // The global cost coefficient scales every result, the -1 included, and the product is
            // truncated: a coefficient of 2 turns -1 into -2, and 0.5 turns it into 0.
            return (int)(currency * BoxingPref.GetInstance().coefTrainingCost);
        }
    }
