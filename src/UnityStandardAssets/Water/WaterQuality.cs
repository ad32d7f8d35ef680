/*
 * Water quality levels, numbered from Low at zero to High at two.
 */
namespace UnityStandardAssets.Water {
	public enum WaterQuality {
		High = 2,
		Medium = 1,
		Low = 0,
	}
}
