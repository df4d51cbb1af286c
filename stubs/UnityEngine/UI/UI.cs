// Stand-in for UnityEngine.UI: the components keep what the game sets (text, sprite, colour,
// interactable); a Button's onClick is invoked by the Player's click command. Nothing is drawn.
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        public Color color { get; set; } = Color.white;
    }

    public abstract class MaskableGraphic : Graphic { }

    public class Text : MaskableGraphic
    {
        private string value = "";

        public virtual string text { get => value; set => this.value = value ?? ""; }

        public Font font { get; set; }
    }

    public class Image : MaskableGraphic
    {
        public Sprite sprite { get; set; }

        public float fillAmount { get; set; } = 1f;
    }

    public class RawImage : MaskableGraphic
    {
        public Rect uvRect { get; set; } = new Rect(0, 0, 1, 1);
    }

    public class Selectable : UIBehaviour
    {
        public bool interactable { get; set; } = true;

        private Graphic graphic;

        /// <summary>The Image beside it unless another is set, as a Button added with its Image is wired.</summary>
        public Graphic targetGraphic { get => graphic ??= GetComponent<Image>(); set => graphic = value; }

        public Image image { get => targetGraphic as Image; set => targetGraphic = value; }
    }

    public class Button : Selectable
    {
        public class ButtonClickedEvent : UnityEvent { }

        public ButtonClickedEvent onClick { get; set; } = new ButtonClickedEvent();
    }

    public class ScrollRect : UIBehaviour
    {
        public RectTransform content { get; set; }

        public bool horizontal { get; set; } = true;

        public bool vertical { get; set; } = true;
    }

    public class RectMask2D : UIBehaviour { }
}
