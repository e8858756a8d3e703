/*
 * An empty class with no members of its own.
 */
namespace JTCore
{
	public class JTObject
	{
	}
}
