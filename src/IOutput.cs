/// <summary>
/// What a behaviour tree writes to when it is ticked.
/// </summary>
public interface IOutput {
}
