/*
 * Eight directions numbered 0–7: four compass points, then four relative ones.
 */
namespace ElviTor
{
	public enum DIRECT
	{
		EAST = 0,
		SOUTH = 1,
		WEST = 2,
		NORTH = 3,
		AHEAD = 4,
		BACK = 5,
		LEFT = 6,
		RIGHT = 7
	}
}
