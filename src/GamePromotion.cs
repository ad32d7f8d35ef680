/*
 * Opens a store page when the "Icon" button is clicked, and ignores other names.
 */
using UnityEngine;
using UnityEngine.UI;

public class GamePromotion : MonoBehaviour 
{
	public void OnClick(GameObject _gameObject)
	{
		switch (_gameObject.name)
		{
		case "Icon":
			Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.shooter.two");
			break;
		}
	}
}
