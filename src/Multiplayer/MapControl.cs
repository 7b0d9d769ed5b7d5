using UnityEngine;

namespace Multiplayer
{
    public class MapControl : MonoBehaviour
    {
        public GameObject m_mapGO;

        private Quaternion m_startRotation;

        public void Awake()
        {
            m_startRotation = m_mapGO.transform.rotation;
        }

        /// <summary>
        /// The direction of the course at its start, taken from the map when the scene starts.
        /// </summary>
        public Quaternion StartRotation()
        {
            return m_startRotation;
        }
    }
}
