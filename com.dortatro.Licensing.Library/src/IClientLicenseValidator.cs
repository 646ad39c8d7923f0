using System;

namespace com.dortatro.Licensing.Library
{
	/// <summary>
	/// Decides whether a given application, dealer and machine is licensed.
	/// </summary>
	public interface IClientLicenseValidator
	{
		/// <summary>
		/// Validate license file
		/// </summary>
		/// <param name="applicationID"> Name of the product</param>
		/// <param name="dealerID"> ID of the dealer</param>
		/// <param name="machineID"> Unique ID of the station</param>
        /// <param name="description"> Machine description </param>
		/// <returns> ClientLicenseValidatorData </returns>
		/// <exception cref="LicensingConfigurationException">
		/// LicensingConfigurationException is thrown if the configuration is incorrect
		/// </exception>
        ClientLicenseValidatorData validate(String applicationID, String dealerID, String machineID, String description);
	}
}
