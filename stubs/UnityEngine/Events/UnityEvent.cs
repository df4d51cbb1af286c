// Stand-in for UnityEngine.Events: the UnityAction delegate and UnityEvent's listener list.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public abstract class UnityEventBase { }

    public class UnityEvent : UnityEventBase
    {
        private readonly List<UnityAction> listeners = new List<UnityAction>();

        public void AddListener(UnityAction call) => listeners.Add(call);

        public void RemoveAllListeners() => listeners.Clear();

        public void Invoke()
        {
            foreach (UnityAction a in listeners.ToArray()) a();
        }

        /// <summary>How many listeners the code added (the stand-in has no inspector-set ones).</summary>
        public int ListenerCount => listeners.Count;
    }
}
