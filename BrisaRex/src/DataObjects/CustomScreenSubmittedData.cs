/*
 * Names the screen and the storage script and table that its submitted data goes to.
 */
namespace BrisaRex.DataObjects
{
    public class CustomScreenSubmittedData
    {
		public string ScreenName { get; set; }
		public string SalesSystemStorageScript { get; set; }
		public string SalesSystemTableName { get; set; }
	}
}
