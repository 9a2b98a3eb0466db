/*
 * Contract for searchable editors: find and replace, current line and line count, and jumping to a
 * line or to a line and column.
 */
namespace AlvaTra.Studio.Framework
{
  /// <summary>
  /// Summary description for ISearch.
  /// </summary>
  public interface ISearch
  {
    string SelectedText{get;}
    void Find();
    void Replace();
    void ReplaceAll();
    int CurrentLineNumber {get;}
    int TotalNumberOfLines{get;}
    void GotoLine(int p_lineNumber);
    void GotoLine(int p_lineNumber, int p_columnNumber);
    bool CanSearch();
  }
}
