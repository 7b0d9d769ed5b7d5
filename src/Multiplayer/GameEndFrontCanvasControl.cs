/*
 * An empty component on the multiplayer scene's game-end canvas.
 */
using UnityEngine;

namespace Multiplayer
{
    public class GameEndFrontCanvasControl : MonoBehaviour
    {
    }
}
