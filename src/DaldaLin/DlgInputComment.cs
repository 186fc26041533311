namespace DaldaLin
{
    /// <summary>
    /// Several lines of text (a comment on an image); val as in DlgInputString.
    /// </summary>
    public class DlgInputComment : DlgInputString
    {
        public DlgInputComment(string title, string label, string initial)
            : base(title, label, initial, true)
        {
        }
    }
}
