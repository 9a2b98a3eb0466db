namespace AlvaTra.Studio.Framework.Items
{
  /// <summary>
  /// Summary description for ItemStates.
  /// </summary>
  enum ItemStates
  {
    /// <summary>
    /// Not public, so it is usable only inside this assembly.
    /// </summary>
    Default,
    CheckOut,
    CheckIn,
    Expand,
    Collapse,
    FileNotFound
  }
}
