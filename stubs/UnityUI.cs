// A plain stand-in for Unity's UI and TextMeshPro: only the members that the scripts and the start call.
using System;
using UnityEngine;

namespace UnityEngine.UI
{
    public class Button
    {
        public ButtonClickedEvent onClick = new ButtonClickedEvent();

        public class ButtonClickedEvent
        {
            Action listeners;

            public void AddListener(Action call) => listeners += call;
            public void Invoke() => listeners?.Invoke();
        }
    }
}

namespace TMPro
{
    public enum TextAlignmentOptions { Midline, Center }

    public class TMP_Text : Component
    {
        public string text;
        public Color color;
        public float fontSize;
        public TextAlignmentOptions alignment;
    }

    public class TextMeshPro : TMP_Text { }
}
