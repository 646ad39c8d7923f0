/// <summary>
/// Declares the XML-serializable action and license-check result enums, both in one shared
/// data-types namespace, plus an empty result type for the validator.
/// </summary>
[System.Xml.Serialization.XmlType(Namespace="http://www.DALTETEC.com/Licensing/DataTypes/1.0")]  
public enum ApplicationAction
{
	None,
	SetValue
}

[System.Xml.Serialization.XmlType(Namespace="http://www.DALTETEC.com/Licensing/DataTypes/1.0")]  
public enum LicenseCheckResult
{
	Valid,
	Expired,
	NoLicense,
	Abused
}

namespace com.dortatro.Licensing.Library
{
	/// <summary>
	/// The result that IClientLicenseValidator.validate returns.
	/// </summary>
	public class ClientLicenseValidatorData
	{
	}
}
