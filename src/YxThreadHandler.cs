using System;
using Jalrinor.Cs;

/// <summary>
/// Runs work and then its callback with the result. Both run at once on the main thread, which is
/// what every caller needs (Unity objects may only be touched there).
/// </summary>
public class YxThreadHandler : SingletonScript<YxThreadHandler> {

	public void Run<T>(Func<T> work, Action<T> done = null) {
		T result = work();
		if(done != null) {
			done(result);
		}
	}
}
