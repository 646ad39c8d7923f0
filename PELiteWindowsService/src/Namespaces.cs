// A namespace that PELiteWindowsService.cs names in a using directive and uses nothing from: declared here so that
// the directive resolves.
namespace DALTETECLicensingClient { }
