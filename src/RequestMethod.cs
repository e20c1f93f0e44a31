/*
 * Two request methods: Get is 0 and Post is 1.
 */
namespace Galmeza
{
	public enum RequestMethod
	{
		Get,
		Post
	}
}
