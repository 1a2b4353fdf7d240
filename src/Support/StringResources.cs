// The program's own strings were hidden behind these numbers. By the owner's rule they are not
// decoded, no plain text stands in their place and no decoder is written: every number gives an
// empty string (see README.md, "Hidden strings").
namespace Support
{
	public class StringResources
	{
		public static string GetString(int iIndex)
		{
			return string.Empty;
		}
	}
}
