namespace AlvaTra.Studio.Framework.Plugins 
{
  /// <summary>
  /// Summary description for IImporterPlugin.
  /// </summary>
  public interface IImporterPlugin : IPlugin 
  {
    /// <summary>
    /// Takes no path; the importer receives one later through Import.
    /// </summary>
    IImporter CreateImporterInstance();
  }
}
