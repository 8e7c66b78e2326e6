namespace LorraTec.Managers
{
    /// <summary>
    /// Two activity kinds.
    /// </summary>
    public enum ActivityType { Main, Secondary }
}
