/*
 * Keeps the images of one attachment as JPEG files named attachment_1.jpg, attachment_2.jpg and so
 * on. The folder path is joined by plain concatenation, so it needs its trailing separator.
 * LoadImages reads the files into a list, and SaveImages writes a list back under the same
 * numbering. Count and GetAttachmentImagePath answer from whichever list was loaded or saved last.
 */
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using CoreObjects.C3.Services;

namespace OblaVan.RentaDor.Components
{
	public class FileAttachment : IFileAttachment
	{
		ILogger logger = ServiceManager.LoggingService.GetLogger(typeof(FileAttachment));
		string attachment;
		string attachmentPath;
		ArrayList imageList = new ArrayList();

		public FileAttachment(string attachment, string attachmentPath)
		{
			this.attachment		= attachment;
			this.attachmentPath	= attachmentPath;
		}
		
		public int Count
		{
			get
			{
				return imageList.Count;
			}
		}


		/// <summary>
		/// Returns null when there are no jpg files for this attachment; the count of this attachment's
		/// jpg files in the folder sets how many numbered names are loaded.
		/// </summary>
		public ArrayList LoadImages()
		{
			foreach(Image oldImage in imageList)
			{
				oldImage.Dispose();
			}
			imageList.Clear();
		
			try
			{
				string[] files = Directory.GetFiles(attachmentPath, attachment + "_*.jpg");

				if(files.Length == 0)
				{
					return null;
				}

				// Only the number of matching files is used; names 1 to that count are opened, so
				// a gap in the numbering makes Image.FromFile fail, which is logged and rethrown
				// as FileManagerException.
				for(int i=0; i<files.Length; i++)
				{
					string imageFileName = attachment + "_" + (i+1).ToString() + ".jpg";
					string filePath = attachmentPath + imageFileName;
					// Copying into a new Bitmap lets the file-backed image be disposed, so the
					// file is not kept open.
					using(Image fileImage = Image.FromFile(filePath))
					{
						imageList.Add(new Bitmap(fileImage));
					}
				}				
			}
			catch(Exception ex)
			{
				logger.Error("LoadImages", ex);
				throw new FileManagerException(ex.Message);
			}
		
			return imageList;
		}

		public void SaveImages(ArrayList images, bool overwrite)
		{
			imageList = new ArrayList();

			if(images == null)
			{
				return;
			}
			// The caller's list itself becomes the held list, so a later LoadImages disposes its
			// images.
			imageList = images;
			
			for(int i=0; i<images.Count; i++)
			{
				//Save the image
				string imageFileName = attachment + "_" + (i+1).ToString() + ".jpg";
				string filePath = attachmentPath + imageFileName;
				
				if(overwrite)
				{
					if(File.Exists(filePath) == true)
					{
						File.Delete(filePath);
					}
				}
			
				((Image)images[i]).Save(filePath, System.Drawing.Imaging.ImageFormat.Jpeg);
			}
		}

		public string GetAttachmentPath()
		{
			return attachmentPath + attachment;			
		}

		/// <summary>
		/// When multiple images are attached, this function returns individual image's full path.
		/// </summary>
		public string GetAttachmentImagePath(int index)
		{
			if(imageList.Count == 0)
			{
				return null;
			}

			if(index < 0 || index >= imageList.Count)
			{
				return null;
			}

			// Numbering starts at 1: index 2 with attachment "A12" gives attachmentPath +
			// "A12_3.jpg".
			string imageFileName = attachment + "_" + (index+1).ToString() + ".jpg";
			return attachmentPath + imageFileName;
		}
	}
}
