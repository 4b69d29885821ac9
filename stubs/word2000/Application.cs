// Stand-in for word2000, the Word 2000 type library: Word's application object. Word is a host program that
// can't run here; this plain stand-in keeps documents in memory and writes them out on SaveAs. It can't check
// spelling: it answers as the callers handle a missing Word (every word correct, no suggestions).
using System;
using System.Runtime.InteropServices;

namespace word2000
{
    public enum WdAlertLevel
    {
        wdAlertsNone = 0
    }

    public enum WdSaveOptions
    {
        /// <summary>
        /// Word also has wdPromptToSaveChanges (-2).
        /// </summary>
        wdDoNotSaveChanges = 0,
        wdSaveChanges = -1
    }

    public interface _Application
    {
        Documents Documents { get; }
        WdAlertLevel DisplayAlerts { get; set; }
        void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument);
        bool CheckSpelling(string Word, ref object CustomDictionary, ref object IgnoreUppercase, ref object MainDictionary,
            ref object CustomDictionary2, ref object CustomDictionary3, ref object CustomDictionary4, ref object CustomDictionary5,
            ref object CustomDictionary6, ref object CustomDictionary7, ref object CustomDictionary8, ref object CustomDictionary9,
            ref object CustomDictionary10);
        SpellingSuggestions GetSpellingSuggestions(string Word, ref object CustomDictionary, ref object IgnoreUppercase,
            ref object MainDictionary, ref object SuggestionMode, ref object CustomDictionary2, ref object CustomDictionary3,
            ref object CustomDictionary4, ref object CustomDictionary5, ref object CustomDictionary6, ref object CustomDictionary7,
            ref object CustomDictionary8, ref object CustomDictionary9, ref object CustomDictionary10);
    }

    public interface Application : _Application
    {
    }

    public class ApplicationClass : Application
    {
        // A quit Word answers as a gone COM server does (RPC_S_SERVER_UNAVAILABLE).
        private const int RPC_SERVER_UNAVAILABLE = -2147023174;
        private readonly DocumentsClass documents = new DocumentsClass();
        private bool quit;

        public Documents Documents
        {
            get
            {
                if (quit)
                {
                    throw new COMException("The RPC server is unavailable.", RPC_SERVER_UNAVAILABLE);
                }
                return documents;
            }
        }

        /// <summary>
        /// Only stored in this stub; Word uses it to hold back its alert dialogs.
        /// </summary>
        public WdAlertLevel DisplayAlerts { get; set; }

        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
            documents.CloseAll(SaveChanges);
            quit = true;
        }

        public bool CheckSpelling(string Word, ref object CustomDictionary, ref object IgnoreUppercase, ref object MainDictionary,
            ref object CustomDictionary2, ref object CustomDictionary3, ref object CustomDictionary4, ref object CustomDictionary5,
            ref object CustomDictionary6, ref object CustomDictionary7, ref object CustomDictionary8, ref object CustomDictionary9,
            ref object CustomDictionary10)
        {
            // Always true in this stub, ignoring the dictionary and case arguments, whereas Word
            // checks the word against its dictionaries.
            return true;
        }

        public SpellingSuggestions GetSpellingSuggestions(string Word, ref object CustomDictionary, ref object IgnoreUppercase,
            ref object MainDictionary, ref object SuggestionMode, ref object CustomDictionary2, ref object CustomDictionary3,
            ref object CustomDictionary4, ref object CustomDictionary5, ref object CustomDictionary6, ref object CustomDictionary7,
            ref object CustomDictionary8, ref object CustomDictionary9, ref object CustomDictionary10)
        {
            // Always an empty list in this stub, whereas Word returns its suggestions for a
            // misspelled word.
            return new SpellingSuggestionsClass();
        }
    }

    public interface SpellingSuggestion
    {
        string Name { get; }
    }

    public interface SpellingSuggestions : System.Collections.IEnumerable
    {
        int Count { get; }
    }

    internal class SpellingSuggestionsClass : System.Collections.ArrayList, SpellingSuggestions
    {
    }
}
