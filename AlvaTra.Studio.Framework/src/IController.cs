namespace AlvaTra.Studio.Framework
{
  /// <summary>
  /// Summary description for IController.
  /// </summary>
  public interface IController
  {
    /// <summary>
    /// Gets welcome page for help window
    /// </summary>
    string HelpWelcomePage {get;}

    /// <summary>
    /// Get the application icon 
    /// </summary>
    System.Drawing.Icon ApplicationIcon {get;}
    /// <summary>
    /// Gives the controller the workbench it works with. CanExit returning false keeps the
    /// application open.
    /// </summary>
    void Initialize(IWorkBench workbench);
    void CloseSplashScreen();

    /// <summary>
    /// Does tasks like reading project from command line 
    /// and opening it before showing the main form of application
    /// </summary>
    void PreStartApp();

    ///<returns>true if ready to close else false</returns>
    bool CanExit();
  }
}
