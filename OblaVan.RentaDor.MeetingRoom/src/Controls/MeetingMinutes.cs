using System;
using System.Drawing;
using System.Windows.Forms;

namespace OblaVan.RentaDor.MeetingRoom.Controls
{
    /// <summary>
    /// The meeting's minutes as formatted text: the editing surface of the meeting notes pod. The
    /// spell check (MeetingMinutesAdapter) reads TextData and writes corrections into RichTextBox.
    /// </summary>
    public class MeetingMinutes : System.Windows.Forms.UserControl
    {
        private System.Windows.Forms.RichTextBox richTextBox;

        public MeetingMinutes()
        {
            this.richTextBox = new System.Windows.Forms.RichTextBox();
            this.richTextBox.Dock = DockStyle.Fill;
            this.richTextBox.BorderStyle = BorderStyle.None;
            this.richTextBox.HideSelection = false;
            this.richTextBox.AcceptsTab = true;
            this.richTextBox.Name = "richTextBox";
            this.Controls.Add(this.richTextBox);
            this.Name = "MeetingMinutes";
        }

        /// <summary>
        /// The plain text of the minutes, one character per character of the box, so offsets into
        /// it are selection offsets.
        /// </summary>
        public string TextData
        {
            get { return richTextBox.Text; }
        }

        public RichTextBox RichTextBox
        {
            get { return richTextBox; }
        }
    }
}
