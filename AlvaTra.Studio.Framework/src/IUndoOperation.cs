namespace AlvaTra.Studio.Framework
{
  /// <summary>
  /// Summary description for IUndoOperation.
  /// </summary>
  public interface IUndoOperation
  {
    void Undo();
    /// <summary>
    /// Check CanUndo or CanRedo before calling the matching operation.
    /// </summary>
    bool CanUndo();
    void Redo();
    bool CanRedo();
  }
}
