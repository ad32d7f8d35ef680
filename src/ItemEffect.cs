/// <summary>
/// Visual effect choices for an item: pulsing, fading or none.
/// </summary>
public enum ItemEffect {
	Pulsing = 0,
	Fade = 1,
	None = 2,
}
