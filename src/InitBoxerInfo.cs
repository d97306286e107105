/// <summary>
/// Dresses the boxer model on the named object from a BoxerInfo.
/// </summary>
public class InitBoxerInfo : BoxingCommand {

	private string goName;
	private BoxerInfo boxerInfo;

	public InitBoxerInfo(string goName, BoxerInfo boxerInfo) {
		this.goName = goName;
		this.boxerInfo = boxerInfo;
	}

	public override void Execute(Commander commander, object obj) {
		goPool.FindComponent<InitializerBoxer>(goName).Init(boxerInfo);
		OnExecuteEnd(commander, obj);
	}
}
