using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace BelriRix.Controls
{
    /// <summary>
    /// A RichTextBox with links to any target. InsertLink shows the link's text underlined in
    /// blue; a click on it raises LinkClicked with "text#hyperlink". The links are kept here,
    /// not in the control's RTF, and setting Text removes them.
    /// </summary>
    public class RichTextBoxEx : RichTextBox
    {
        private class Link
        {
            public int Start;
            public string Text;
            public string Hyperlink;
        }

        private readonly List<Link> links = new List<Link>();

        public override string Text
        {
            get { return base.Text; }
            set
            {
                links.Clear();
                base.Text = value;
            }
        }

        public void InsertLink(string text, string hyperlink, int position)
        {
            Select(position, 0);
            SelectedText = text;
            Select(position, text.Length);
            SelectionColor = Color.Blue;
            SelectionFont = new Font(Font, FontStyle.Underline);
            Select(position + text.Length, 0);
            links.Add(new Link() { Start = position, Text = text, Hyperlink = hyperlink });
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int index = GetCharIndexFromPosition(e.Location);
            foreach (Link link in links)
            {
                if (index >= link.Start && index < link.Start + link.Text.Length)
                {
                    OnLinkClicked(new LinkClickedEventArgs(link.Text + "#" + link.Hyperlink));
                    return;
                }
            }
        }
    }
}
