// Stand-in for the third-party UI effect UnityEngine.UI.LetterSpacing: a component with the
// spacing between a Text's letters.
namespace UnityEngine.UI
{
    public class LetterSpacing : Behaviour
    {
        public float spacing;
    }
}
