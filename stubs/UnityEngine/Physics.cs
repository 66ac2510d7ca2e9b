// A stand-in for the Unity engine, not the engine itself: bodies that fall, and trigger colliders
// that tell the scripts on their object when a body comes inside.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody : Component
    {
        public bool useGravity = true;
        public Vector3 velocity;

        /// <summary>
        /// Moves each falling body down a fixed step, then sends OnTriggerEnter once per entry
        /// into a trigger's unit box.
        /// </summary>
        internal static void Step()
        {
            Collider[] triggers = Object.FindObjectsOfType<Collider>().Where(c => c.isTrigger).ToArray();
            foreach (Rigidbody body in Object.FindObjectsOfType<Rigidbody>())
            {
                if (body.useGravity)
                {
                    body.transform.position.y -= 0.25f;
                }
                Collider other = body.GetComponent<Collider>();
                foreach (Collider trigger in triggers)
                {
                    Vector3 a = body.transform.position;
                    Vector3 b = trigger.transform.position;
                    if (Math.Abs(a.x - b.x) >= 0.5f || Math.Abs(a.y - b.y) >= 0.5f || Math.Abs(a.z - b.z) >= 0.5f)
                    {
                        trigger.inside.Remove(other);
                    }
                    else if (!trigger.inside.Contains(other))
                    {
                        trigger.inside.Add(other);
                        Application.Send(trigger.gameObject, "OnTriggerEnter", other);
                    }
                }
            }
        }
    }

    public class Collider : Component
    {
        public bool isTrigger;

        internal List<Collider> inside = new List<Collider>();
    }
}
