using System.Collections.Generic;

namespace GARVEVEX.Foundation.Core.Models
{
    /// <summary>
    /// Result of HyperlinkMarkdownParser: the text with the markdown links replaced by their
    /// titles, and a span (link, start, length) over each title.
    /// </summary>
    public class HyperlinkInfo
    {
        public HyperlinkInfo(bool isHyperlink)
        {
            IsHyperlink = isHyperlink;
        }

        public bool IsHyperlink { get; set; }
        public string Context { get; set; }
        public List<(string Link, int Start, int Length)> Spans { get; } = new List<(string Link, int Start, int Length)>();

        public void AddSpan(string link, int start, int length)
        {
            Spans.Add((link, start, length));
        }
    }
}
