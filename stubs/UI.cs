// Stand-in for the Unity engine (not Unity): the UI components that this project's scripts use.
using System;

namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = "";
    }

    public class Button : Component
    {
        public bool interactable = true;
        public Events.UnityEvent onClick = new Events.UnityEvent();

        /// <summary>A player's click: nothing happens unless the button shows and is interactable.</summary>
        public void Click()
        {
            if (gameObject.activeInHierarchy && interactable) onClick.Invoke();
        }
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent
    {
        Action listeners;
        public void AddListener(Action call) => listeners += call;
        public void Invoke() => listeners?.Invoke();
    }
}
