namespace AlvaTra.Studio.Framework
{
  /// <summary>
  /// Summary description for DockingState.
  /// </summary>
  public enum DockingState
  {
    /// <summary>
    /// Passed to IWorkBench.AddPad as a pad's default placement.
    /// </summary>
    DockLeft,
    DockRight,
    DockTop,
    DockBottom,
    Floating
  }
}
