/*
 * An empty component on the multiplayer scene's home canvas.
 */
using UnityEngine;

namespace Multiplayer
{
    public class HomeFrontCanvasControl : MonoBehaviour
    {
    }
}
