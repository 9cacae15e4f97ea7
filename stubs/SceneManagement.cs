// Stand-in for Unity's scene loading (UnityEngine.SceneManagement). The scenes are built in code by
// the host, which registers how each scene of the build is made; Register is the stand-in's own.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        static readonly Dictionary<int, Action> scenes = new Dictionary<int, Action>();

        public static void Register(int sceneBuildIndex, Action build)
        {
            scenes[sceneBuildIndex] = build;
        }

        /// <summary>Ends every object of the loaded scene and builds the scene of that index.</summary>
        public static void LoadScene(int sceneBuildIndex)
        {
            Engine.Clear();
            scenes[sceneBuildIndex]();
        }
    }
}
