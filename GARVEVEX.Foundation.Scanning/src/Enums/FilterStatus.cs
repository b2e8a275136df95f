namespace GARVEVEX.Foundation.Scanning.Enums
{
	/// <summary>
	/// Filter status
	/// </summary>
	public enum FilterStatus
	{
		NotChecked = 0,
		/// <summary>
		/// Starts at 101, so the later values follow as 102 and 103.
		/// </summary>
		NoFiltersDefined = 101,
		NoFilterMatch,
		FilterMatch
	}
}
