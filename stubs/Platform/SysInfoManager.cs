// Stand-in for the device-class probe: answers the plain high-end device.
public static class SysInfoManager {
	public static bool SysLevelHigh { get; set; } = true;
}
