/*
 * Spell-checks meeting minutes one piece at a time. Active splits the minutes text at break
 * characters, hands the first piece to the checker, and keeps this adapter's handlers attached
 * only while that CheckString call runs. OnCanClose moves on to the next piece, and OnWordChanged
 * writes each accepted correction back into the rich text box. phaseStart, the offset of the
 * current piece in the full text, and indexchecking, its index in lines, form the cursor both
 * handlers share.
 */
using System;
using OblaVan.RentaDor.Components;
using System.Windows.Forms;
using System.Drawing;
using System.Media;

namespace OblaVan.RentaDor.MeetingRoom.Controls
{
    public class MeetingMinutesAdapter
    {
        MeetingMinutes minutes;
        String[] lines;
        /// <summary>
        /// Split treats each character as a separate break, so "\r\n" leaves an empty piece between
        /// them, and every piece but the last is followed by exactly one removed character.
        /// </summary>
        readonly char[] BREAKING_CHARS = ".?!\r\n\t".ToCharArray();
        int phaseStart;
        int indexchecking;

        public MeetingMinutesAdapter()
        {
        }

        public bool Active(MeetingMinutes minutespod, string title, SpellChecker checker)
        {
            if (minutespod == null || checker == null) return false;
            minutes = minutespod;

            checker.SpellErrorFound += new SpellChecker.SpellErrorFoundHandler(OnSpellErrorFound);
            checker.WordChanged += new SpellChecker.WordChangedHandler(OnWordChanged);
            checker.CanClose += new SpellChecker.CanCloseHandler(OnCanClose);

            string text = minutespod.TextData;
            lines = text.Split(BREAKING_CHARS);
            bool ok = true;
            phaseStart = 0;
            indexchecking = 0;
            if (lines.Length > 0)
            {
                ok = checker.CheckString(this, title, lines[indexchecking]);
            }
            else
            {
                ok = true;
            }
            checker.SpellErrorFound -= new SpellChecker.SpellErrorFoundHandler(OnSpellErrorFound);
            checker.WordChanged -= new SpellChecker.WordChangedHandler(OnWordChanged);
            checker.CanClose -= new SpellChecker.CanCloseHandler(OnCanClose);

            return ok;
        }

        private void OnSpellErrorFound(object sender, object adapter, int position, string word)
        {
        }

        private void OnWordChanged(object sender, object adapter, int position, string wordOld, string wordNew, out bool accepted)
        {
            if (adapter == this)
            {
                // Reads the font and color of the old word's first character so the replacement
                // gets the same formatting.
                minutes.RichTextBox.SelectionStart = phaseStart + position;
                minutes.RichTextBox.SelectionLength = 1;
                Font ft = minutes.RichTextBox.SelectionFont;
                Color color = minutes.RichTextBox.SelectionColor;

                minutes.RichTextBox.SelectionStart = phaseStart + position;
                minutes.RichTextBox.SelectionLength = wordOld.Length;
                minutes.RichTextBox.SelectedText = wordNew;
                minutes.RichTextBox.SelectionStart = phaseStart + position;
                minutes.RichTextBox.SelectionLength = wordNew.Length;
                minutes.RichTextBox.SelectionFont = ft;
                minutes.RichTextBox.SelectionColor = color;
                minutes.RichTextBox.Refresh();
                // Keeps the cached piece in step with the edit so later positions in it still
                // match; replacing "teh" at 0 in "teh cat" gives "the cat".
                lines[indexchecking] = lines[indexchecking].Substring(0, position)
                    + wordNew + lines[indexchecking].Substring(position + wordOld.Length);
                accepted=true;
            }

            else
                accepted = false;
        }

        private void OnCanClose(object sender, object adapter, ref bool closeable, ref string followingText)
        {
            if (adapter == this)
            {
                // Skips the finished piece plus its one break: after "Hi" in "Hi. There",
                // phaseStart goes from 0 to 3, where " There" begins.
                phaseStart += lines[indexchecking].Length + 1;
                indexchecking++;
                // After the last piece, closeable and followingText keep the values the checker
                // passed in.
                if (indexchecking < lines.Length)
                {
                    followingText = lines[indexchecking];
                    closeable = false;
                }
            }
        }
    }
}
