using System.Drawing.Printing;

namespace AlvaTra.Studio.Framework
{
  /// <summary>
  /// Summary description for IPrintable.
  /// </summary>
  public interface IPrintable
  {
    /// <summary>
    /// Exposes a standard PrintDocument for Windows Forms printing or preview.
    /// </summary>
    PrintDocument PrintDocument {get;}
  }
}
