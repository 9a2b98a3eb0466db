namespace AlvaTra.Studio.Framework
{
	/// <summary>
	/// Interface for License Wizard
	/// </summary>
	public interface ILicense
	{
		/// <summary>
		/// These lowercase names are the contract, and implementers must match them exactly.
		/// </summary>
		void release();
		int getProductId();
		int getDaysLeft();
		string getMessage();
		string getUserName();
    string getHostName();
		string getFormattedExpirationDate();
	}
}
