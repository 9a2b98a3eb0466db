using System.Text;

namespace LaunchTool
{
  /// <summary>
  /// Command-line quoting shared by the three launch tools: an argument with a space, tab or quote
  /// is put in quotes, with backslashes doubled only before a quote, so the started program
  /// receives it whole.
  /// </summary>
  static class CommandLine
  {
    public static string Quote(string s)
    {
      if(s.Length > 0 && s.IndexOfAny(new char[] { ' ', '\t', '"' }) < 0)
        return s;
      StringBuilder sb = new StringBuilder("\"");
      int slashes = 0;
      foreach(char c in s)
      {
        if(c == '\\')
          slashes++;
        else
        {
          if(c == '"')
            sb.Append('\\', slashes + 1);
          slashes = 0;
        }
        sb.Append(c);
      }
      sb.Append('\\', slashes);
      return sb.Append('"').ToString();
    }
  }
}
