// Stand-in for Unity's UI module (UnityEngine.UI) and the event type its Slider raises
// (UnityEngine.Events): only the members that the game's scripts and the host call.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text;
    }

    public class Slider : Behaviour
    {
        float current;

        public readonly UnityEvent<float> onValueChanged = new UnityEvent<float>();

        /// <summary>The listeners of onValueChanged run when the value changes.</summary>
        public float value
        {
            get => current;
            set
            {
                if (current == value)
                    return;
                current = value;
                onValueChanged.Invoke(value);
            }
        }
    }
}

namespace UnityEngine.Events
{
    public class UnityEvent<T0>
    {
        readonly List<Action<T0>> listeners = new List<Action<T0>>();

        public void AddListener(Action<T0> call)
        {
            listeners.Add(call);
        }

        public void Invoke(T0 arg0)
        {
            foreach (var listener in listeners)
                listener(arg0);
        }
    }
}
