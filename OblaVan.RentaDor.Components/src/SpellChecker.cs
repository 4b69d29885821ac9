/*
 * A modal dialog that walks through a text word by word and asks Word automation whether each word
 * is spelled correctly. It stops at the first misspelling, marks it red and lists Word's
 * suggestions. CheckString resets the scan, runs ProcessTheRest and shows the dialog only if an
 * error was found. Every button handler then resumes the scan through ProcessTheRest. All steps
 * share the scan state in srcText, srcChars, wordStart, wordEnd and isLetter. Replacements are
 * handed to the caller through WordChanged, misspellings are announced through SpellErrorFound,
 * and CanClose can supply further text to check in the same dialog.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Collections;
using System.Collections.Specialized;
using System.Globalization;
using System.Reflection;
using System.Resources;
using Microsoft.Win32;

using word2000;

using CoreObjects.C3.Services;
using OblaVan.RentaDor.Common;
using CoreObjects.C3.Utils;

namespace OblaVan.RentaDor.Components
{
	/// <summary>
	/// SpellChecker 的摘要说明。
	/// </summary>
	public class SpellChecker : System.Windows.Forms.Form
	{
		/// <summary>
		/// Resource key whose string InitResource loads; CheckString puts that string in front of
		/// the title in labelFoundIn.
		/// </summary>
		private const string KEY_NOWCHECKING = "NowChecking";

		private string strNowChecking;

		private WordCache wordCache;

		/// <summary>
		/// Object passed to CheckString and handed unchanged to every event handler; the dialog
		/// never looks inside it.
		/// </summary>
		private object adapter = null;
		/// <summary>
		/// srcText and srcChars must always hold the same text, so every change to srcText also
		/// rebuilds srcChars.
		/// </summary>
		private string srcText = null;
		private char[] srcChars = null;
		/// <summary>
		/// The current word covers [wordStart, wordEnd); both are set to -1 once GotoNextWord
		/// reaches the end of the text.
		/// </summary>
		private int wordStart = 0;
		private int wordEnd = 0;
		/// <summary>
		/// True while the scanner is inside a word, so a scan can resume between calls.
		/// </summary>
		private bool isLetter = false;
		private Cursor oldCursor = null;
		/// <summary>
		/// Set around edits the code makes to richtextboxText, so richtextboxText_TextChanged does
		/// not take them for user typing.
		/// </summary>
		private bool internalTextChange = false;
		/// <summary>
		/// Set once the user edits the box; Change then replaces the whole text with the box
		/// contents instead of one word.
		/// </summary>
		private bool textChanged = false;
		/// <summary>
		/// True when the list holds only the no-suggestions message, which must stay unselectable.
		/// </summary>
		private bool noSuggestions = false;

		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label labelFoundIn;
		private System.Windows.Forms.ListBox listboxSuggestions;
		private System.Windows.Forms.RichTextBox richtextboxText;

		public SpellChecker()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			
			InitResource();

			this.SetStyle(ControlStyles.UserPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.AllPaintingInWmPaint, true);
			this.UpdateStyles();

			// The cache and the dictionary path are set up once per dialog, before any Word call
			// reads dictionaryFilePath.
			wordCache = WordCache.CreateInstance();
			FindCustomDictionary();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpellChecker));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.listboxSuggestions = new System.Windows.Forms.ListBox();
            this.richtextboxText = new System.Windows.Forms.RichTextBox();
            this.labelFoundIn = new System.Windows.Forms.Label();
            this.btnIgnore = new DevComponents.DotNetBar.ButtonX();
            this.btnCancel = new DevComponents.DotNetBar.ButtonX();
            this.btnChange = new DevComponents.DotNetBar.ButtonX();
            this.btnAddToDictionary = new DevComponents.DotNetBar.ButtonX();
            this.btnIgnoreAll = new DevComponents.DotNetBar.ButtonX();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Not in Dictionary:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(8, 144);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 3;
            this.label2.Text = "&Suggestions:";
            // 
            // listboxSuggestions
            // 
            this.listboxSuggestions.Location = new System.Drawing.Point(8, 160);
            this.listboxSuggestions.Name = "listboxSuggestions";
            this.listboxSuggestions.ScrollAlwaysVisible = true;
            this.listboxSuggestions.Size = new System.Drawing.Size(312, 95);
            this.listboxSuggestions.TabIndex = 4;
            this.listboxSuggestions.SelectedIndexChanged += new System.EventHandler(this.listboxSuggestions_SelectedIndexChanged);
            this.listboxSuggestions.DoubleClick += new System.EventHandler(this.listboxSuggestions_DoubleClick);
            // 
            // richtextboxText
            // 
            this.richtextboxText.Location = new System.Drawing.Point(8, 48);
            this.richtextboxText.Name = "richtextboxText";
            this.richtextboxText.Size = new System.Drawing.Size(312, 88);
            this.richtextboxText.TabIndex = 2;
            this.richtextboxText.Text = "richTextBox1";
            this.richtextboxText.TextChanged += new System.EventHandler(this.richtextboxText_TextChanged);
            // 
            // labelFoundIn
            // 
            this.labelFoundIn.AutoSize = true;
            this.labelFoundIn.Location = new System.Drawing.Point(8, 8);
            this.labelFoundIn.Name = "labelFoundIn";
            this.labelFoundIn.Size = new System.Drawing.Size(79, 13);
            this.labelFoundIn.TabIndex = 0;
            this.labelFoundIn.Text = "Now checking:";
            // 
            // btnIgnore
            // 
            this.btnIgnore.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnIgnore.BackColor = System.Drawing.Color.Transparent;
            this.btnIgnore.Location = new System.Drawing.Point(328, 48);
            this.btnIgnore.Name = "btnIgnore";
            this.btnIgnore.Size = new System.Drawing.Size(112, 23);
            this.btnIgnore.TabIndex = 5;
            this.btnIgnore.Text = "&Ignore Once";
            this.btnIgnore.Click += new System.EventHandler(this.btnIgnore_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnCancel.BackColor = System.Drawing.Color.Transparent;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(328, 280);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(112, 23);
            this.btnCancel.TabIndex = 8;
            this.btnCancel.Text = "Cance&l";
            this.btnCancel.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // btnChange
            // 
            this.btnChange.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnChange.BackColor = System.Drawing.Color.Transparent;
            this.btnChange.Location = new System.Drawing.Point(328, 160);
            this.btnChange.Name = "btnChange";
            this.btnChange.Size = new System.Drawing.Size(112, 23);
            this.btnChange.TabIndex = 7;
            this.btnChange.Text = "&Change";
            this.btnChange.Click += new System.EventHandler(this.btnChange_Click);
            // 
            // btnAddToDictionary
            // 
            this.btnAddToDictionary.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnAddToDictionary.BackColor = System.Drawing.Color.Transparent;
            this.btnAddToDictionary.Location = new System.Drawing.Point(328, 110);
            this.btnAddToDictionary.Name = "btnAddToDictionary";
            this.btnAddToDictionary.Size = new System.Drawing.Size(112, 23);
            this.btnAddToDictionary.TabIndex = 6;
            this.btnAddToDictionary.Text = "&Add to Dictionary";
            this.btnAddToDictionary.Click += new System.EventHandler(this.btnAddToDictionary_Click);
            // 
            // btnIgnoreAll
            // 
            this.btnIgnoreAll.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btnIgnoreAll.BackColor = System.Drawing.Color.Transparent;
            this.btnIgnoreAll.Location = new System.Drawing.Point(328, 79);
            this.btnIgnoreAll.Name = "btnIgnoreAll";
            this.btnIgnoreAll.Size = new System.Drawing.Size(112, 23);
            this.btnIgnoreAll.TabIndex = 9;
            this.btnIgnoreAll.Text = "I&gnore All";
            this.btnIgnoreAll.Click += new System.EventHandler(this.btnIgnoreAll_Click);
            // 
            // SpellChecker
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(233)))), ((int)(((byte)(216)))));
            this.ClientSize = new System.Drawing.Size(450, 320);
            this.Controls.Add(this.btnIgnoreAll);
            this.Controls.Add(this.btnAddToDictionary);
            this.Controls.Add(this.btnChange);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnIgnore);
            this.Controls.Add(this.labelFoundIn);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.richtextboxText);
            this.Controls.Add(this.listboxSuggestions);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SpellChecker";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Spelling Check";
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Raised by Change; the handler applies the edit on its side and sets accepted, and the
		/// dialog updates its own text and positions only when accepted is true.
		/// </summary>
		public delegate void WordChangedHandler(object sender, object adapter, int wordStart, string wordOld, string wordNew, out bool accepted);
		public WordChangedHandler WordChanged;

		/// <summary>
		/// Raised once for each misspelling, with its start offset in the text being checked,
		/// before the dialog shows it.
		/// </summary>
		public delegate void SpellErrorFoundHandler(object sender, object adapter, int wordStart, string word);
		public SpellErrorFoundHandler SpellErrorFound;

		private DevComponents.DotNetBar.ButtonX btnIgnore;
		private DevComponents.DotNetBar.ButtonX btnCancel;
		private DevComponents.DotNetBar.ButtonX btnChange;
		private DevComponents.DotNetBar.ButtonX btnAddToDictionary;
		private DevComponents.DotNetBar.ButtonX btnIgnoreAll;

		private ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(MeetingRoomList));

        /// <summary>
        /// 忽略列表
        /// </summary>
        private ArrayList ignoreAllList = new ArrayList();

		/// <summary>
		/// Raised when the current text has no errors left; a handler may set closeable to false
		/// and give followingText to keep checking in the same dialog.
		/// </summary>
		public delegate void CanCloseHandler (object sender, object adapter, ref bool closeable, ref string followingText);
		public CanCloseHandler CanClose;

		/// <summary>
		/// Sorts the custom dictionary lines before the file is rewritten.
		/// </summary>
		private static IComparer comparer = new WordComparer();
        /// <summary>
        /// 用户词好文件路径
        /// </summary>
        private Object dictionaryFilePath = Missing.Value;

		/// <summary>
		/// Reports whether a Word instance can be obtained; an exception is logged and reported as
		/// false.
		/// </summary>
		public bool Initialize()
		{
			try
			{
				if (MSWORDInstance.GetInstance().GetWordApp() == null)
				{
					return false;
				}

				return true;
			}
			catch(Exception excp)
			{
				logger.Error("Exception in InitializeWordInstance method", excp);
				return false;
			}
		}

		/// <summary>
		/// 初始化
		/// </summary>
		/// <param name="strText">要检查的文本</param>
		public void InitChecking(string strText)
		{
			// Resets the scan so the next GotoNextWord starts at offset 0, outside a word.
			srcText = strText;
			srcChars = srcText.ToCharArray();
			wordStart = 0;
			wordEnd = 0;
			isLetter = false;
		}

		/// <summary>
		/// 开始检查
		/// </summary>
		/// <param name="adptr">编辑器</param>
		/// <param name="strTitle">WSE属性中的标题</param>
		/// <param name="strText">要检查的文本</param>
		/// <returns></returns>
		public bool CheckString(object adptr, string strTitle, string strText)
		{
			adapter = adptr;
			labelFoundIn.Text = strNowChecking + strTitle;

			InitChecking(strText);

			// Returns true when no error is found, without showing the dialog, or when the dialog
			// closes with OK; returns false only when it closes otherwise, for example through
			// Cancel.
			if (ProcessTheRest() == true)
			{
				if (ShowDialog() == DialogResult.OK)
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return true;
			}
			
		}

		/// <summary>
		/// 初始化资源文件
		/// </summary>
		private void InitResource()
		{
			ResourceManager rm = new ResourceManager("OblaVan.RentaDor.Components.SpellChecker.SpellCheckerRes", typeof(SpellChecker).Assembly);
			strNowChecking = rm.GetString(KEY_NOWCHECKING);
		}

		/// <summary>
		/// 初始化界面
		/// </summary>
		/// <param name="strWrongWord"></param>
		private void PrepareDialog(string strWrongWord)
		{
			// Reloads the whole text in black; the flag keeps this from counting as a user edit.
			internalTextChange = true;
			richtextboxText.Text = srcText;
			richtextboxText.ForeColor = Color.Black;
			richtextboxText.Focus();
			internalTextChange = false;

			if (strWrongWord != null && strWrongWord.Length > 0)
			{
				internalTextChange = true;
				// Selects the current word's range and colours it red.
				richtextboxText.SelectionStart = wordStart;
				richtextboxText.SelectionLength = wordEnd - wordStart;
				richtextboxText.SelectionColor = Color.Red;
				internalTextChange = false;
				StringCollection suggestions = GetSpellingSuggestions(strWrongWord);
				listboxSuggestions.Items.Clear();
				// A null collection means Word was unavailable or failed, and the list stays
				// empty; an empty one means Word had no suggestions, and a message is shown in
				// their place.
				if (suggestions != null)
				{
                    if (suggestions.Count == 0)
                    {
                        noSuggestions = true;
                        try
                        {
                            listboxSuggestions.Items.Add(Utils.GetApplicationResourceString("text_NoSpellingSuggestions"));
                        }
                        catch (SystemException ex)
                        {
                            logger.Warn("SpellChecker.PrepareDialog", ex);
                        }
                    }
                    else if (suggestions.Count >= 1)
                    {
                        noSuggestions = false;
                        foreach (string tempStr in suggestions)
                        {
                            try
                            {
                                listboxSuggestions.Items.Add(tempStr);
                            }
                            catch (SystemException ex)
                            {
                                logger.Warn("SpellChecker.PrepareDialog", ex);
                            }
                        }
                    }
				}
			}
			else
			{
				logger.Warn("SpellChecker.PrepareDialog - strWrongWord is null or empty.");
				richtextboxText.ForeColor = Color.Black;
				richtextboxText.SelectionStart = 0;
				richtextboxText.SelectionLength = 0;
				listboxSuggestions.Items.Clear();
			}

			// Preselects the first suggestion so Change or a double-click can use it at once.
			if (listboxSuggestions.Items.Count > 0)
			{
				listboxSuggestions.SelectedIndex = 0;
			}
		}

		/// <summary>
		/// 查找自定义字典
		/// </summary>
		private void FindCustomDictionary()
		{
			try
			{
				// Builds the custom dictionary path from the user's AppData shell folder. If the
				// file is missing the path becomes Missing.Value and Word is called with no custom
				// dictionary; on an exception it becomes null.
				RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows\CurrentVersion\Explorer\Shell Folders");

				string strApplyDate = (string)regKey.GetValue("AppData");
				dictionaryFilePath = strApplyDate + @"\Microsoft\Proof\CUSTOM.DIC";
				if (!File.Exists((string)dictionaryFilePath))
				{
					dictionaryFilePath = Missing.Value;
				}
			}
			catch (Exception)
			{
				dictionaryFilePath = null;
				logger.Warn("Custom dictionary not found.");
			}
		}

		/// <summary>
		/// 拼字检查
		/// </summary>
		/// <param name="strWord">要检查的单词</param>
		/// <returns></returns>
		private bool CheckSpelling(string strWord)
		{
			// Words containing digits are always accepted and are never sent to Word.
			if (HasDigital(strWord) == true)
			{
				return true;
			}

			//如果在缓存里, 表明拼写正确
			if (wordCache.Exists(strWord) == true)
			{
				return true;
			}

			//忽略指定列表
			if (this.ignoreAllList.Contains(strWord) == true)
			{
				return true;
			}

			object missing = Missing.Value;

			// Without Word every word counts as correct, so the scan runs to the end without
			// stopping.
			word2000.Application wordApp = MSWORDInstance.GetInstance().GetWordApp();
			if (wordApp == null)
			{
				logger.Error("Word is unavailable.");
				return true;
			}

			try
			{
				// The custom dictionary path, or Missing.Value, is passed by reference; the
				// remaining optional arguments are left as Missing.Value.
				bool bCheckSpelling = wordApp.CheckSpelling(strWord, ref dictionaryFilePath, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);
				// Only correct words are cached; a misspelled word is sent to Word again each time
				// it appears.
				if (bCheckSpelling)
				{
					wordCache.AddWord(strWord);
				}
				return bCheckSpelling;
			}
			catch (Exception)
			{
				// Any failure of the Word call counts as correct, so the scan moves on.
				return true;
			}
		}

		private StringCollection GetSpellingSuggestions(string strWord)
		{
			object missing = Missing.Value;
			word2000.Application wordApp = MSWORDInstance.GetInstance().GetWordApp();
			if (wordApp == null)
			{
				logger.Error("Word is unavailable.");
				return null;
			}

			try
			{

				SpellingSuggestions suggestions = wordApp.GetSpellingSuggestions(strWord, ref dictionaryFilePath, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing, ref missing);

				StringCollection strs = new StringCollection();
				// Copies the suggestion names into a StringCollection in the order Word returns
				// them.
				foreach (word2000.SpellingSuggestion s in suggestions)
				{
					strs.Add(s.Name);
				}

				return strs;
			}
			catch (Exception excp)
			{
				logger.Error("SpellChecker.GetSpellingSuggestions", excp);
				return null;
			}
		}

        /// <summary>
        /// 添加到字典
        /// </summary>
        /// <param name="strNewWord">要添加已的新词</param>
        private void AddToCustomDictionary(string strNewWord)
        {
            // Runs only when a dictionary path was found. It reads every non-blank line, adds the
            // new word, sorts the lines and rewrites the whole file; any failure is logged and the
            // file is left as it was read.
            if (dictionaryFilePath != Missing.Value)
            {
                try
                {
                    StreamReader sr = new StreamReader((string)dictionaryFilePath);
                    string strLine = sr.ReadLine();
                    ArrayList items = new ArrayList();
                    while (strLine != null)
                    {
                        if (strLine.Trim().Length > 0)
                        {
                            items.Add(strLine);
                        }
                        strLine = sr.ReadLine();
                    }
                    // The reader is closed before the writer opens the same file.
                    sr.Close();
                    sr = null;

                    items.Add(strNewWord);
                    items.Sort(comparer);
                    StreamWriter sw = new StreamWriter((string)dictionaryFilePath);
                    foreach (string str in items)
                    {
                        sw.WriteLine(str);
                    }
                    sw.Close();
                    sw = null;
                }
                catch (Exception excp)
                {
                    logger.Warn("SpellChecker.AddToCustomDictionary() ", excp);
                }
            }
        }
        
		/// <summary>
		/// 单词分界符?
		/// </summary>
		/// <param name="c"></param>
		/// <returns></returns>
		private bool IsLetterChar(char c)
		{
			// Counts letters of every case and script, plus the straight apostrophe and U+2019, as
			// part of a word, so "don't" is one word; digits, spaces, hyphens and other
			// punctuation end a word.
			UnicodeCategory cat = char.GetUnicodeCategory(c);
			if ((cat == UnicodeCategory.LowercaseLetter) || (cat == UnicodeCategory.UppercaseLetter) || (cat == UnicodeCategory.OtherLetter) || (cat == UnicodeCategory.ModifierLetter) || (cat == UnicodeCategory.TitlecaseLetter) || (c == '\'') || (c == '\u2019'))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// 下一个单词
		/// </summary>
		/// <returns></returns>
		private string GotoNextWord()
		{
			// A negative wordEnd means an earlier call already reached the end of the text.
			if (wordEnd < 0)
			{
				wordStart = -1;
				return null;
			}

			// Scans from wordEnd. The first change from non-letter to letter records wordStart,
			// and the change back records wordEnd and returns the word. For "Hi, yo" the first
			// call returns "Hi" [0,2); the next skips ", " and reaches the end inside "yo", so the
			// block below returns it with wordEnd 6.
			for (int i = wordEnd; i < srcChars.Length; ++i)
			{
				if (IsLetterChar(srcChars[i]) != isLetter)
				{
					if (!isLetter)
					{
						isLetter = !isLetter;
						wordStart = i;
					}
					else
					{
						isLetter = !isLetter;
						wordEnd = i;
						return srcText.Substring(wordStart, wordEnd - wordStart);
					}
				}
			}

			// The text ended inside a word, so that word runs to the end.
			if (isLetter)
			{
				isLetter = !isLetter;
				wordEnd = srcChars.Length;
				return srcText.Substring(wordStart);
			}

			// Both ends set to -1 mark the text as finished; the button handlers check for this.
			wordStart = -1;
			wordEnd = -1;
			return null;
		}

		/// <summary>
		/// 查找下一个错误的单词
		/// </summary>
		/// <returns></returns>
		private string GoToNextBadWord()
		{
			// Shows the wait cursor while words are checked and restores it on both return paths.
			Busy();

			for (string str = GotoNextWord(); str != null; str = GotoNextWord())
			{
				if (CheckSpelling(str) == false)
				{
					if (SpellErrorFound != null)
					{
						SpellErrorFound(this, adapter, wordStart, str);
					}

					UnBusy();
					return str;
				}
			}

			UnBusy();
			return null;
		}

		/// <summary>
		/// 包含数字
		/// </summary>
		/// <param name="word"></param>
		/// <returns></returns>
		private bool HasDigital(string word)
		{
			try
			{
				foreach (char c in word)
				{
					// IsNumber also catches numeric characters that IsDigit misses, such as
					// superscripts or Roman numeral letters.
					if (char.IsDigit(c) || char.IsNumber(c))
					{
						return true;
					}
				}

				return false;
			}
			catch (ArgumentNullException excp)
			{
				logger.Warn("SpellChecker.HasDigital", excp);
				return false;
			}
			catch (Exception excp)
			{
				logger.Warn("SpellChecker.HasDigital", excp);
				return false;
			}
		}

		private void Busy()
		{
			oldCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
		}

		private void UnBusy()
		{
			Cursor.Current = oldCursor;
		}

		/// <summary>
		/// The single resume step. If another bad word is found it loads the dialog and returns
		/// true. Otherwise it asks CanClose: if closing is allowed it ends the dialog and returns
		/// false; if not, it starts again on followingText and calls itself, one level deeper for
		/// each follow-up text that has no errors.
		/// </summary>
		private bool ProcessTheRest()
		{
			string str = GoToNextBadWord();
			if (str != null)
			{
				PrepareDialog(str);
				return true;
			}

			bool closeable = true;
			string followingText = "";
			if (CanClose != null)
			{
				CanClose(this, adapter, ref closeable, ref followingText);
			}

			if (closeable == true)
			{
				// When called from CheckString before ShowDialog the form is not visible yet, so
				// only the false return matters and the dialog is never shown.
				if (this.Visible == true)
				{
					DialogResult = DialogResult.OK;
				}

				return false;
			}
			else
			{
				InitChecking(followingText);
				return ProcessTheRest();
			}
		}
		private void btnClose_Click(object sender, System.EventArgs e)
		{
			// Closes the dialog with Cancel, so CheckString returns false.
			DialogResult = DialogResult.Cancel;
		}

		/// <summary>
		/// 更改选择的单词
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnChange_Click(object sender, System.EventArgs e)
		{
			// Nothing to apply when the user has not typed anything and no suggestion is selected.
			if (textChanged == false && listboxSuggestions.SelectedItem == null)
			{
				return;
			}

			if (WordChanged != null)
			{
				string wordNew;
				int ws;
				int we;
				// A suggestion replaces only the marked word; after a user edit, the whole box
				// text replaces the whole of srcText.
				if (textChanged == false)
				{
					wordNew = (string)listboxSuggestions.SelectedItem;
					ws = wordStart;
					we = wordEnd;
				}
				else
				{
					wordNew = richtextboxText.Text;
					ws = 0;
					we = srcText.Length;
				}

				string oldWord = srcText.Substring(ws, we - ws);

				bool accepted = false;
				WordChanged(this, adapter, ws, oldWord, wordNew, out accepted);

				if (accepted)
				{
					internalTextChange = true;
					richtextboxText.SelectionStart = ws;
					richtextboxText.SelectionLength = we - ws;
					richtextboxText.SelectionColor = Color.Black;
					richtextboxText.SelectedText = wordNew;
					internalTextChange = false;

					// The local text is rebuilt so the scan continues over the new content.
					srcText = srcText.Substring(0, ws) + wordNew + srcText.Substring(we);

					srcChars = srcText.ToCharArray();
					// For example, in "teh cat" the word [0,3) becomes "there": delta is 2,
					// wordEnd goes from 3 to 5 and the scan resumes after the new word. After a
					// full-text edit wordEnd is 0, so the new text is scanned from the start.
					int delta = wordNew.Length - oldWord.Length;
					if (!textChanged)
					{
						wordEnd += delta;
					}
					else
					{
						wordEnd = 0;
						textChanged = false;
					}
				}
			}

			// Runs whether or not the change was accepted, so a rejected word is skipped
			// unchanged.
			ProcessTheRest();
		}

		/// <summary>
		/// 忽略
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnIgnore_Click(object sender, System.EventArgs e)
		{
			// Nothing to ignore once the text is finished.
			if (wordStart < 0 || wordEnd < 0)
			{
				return;
			}

			internalTextChange = true;
			richtextboxText.SelectionStart = wordStart;
			richtextboxText.SelectionLength = wordEnd - wordStart;
			richtextboxText.SelectionColor = Color.Black;
			internalTextChange = false;
			ProcessTheRest();
		}

		private void btnIgnoreAll_Click(object sender, System.EventArgs e)
		{
            try
            {
                if (wordStart < 0 || wordEnd < 0)
                {
                    return;
                }
                internalTextChange = true;
                richtextboxText.SelectionStart = wordStart;
                richtextboxText.SelectionLength = wordEnd - wordStart;
                richtextboxText.SelectionColor = Color.Black;
                internalTextChange = false;
                // SelectedText is the word just selected; CheckSpelling accepts exact,
                // case-sensitive matches of it for the rest of this dialog's life.
                this.ignoreAllList.Add(richtextboxText.SelectedText);
                ProcessTheRest();
            }
            catch (Exception excp)
            {
                this.logger.Error("btnIgnoreAll_Click", excp);
            }
		}

		/// <summary>
		/// 添加到词典
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnAddToDictionary_Click(object sender, System.EventArgs e)
		{
			if (wordStart < 0 || wordEnd < 0)
			{
				return;
			}

			string newWord = srcText.Substring(wordStart, wordEnd - wordStart);
			// The word is cached first, so later occurrences pass even when there is no dictionary
			// file or writing to it fails.
			wordCache.AddWord(newWord);
			AddToCustomDictionary(newWord);

			internalTextChange = true;
			richtextboxText.SelectionStart = wordStart;
			richtextboxText.SelectionLength = wordEnd - wordStart;
			richtextboxText.SelectionColor = Color.Black;
			internalTextChange = false;
			ProcessTheRest();
		}

		/// <summary>
		/// 双击
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void listboxSuggestions_DoubleClick(object sender, System.EventArgs e)
		{
			if (listboxSuggestions.SelectedItem != null)
			{
				// A double-click on a suggestion works the same as Change.
				btnChange_Click(sender, new EventArgs());
			}
		}

		/// <summary>
		/// 文本域改变
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void richtextboxText_TextChanged(object sender, System.EventArgs e)
		{
			// A user edit turns the whole text black, puts the caret back, clears the suggestions
			// and sets textChanged, so Change will send the whole text.
			if (!internalTextChange)
			{
				int selStart = richtextboxText.SelectionStart;
				richtextboxText.SelectionStart = 0;
				richtextboxText.SelectionLength = richtextboxText.Text.Length;
				richtextboxText.SelectionColor = Color.Black;
				richtextboxText.SelectionStart = selStart;
				richtextboxText.SelectionLength = 0;
				listboxSuggestions.Items.Clear();
				textChanged = true;
			}
		}

		private void listboxSuggestions_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Keeps the no-suggestions message unselectable, so Change cannot insert it as a word.
			if (noSuggestions)
			{
				listboxSuggestions.ClearSelected();
			}
		}
	}
}
