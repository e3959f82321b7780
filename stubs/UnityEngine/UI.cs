// Stand-in for Unity's UI, events and event system: plain data with the events that the scripts wire.
using System.Collections.Generic;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);

    public class UnityEvent
    {
        List<UnityAction> listeners = new List<UnityAction>();
        public void AddListener(UnityAction call) { listeners.Add(call); }
        public void Invoke() { foreach (UnityAction l in listeners.ToArray()) l(); }
    }

    public class UnityEvent<T0>
    {
        List<UnityAction<T0>> listeners = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) { listeners.Add(call); }
        public void Invoke(T0 arg0) { foreach (UnityAction<T0> l in listeners.ToArray()) l(arg0); }
    }
}

namespace UnityEngine.EventSystems
{
    public class BaseEventData { }

    public class PointerEventData : BaseEventData { }

    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }

    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;
    using UnityEngine.EventSystems;

    public class Text : MonoBehaviour
    {
        public string text;
    }

    public class Image : MonoBehaviour
    {
        public Color color = Color.white;
        public Sprite sprite;
        public void SetNativeSize() { }
    }

    public class Button : MonoBehaviour
    {
        public UnityEvent onClick = new UnityEvent();
        public void OnSubmit(BaseEventData eventData) { onClick.Invoke(); }
    }

    public class Toggle : MonoBehaviour
    {
        bool on = true;
        public UnityEvent<bool> onValueChanged = new UnityEvent<bool>();

        public bool isOn
        {
            get { return on; }
            set { if (on == value) return; on = value; onValueChanged.Invoke(value); }
        }
    }

    public class Dropdown : MonoBehaviour
    {
        public class OptionData { public string text; }

        int selected;
        public List<OptionData> options = new List<OptionData>();
        public UnityEvent<int> onValueChanged = new UnityEvent<int>();

        // Clamped to the options; a change calls onValueChanged.
        public int value
        {
            get { return selected; }
            set
            {
                int v = System.Math.Clamp(value, 0, System.Math.Max(options.Count - 1, 0));
                if (v == selected) return;
                selected = v;
                onValueChanged.Invoke(v);
            }
        }
    }
}
