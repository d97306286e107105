/// <summary>
/// Analytics numbers of the tutorial steps outside the step classes (those use 1-17 and 20-25).
/// </summary>
public enum TutorialType {
	StarterPack = 17,
	ChooseNickname = 18,
	ChooseCountry = 19,
	UpgradingStats = 26,
	FightWithEnergy = 27
}
