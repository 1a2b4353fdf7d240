namespace Support
{
	// A row of the file grid: the grid binds its column 0 to FileName.
	public class MessageFile
	{
		public string FileName { get; set; }
	}
}
