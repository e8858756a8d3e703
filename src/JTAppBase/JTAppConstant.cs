/*
 * An empty class; it declares no constants or members.
 */
namespace JTAppBase
{
	public class JTAppConstant
	{
	}
}
