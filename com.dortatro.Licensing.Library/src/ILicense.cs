/*
 * Contract for a license record: application, dealer, machine and client identifiers, license
 * type, signature and validity window, plus two validation methods.
 */
using System;

namespace com.dortatro.Licensing.Library
{
	/// <summary>
	/// Basic interface for a license
	/// </summary>
	public interface ILicense
	{
		string ApplicationID 
		{ get; set; }

		string ApplicationString 
		{ get; set; }
			
		DateTime StartDate
		{ get; set; }

		DateTime EndDate
		{ get; set; }
			
		string Signature 
		{get; set;}

		string DealerID 
		{ get; set; }

		string MachineID 
		{ get; set; }

        string MachineDescription 
		{ get; set; }

		string MachineComments 
		{ get; set; }

		string ClientID 
		{ get; set; }

		string LicenseType
			{ get; set; }

		bool validate();

		/// <summary>
		/// ClientLicense calls this for each stored entry and drops any license for which it throws
		/// a licensing exception.
		/// </summary>
		void validateWithSignature();
	}
}
