/// <summary>
/// Base of the game's commands (BoxingCommand.cs holds them): the scene's pool and switcher are at
/// hand. File named apart from BoxingCommand.cs, which the first commit uses for the commands.
/// </summary>
public abstract class BoxingCommand : AbsCommand {

	protected GameObjectPool goPool;

	protected UISwitcher uiSwitcher;

	public BoxingCommand() {
		goPool = GameObjectPool.GetInstance();
		uiSwitcher = UISwitcher.GetInstance();
	}
}
