/// <summary>
/// State of a UI effect. The code spells the two states many ways; every spelling is an alias of
/// BEGIN or END.
/// </summary>
public enum UICommandState {
	BEGIN = 0,
	Begin = BEGIN,
	begin = BEGIN,
	OnStart = BEGIN,
	EXECUTE = BEGIN,

	END = 1,
	End = END,
	Done = END,
	OnEnd = END,
	OnComplete = END,
	COMPLETE = END,
	Complete = END,
	complete = END,
	FINISH = END,
	FINISHED = END,
	OVER = END,
	success = END,
	Ready = END
}
