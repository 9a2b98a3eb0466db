namespace AlvaTra.Studio.Framework
{
  /// <summary>
  /// Summary description for IClipboardHandler.
  /// </summary>
  public interface IClipboardHandler
  {
    void Cut();
    void Copy();
    void Paste();
    void Delete();
    void SelectAll();      
    /// <summary>
    /// CanCopy and CanPaste report whether Copy and Paste currently apply.
    /// </summary>
    bool CanCopy();
    bool CanPaste();
  }
}
