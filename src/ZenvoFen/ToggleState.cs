namespace ZenvoFen
{
    /// <summary>
    /// Unchecked is 0, so a default ToggleState reads as Unchecked.
    /// </summary>
    public enum ToggleState
    {
        Unchecked = 0,
        Partial = 1,
        Checked = 2,
    }
}
