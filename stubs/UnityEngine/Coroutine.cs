// Stand-in for the Unity engine's Coroutine: a running IEnumerator with its stack of nested ones.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine {
	public sealed class Coroutine : YieldInstruction {
		internal readonly MonoBehaviour owner;
		internal readonly IEnumerator routine;
		internal readonly string methodName;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal object waitFor;
		internal float resumeAt;
		internal int suspendedFrame;
		internal bool done;

		internal Coroutine(MonoBehaviour owner, IEnumerator routine, string methodName) {
			this.owner = owner;
			this.routine = routine;
			this.methodName = methodName;
			stack.Push(routine);
		}

		// Runs until the next yield; false once it has ended.
		internal bool Advance() {
			while (stack.Count > 0 && !done) {
				IEnumerator top = stack.Peek();
				bool moved;
				try {
					moved = top.MoveNext();
				} catch (Exception e) {
					Debug.LogException(e);
					done = true;
					break;
				}
				if (!moved) {
					stack.Pop();
					continue;
				}
				object y = top.Current;
				if (y is IEnumerator nested) {
					stack.Push(nested);
					continue;
				}
				waitFor = y;
				suspendedFrame = Time.frameCount;
				if (y is WaitForSeconds w) resumeAt = Time.time + w.seconds;
				return true;
			}
			done = true;
			return false;
		}

		internal bool Ready(bool endOfFrame) {
			if (waitFor is WaitForEndOfFrame) return endOfFrame;
			if (endOfFrame || suspendedFrame == Time.frameCount) return false;
			if (waitFor is WaitForSeconds) return Time.time >= resumeAt;
			if (waitFor is Coroutine c) return c.done;
			if (waitFor is AsyncOperation op) return op.isDone;
			// Any other yielded value resumes one frame later in this stub. Unity waits on some
			// further types, such as WWW, until they finish.
			return true;
		}
	}
}
