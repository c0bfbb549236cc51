/// <summary>
/// eWrapMode.
/// </summary>
public enum eWrapMode {
    /// <summary>
    /// ONCE is zero, so an unassigned field of this type means ONCE.
    /// </summary>
    ONCE = 0,
    LOOP
};
