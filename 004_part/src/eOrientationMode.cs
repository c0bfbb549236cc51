/// <summary>
/// eOrientationMode.
/// </summary>
public enum eOrientationMode {
    /// <summary>
    /// NODE is zero, the value an unassigned field of this type holds.
    /// </summary>
    NODE = 0,
    TANGENT
}
