using UnityEngine;

namespace UniScene
{
    // Anything that lives in a scene; the entity model fills in its members.
    public class Entity
    {
        public GameObject gameObject;

        public Transform transform { get { return gameObject != null ? gameObject.transform : null; } }
    }
}
