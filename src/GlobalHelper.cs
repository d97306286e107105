/// <summary>
/// Tuning numbers of the fight, the gym and the economy. Percent values are shares of 1.
/// </summary>
public static class GlobalHelper {

	// Attributes: a boxer's Health is its row value times HealthCorrectCoef.
	public const float PowerCorrectCoef = 1f;
	public const float ResistanceCorrectCoef = 1f;
	public const float SpeedCorrectCoef = 1f;
	public const float StaminaCorrectCoef = 1f;
	public const float HealthCorrectCoef = 10f;

	// A new player's attributes, and the caps.
	public const float PowerInit = 20f;
	public const float ResistanceInit = 25f;
	public const float SpeedInit = 30f;
	public const float StaminInit = 40f;
	public const float HealthInit = 50f;
	public const float MaxPower = BoxerUtils.MAX_POWER;
	public const float MaxResistance = BoxerUtils.MAX_RESISTANCE;
	public const float MaxSpeed = BoxerUtils.MAX_SPEED;
	public const float MaxStamina = BoxerUtils.MAX_STAMINA;
	public const float MaxHealth = BoxerUtils.MAX_HEALTH;

	// Animation speed range, from no Speed to MaxSpeed.
	public const float YXSpeedMin = 0.8f;
	public const float YXSpeedMax = 1.5f;

	// Punches.
	public const float AttackCoef_Jab = 1f;
	public const float AttackCoef_Hook = 1.5f;
	public const float AttackCoef_Uppercut = 2f;
	public const float AttackCoef_PowerPunch = 5f;
	public const float PunchStaminaCoef = 0.1f;
	// Resistance taken off a punch when blocking and when not.
	public const int DefenceCoef_OK = 1;
	public const int DefenceCoef_Failed = 0;
	public const float DodgeRecoverST = 0.1f;

	// Regeneration per second, as shares of Health and Stamina.
	public const float HealthCoef = 0.002f;
	public const float StaminaCoef = 0.1f;
	public const float RoundRecoverHPRatio = 0.3f;
	public const float RoundRecoverDecay = 0.8f;

	// Health shares that open the clinch and show the low health warning.
	public const float ClinchHP = 0.3f;
	public const float LowHPWarning = 0.25f;

	// Rage: each hit adds clamp(damage * RageCoef / Health, MinRage, MaxRage) / FullRageValue.
	public const float RageCoef = 100f;
	public const int MinRage = 5;
	public const int MaxRage = 30;
	public const float FullRageValue = 100f;

	// Clinch mini-game.
	public const float ClinchBarMax = 100f;
	public const float ClinchBarDefault = 50f;
	public const float ClinchIncPerTap = 6f;
	public const float ClinchDecPerSec = 10f;
	public const float ClinchDecPlus = 1.2f;
	public const float ClinchTimeStep = 1f;
	public const float ClinchDecay = 0.8f;
	public const float ClinchHPRatio = 0.1f;
	public const float ClinchAICoef = 0.5f;
	public const float ClinchAIDecay = 0.5f;

	// Getting up after a knockdown.
	public const float KDRecoverBarMax = 100f;
	public const float KDRecoverIncPerTap = 8f;
	public const float KDRecoverDecPerSec = 10f;
	public const float KDRecoverDecay = 0.8f;
	public const float KDRecoverAICoef = 1.5f;

	// Judges: a damage difference of this share wins the round 10-9.
	public const float SuppressionCoef = 0.2f;

	// Rewards.
	public const float PrizeCoefLose = 0.5f;
	public const float TutorialCoins = 500f;
	public const int UnlockSkillSlotBucks = 10;
	public const float RefillEnergyBucks = 5f;
	public const float Career1_WinBucks = 10f;
	public const float Career1_LoseBucks = 2f;
	public const float Career2_WinBucks = 20f;
	public const float Career2_LoseBucks = 4f;
	public const float Career3_WinBucks = 30f;
	public const float Career3_LoseBucks = 6f;
	public const float Career4_WinBucks = 40f;
	public const float Career4_LoseBucks = 8f;
	public const float Career5_WinBucks = 50f;
	public const float Career5_LoseBucks = 10f;

	// Paid training: the price grows by the unit per point over the start, up to the max; from
	// MinPointsDiffForBucks points on it is paid in bucks.
	public const float UnitTrainingCoins = 100f;
	public const float MaxTrainingCoins = 2000f;
	public const float UnitTrainingBucks = 2f;
	public const float MaxTrainingBucks = 20f;
	public const float MinPointsDiffForBucks = 50f;

	// Gym: heavy bag (HB) and reflex bag (RB). Times in seconds, speeds in screen heights a second.
	public const float HBTime = 30f;
	public const float HBRandCoef = 0.2f;
	public const float HBMaxInterval = 2f;
	public const float HBTimeDecay = 0.05f;
	public const float HBMinInterval = 0.6f;
	public const float HBV0 = 0.3f;
	public const float HBVInc = 0.05f;
	public const float HBVmax = 1f;
	public const float HBPerfectTime = 0.1f;
	public const float HBGoodTime = 0.25f;
	public const float HBPerfectGridInc = 2f;
	public const float HBGoodGridInc = 1f;
	public const float HBMaxGrid = 20f;
	public const float HBPowerInc = 1f;
	public const float HBStaminaInc = 1f;

	public const float RBTime = 30f;
	public const float RBRandCoef = 0.2f;
	public const float RBMaxInterval = 2f;
	public const float RBTimeDecay = 0.05f;
	public const float RBMinInterval = 0.6f;
	public const float RBV0 = 0.3f;
	public const float RBVInc = 0.05f;
	public const float RBVmax = 1f;
	public const float RBPerfectTime = 0.1f;
	public const float RBGoodTime = 0.25f;
	public const float RBPerfectGridInc = 2f;
	public const float RBGoodGridInc = 1f;
	public const float RBMaxGrid = 20f;
	public const float RBSpeedInc = 1f;

	// Gym: dumbbell squat (DS).
	public const float DSTime = 30f;
	public const float DSBarMax = 100f;
	public const float DSTapInc = 5f;
	public const float DSBarDecPerSec = 15f;
	public const float DSLineIncPerSecMin = 20f;
	public const float DSLineVIncPerSec = 1f;
	public const float DSLineIncPerSecMax = 60f;
	public const float DSPerfectPercent = 0.9f;
	public const float DSGoodPercent = 0.6f;
	public const float DSPerfectGridInc = 2f;
	public const float DSGoodGridInc = 1f;
	public const float DSMaxGrid = 20f;
	public const float DSResistanceInc = 1f;
	public const float DSHealthInc = 1f;
}
