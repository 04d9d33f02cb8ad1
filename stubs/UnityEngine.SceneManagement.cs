// Stand-in for Unity's scene manager: loads by index the scene builders that the host registers.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement;

public static class SceneManager
{
    public static List<Action> scenes = new List<Action>();
    public static void LoadScene(int index) => Engine.pending = index;
    public static AsyncOperation LoadSceneAsync(int index) => Engine.loading = new AsyncOperation { scene = index };
}
