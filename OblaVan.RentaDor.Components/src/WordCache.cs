using System;
using System.Collections;
using System.IO;

namespace OblaVan.RentaDor.Components
{
	/// <summary>
	/// Caches the words known to the spell checker and keeps them in a file
	/// in the user's application data folder.
	/// </summary>
	public class WordCache
	{
		private const string SpellingCacheFileLocation = "\\OblaVan\\RentaDor\\wordlist.dat";
		private const int NewWordBuffSize = 100;

		private static WordCache instance;
		private SortedList wordList;
		private string cacheFilePath;
		private int numAdded;

		private WordCache()
		{
			// The static instance is set before loading, so CreateInstance returns this object
			// from then on.
			instance = this;
			// The starting capacity of 1000 is only an initial size, and the list grows past it as
			// needed.
			wordList = new SortedList(1000);
			cacheFilePath = GetCacheFilePath();
			LoadFromFile();
		}

		~WordCache()
		{
			// The finalizer writes out words added since the last batch save.
			SaveToFile();
		}

		// gets the full path of the word list file
		private string GetCacheFilePath()
		{
			try
			{
				return Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + SpellingCacheFileLocation;
			}
			catch (ArgumentException ex)
			{
				logger.Warn("WordCache.GetcacheFilePath", ex);
			}
			catch (Exception ex)
			{
				logger.Warn("WordCache.GetcacheFilePath", ex);
			}
			// With a null path, LoadFromFile skips loading and the cache starts empty.
			return null;
		}

		// reads the words from the cache file, one word per line
		private void LoadFromFile()
		{
			try
			{
				if (cacheFilePath != null && File.Exists(cacheFilePath))
				{
					StreamReader reader = new StreamReader(cacheFilePath);
					string line = reader.ReadLine();
					while (line != null)
					{
						// Lower-casing here and in Exists and AddWord is what makes lookups ignore
						// case, so all three must normalise words the same way.
						string word = line.Trim().ToLower();
						// SortedList.Add throws on a duplicate key, so repeated lines are skipped
						// instead of ending the load early. Blank lines are skipped too.
						if (word.Length != 0 && !wordList.ContainsKey(word))
						{
							wordList.Add(word, null);
						}
						line = reader.ReadLine();
					}
					reader.Close();
				}
			}
			catch (ArgumentNullException ex)
			{
				logger.Warn("WordCache.LoadFromFile", ex);
			}
			catch (ArgumentException ex)
			{
				logger.Warn("WordCache.LoadFromFile", ex);
			}
			catch (NotSupportedException ex)
			{
				logger.Warn("WordCache.LoadFromFile", ex);
			}
			catch (InvalidOperationException ex)
			{
				logger.Warn("WordCache.LoadFromFile", ex);
			}
			catch (OutOfMemoryException ex)
			{
				logger.Warn("WordCache.LoadFromFile", ex);
			}
			catch (IOException ex)
			{
				logger.Warn("WordCache.LoadFromFile", ex);
			}
			catch (Exception ex)
			{
				logger.Warn("WordCache.LoadFromFile", ex);
			}
		}

		// writes all the cached words to the cache file
		private void SaveToFile()
		{
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(cacheFilePath));
				// Passing false overwrites the file with the whole list, and the keys come out in
				// sorted order.
				StreamWriter writer = new StreamWriter(cacheFilePath, false);
				foreach (string word in wordList.Keys)
				{
					writer.WriteLine(word);
				}
				writer.Close();
			}
			catch (UnauthorizedAccessException ex)
			{
				logger.Warn("WordCache.SaveToFile", ex);
			}
			catch (ArgumentException ex)
			{
				logger.Warn("WordCache.SaveToFile", ex);
			}
			catch (DirectoryNotFoundException ex)
			{
				logger.Warn("WordCache.SaveToFile", ex);
			}
			catch (IOException ex)
			{
				logger.Warn("WordCache.SaveToFile", ex);
			}
			catch (System.Security.SecurityException ex)
			{
				logger.Warn("WordCache.SaveToFile", ex);
			}
			catch (ObjectDisposedException ex)
			{
				logger.Warn("WordCache.SaveToFile", ex);
			}
			catch (Exception ex)
			{
				logger.Warn("WordCache.SaveToFile", ex);
			}
		}

		// gets the single cache instance, creating it on first use
		public static WordCache CreateInstance()
		{
			if (instance == null)
			{
				instance = new WordCache();
			}
			return instance;
		}

		// checks whether the word is in the cache
		public bool Exists(string word)
		{
			try
			{
				return wordList.ContainsKey(word.Trim().ToLower());
			}
			catch (ArgumentNullException ex)
			{
				logger.Warn("WordCache.Exists", ex);
			}
			catch (InvalidOperationException ex)
			{
				logger.Warn("WordCache.Exists", ex);
			}
			return false;
		}

		// adds the word to the cache and saves the file after every batch of new words
		public void AddWord(string word)
		{
			try
			{
				// A word already in the list makes Add throw ArgumentException, which is logged.
				// The counter is then not incremented, so only genuinely new words count toward a
				// save.
				wordList.Add(word.Trim().ToLower(), null);
				numAdded++;
				// With a batch size of 100, the 100th new word since the last save writes the file
				// and resets the count to zero.
				if (numAdded >= NewWordBuffSize)
				{
					SaveToFile();
					numAdded = 0;
				}
			}
			catch (ArgumentNullException ex)
			{
				logger.Warn("WordCache.Add", ex);
			}
			catch (ArgumentException ex)
			{
				logger.Warn("WordCache.Add", ex);
			}
			catch (NotSupportedException ex)
			{
				logger.Warn("WordCache.Add", ex);
			}
			catch (InvalidOperationException ex)
			{
				logger.Warn("WordCache.Add", ex);
			}
			catch (Exception ex)
			{
				logger.Warn("WordCache.Add", ex);
			}
		}

		#region static tracing support
		private static CoreObjects.C3.Services.ILogger logger = CoreObjects.C3.Services.ServiceManager.LoggingService.GetLogger(typeof(WordCache));
		#endregion
	}
}
