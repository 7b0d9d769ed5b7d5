using UnityEngine;

namespace Multiplayer
{
    public class GameNetHandle : MonoBehaviour
    {
        // ランキングに書くプレイヤー名（0 が自分）
        public string playerName0;
        public string playerName1;
        public string playerName2;
        public string playerName3;
        public string playerName4;

        public void Awake()
        {
            // The title paused the message queue for the scene load; it runs again here.
            PhotonNetwork.isMessageQueueRunning = true;
        }
    }
}
