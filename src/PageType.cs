/// <summary>
/// Pages of the profile customisation list, by their index in the PropsType rows.
/// </summary>
public enum PageType {
	Belt = 10
}
