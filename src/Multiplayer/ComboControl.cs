/*
 * An empty component, added to the multiplayer scene's main camera.
 */
using UnityEngine;

namespace Multiplayer
{
    public class ComboControl : MonoBehaviour
    {
    }
}
