// A stand-in for the Unity engine, not the engine itself: the camera, its sound listener, sprites
// and the UI's image and button.
using System;
using System.Linq;

namespace UnityEngine
{
    public class Camera : Component
    {
        /// <summary>
        /// The first active camera of the loaded scene.
        /// </summary>
        public static Camera main
        {
            get { return FindObjectsOfType<Camera>().FirstOrDefault(); }
        }
    }

    public class AudioListener : Component
    {
        public bool enabled = true;
    }

    public class Sprite : Object
    {
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }

    public class Button : Component
    {
        public Action onClick;
    }
}
