/*
 * Holds a pair of integer coordinates as public, mutable fields.
 */
namespace BahagonArmee
{
	public struct my_point
	{
		public int x;
		public int y;
	}
}
