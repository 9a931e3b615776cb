/*
 * Assembly-wide theme colors; fields aren't readonly, so any code may reassign them.
 */
using System.Drawing;
namespace ValraNex
{
	internal static class ThemsColors
	{
		public static Color tFormBkGround = Color.SteelBlue;
		public static Color tHeading = Color.SteelBlue;
		public static Color tTextFocus = Color.AliceBlue;
	}
}
