/*
 * Gives other code or UI events TurnOn and TurnOff methods that show or hide the GameObject this
 * component is attached to.
 */
using UnityEngine;

namespace AC
{
	public class MeActive : MonoBehaviour
	{

		[HideInInspector] public bool showInEditor;

		public void TurnOn ()
		{
			if (GetComponent <Transform>()) gameObject.SetActive (true);
		}


		public void TurnOff ()
		{
			if (GetComponent <Transform>()) gameObject.SetActive (false);
		}

	}

}
