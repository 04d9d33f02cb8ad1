// Stand-in for Unity's UI module: the fields the scripts set; a button's click is an action that the host calls.
using System;

namespace UnityEngine.UI;

public class Text : MonoBehaviour
{
    public string text;
}

public class Image : MonoBehaviour
{
    public Sprite sprite;
    public Color color = Color.white;
    public float fillAmount = 1;
}

public class Button : MonoBehaviour
{
    public bool interactable = true;
    /// <summary>
    /// Plain Action that assignment replaces, unlike Unity's onClick event, which holds listeners.
    /// </summary>
    public Action onClick;
}
