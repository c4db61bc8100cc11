// Stand-in for the Standard Assets first-person controller, which the scripts only turn on and off.
using UnityEngine;

namespace UnityStandardAssets.Characters.FirstPerson
{
	public class FirstPersonController : MonoBehaviour
	{
	}
}
