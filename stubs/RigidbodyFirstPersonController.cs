// Stand-in for Standard Assets' physics-driven first-person player, which is not rebuilt here: it
// only keeps the mouse sensitivity it is given.
using UnityEngine;

namespace UnityStandardAssets.Characters.FirstPerson
{
    public class RigidbodyFirstPersonController : MonoBehaviour
    {
        public float sensitivity;

        public void ChangeSensitive(float value) => sensitivity = value;
    }
}
