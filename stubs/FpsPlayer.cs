// Stand-in for the FPS player scripts (outside code): only the members the game's scripts read.
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
	public float hitPoints = 100f;
}

public class PlayerWeapons : MonoBehaviour
{
	public WeaponBehavior CurrentWeaponBehaviorComponent;
}

public class WeaponBehavior : MonoBehaviour
{
	public int bulletsLeft;
	public int ammo;
}

public class SmoothMouseLook : MonoBehaviour
{
	public Quaternion originalRotation;
}
