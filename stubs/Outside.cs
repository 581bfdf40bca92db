// Stand-ins for three classes from outside Unity's core that the scripts find by name with GetComponent(string):
// Unity's UI slider and the Standard Assets' first-person controller and depth-of-field effect. Not those packages:
// the slider only holds its value, and the other two are only switched on and off here.
namespace UnityEngine.UI
{
	public class Slider : Behaviour
	{
		public float value { get; set; }
	}
}

namespace UnityStandardAssets.Characters.FirstPerson
{
	public class FirstPersonController : UnityEngine.MonoBehaviour { }
}

namespace UnityStandardAssets.ImageEffects
{
	public class DepthOfField : UnityEngine.MonoBehaviour { }
}
