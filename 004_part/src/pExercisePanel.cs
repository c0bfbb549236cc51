/*
 * Declares a mode enum with drawing and text values, and a void callback delegate type that takes
 * no arguments.
 */
using UnityEngine;

public enum Mode
{
 DRAW,
 TEXT,
};


public delegate void OnEndCallback();
