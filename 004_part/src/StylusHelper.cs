/*
 * Declares an empty helper class and an enum naming the shapes, digits, operators and letters a
 * gesture can be.
 */
using UnityEngine;

internal class StylusHelper
{
	public StylusHelper()
	{
	}
}

internal enum GestureType
{
	SQUARE,
	RECTANGLE,
	TRIANGLE,
	CIRCLE,
	ELLIPSE,
	ARROW,
	SCRATCHOUT,
	TAP,
	STRAIGHTLINE,
	ZERO, ONE, TWO, THREE, FOUR, FIVE, SIX, SEVEN, EIGHT, NINE,
	PLUS, MINUS,
	ASTERISK,
	T, A, N, S, C, I,
	SQUAREROOT,
	NODE,
	ERROR,
};
