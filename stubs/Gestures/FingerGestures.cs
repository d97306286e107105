// Stand-in for the FingerGestures gesture library's FingerGestures class: here only the swipe directions it names.
using System;

public static class FingerGestures {
	[Flags]
	public enum SwipeDirection {
		None = 0,
		Right = 1 << 0,
		Left = 1 << 1,
		Up = 1 << 2,
		Down = 1 << 3,
		UpperLeftDiagonal = 1 << 4,
		UpperRightDiagonal = 1 << 5,
		UpperDiagonals = UpperLeftDiagonal | UpperRightDiagonal
	}
}
