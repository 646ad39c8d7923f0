namespace ServiceLocator
{
	/// <summary>
	/// The extensible enum of categories for locator services
	/// </summary>
	public enum CategoryEnum
	{
		/// <summary>
		/// Registry Category ids are matched against these names, so renaming a member breaks its
		/// lookup.
		/// </summary>
		DMS=0, 
		PartLocate=1,
		PRIRORIOServer,
		Bootstrap,
		PartInfo,
		Customers,
		VehicleProvider,
		ASYNC,
		ServiceProvider,
		SOR
	};
}
