/*
 * Carries source-control information, warning and error texts plus a message in one exception,
 * exposed through read-only properties.
 */
using System;
using UtilityLibrary;

namespace AlvaTra.Studio.Framework.SourceControl
{
	#region exception SCCException

	public class SCCException : System.Exception
	{
    private string m_information = "";
    private string m_warning     = "";
    private string m_error       = "";
    private string m_message     = "";

    public SCCException()
    {
    }

    /// <summary>
    /// Stores the texts as given, nulls included; the parameterless constructor leaves each as an
    /// empty string.
    /// </summary>
    public SCCException(string information, string warning, string error, string message)
    {
      m_information = information;
      m_warning     = warning; 
      m_error       = error; 
      m_message     = message; 
    }
    public string SCCInformation
    {
      get
      {
        return (m_information);
      }
    }
    public string SCCWarning
    {
      get
      {
        return (m_warning);
      }
    }

    public string SCCError
    {
      get
      {
        return (m_error);
      }
    }

    /// <summary>
    /// Returns the stored text instead of the base message, so it is empty unless the four-string
    /// constructor set it.
    /// </summary>
    public override string Message
    {
      get
      {
        return (m_message);
      }
    }

	}
	#endregion exception SCCException
}
