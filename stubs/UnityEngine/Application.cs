// A stand-in for the Unity engine, not the engine itself: scenes loaded by name, and the frame
// that sends the scripts their messages.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Application
    {
        /// <summary>
        /// What the scene files are to the engine: the builder that makes each scene's objects.
        /// </summary>
        public static Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        public static string loadedLevelName;

        private static string pendingLevel;

        /// <summary>
        /// Loads the scene at the end of the frame; of several calls in one frame the last wins.
        /// </summary>
        public static void LoadLevel(string name)
        {
            pendingLevel = name;
        }

        /// <summary>
        /// Start on scripts not started yet, a physics step, Update, LateUpdate, then a pending
        /// load. Returns whether a scene was loaded.
        /// </summary>
        public static bool Frame()
        {
            foreach (MonoBehaviour script in Object.FindObjectsOfType<MonoBehaviour>())
            {
                if (!script.started)
                {
                    script.started = true;
                    Send(script, "Start");
                }
            }
            Rigidbody.Step();
            foreach (MonoBehaviour script in Object.FindObjectsOfType<MonoBehaviour>())
            {
                Send(script, "Update");
            }
            foreach (MonoBehaviour script in Object.FindObjectsOfType<MonoBehaviour>())
            {
                Send(script, "LateUpdate");
            }
            if (pendingLevel == null)
            {
                return false;
            }

            // Drop all but the kept objects, build the new scene, then wake what it made.
            GameObject.scene.RemoveAll(o => !o.kept);
            int first = GameObject.scene.Count;
            loadedLevelName = pendingLevel;
            pendingLevel = null;
            scenes[loadedLevelName]();
            foreach (GameObject built in GameObject.scene.Skip(first).ToList())
            {
                Send(built, "Awake");
            }
            return true;
        }

        internal static void Send(GameObject target, string message, params object[] args)
        {
            foreach (MonoBehaviour script in target.components.OfType<MonoBehaviour>().ToList())
            {
                Send(script, message, args);
            }
        }

        /// <summary>
        /// Calls the script's method of that name, private or public, if it has one.
        /// </summary>
        static void Send(MonoBehaviour script, string message, params object[] args)
        {
            MethodInfo method = script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
            if (method != null)
            {
                method.Invoke(script, BindingFlags.DoNotWrapExceptions, null, args, null);
            }
        }
    }
}
