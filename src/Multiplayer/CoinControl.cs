/*
 * Holds a coin count, which AddCoin raises by the given amount.
 */
using UnityEngine;

namespace Multiplayer
{
    public class CoinControl : MonoBehaviour
    {
        // 所持コイン
        public int m_coin;

        public void AddCoin(int coin)
        {
            m_coin += coin;
        }
    }
}
