using System;
using System.IO;
using System.Security;
using System.Windows.Forms;
using AlvaTra.Studio.Framework.Dialogs;

namespace AlvaTra.Studio.Framework
{
	/// <summary>
	/// Provides common file and folder operations.
	/// </summary>
	public class FileManager
	{
		/// <summary>
		/// Creates a new folder inside the parent directory.
		/// </summary>
		/// <param name="path">Full path of the folder being created.</param>
		/// <returns>Whether the folder was created or not.</returns>
		public static bool CreateFolder(string path)
		{
			try
			{
				// Creating an existing folder does not throw, so this also returns true when the
				// folder is already there.
				Directory.CreateDirectory(path);
				return true;
			}
			catch (Exception ex)
			{
				string hint = null;

				// Check for various exceptions
				if (ex is PathTooLongException)
					hint = "Reduce the length of the folder names in the project and/or move the entire project to another folder with a shorter path.";
				else if (ex is IOException)
					hint = "Check if the folder is read-only, or if it does already exist.";
				else if (ex is SecurityException)
					hint = "Check your access permission.";

				ErrorDialog.Show("Cannot create folder: " + ex.Message, hint, MessageBoxIcon.Error, ex);

				return false;
			}
		}

		/// <summary>
		/// Deletes a file or a folder and all its contents.
		/// </summary>
		/// <param name="path">Full path of the object being deleted.</param>
		/// <param name="force">Whether to skip user confirmation or not.</param>
		/// <returns>Whether the object was deleted or not.</returns>
		public static bool Delete(string path, bool force)
		{
			try
			{
				// Check if it is a file or a directory
				if (File.Exists(path))
				{
					if (force || MessageBox.Show("'" + Path.GetFileName(path) + "' will be deleted permanently.",
						Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
					{
						// Clearing the attributes first lets a read-only file be deleted;
						// File.Delete alone would throw for it.
						File.SetAttributes(path, FileAttributes.Normal);
						File.Delete(path);

						return true;
					}

					return false;
				}

				if (Directory.Exists(path))
				{
					if (force || MessageBox.Show("'" + Path.GetFileName(path) + "' and all its contents will be deleted permanently.",
						Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
					{
						// The recursive delete does not clear attributes, so a read-only file
						// inside the folder ends in the IOException hint below.
						Directory.Delete(path, true);
						return true;
					}

					return false;
				}

				// Already deleted
				return true;
			}
			catch (Exception ex)
			{
				string hint = null;

				// Check for various exceptions
				if (ex is IOException)
					hint = "Check if the object is in use or read-only.";
				else if (ex is SecurityException)
					hint = "Check your access permission.";

				ErrorDialog.Show("Cannot delete object: " + ex.Message, hint, MessageBoxIcon.Error, ex);

				return false;
			}
		}

		/// <summary>
		/// Copies a file or a folder with all its contents.
		/// </summary>
		/// <param name="sourcePath">The full path of the source file or folder.</param>
		/// <param name="destinationDir">The full path of the parent destination folder.</param>
		/// <returns>The new path if copying was successful, or null otherwise.</returns>
		public static string Copy(string sourcePath, string destinationDir)
		{
			string destinationPath = null;

			try
			{
				// Upper-casing both sides makes the same-folder test ignore case, so C:\Proj and
				// c:\proj count as one folder; a trailing separator on either side still makes
				// them differ.
				bool sameDir = destinationDir.ToUpper() == Path.GetDirectoryName(sourcePath).ToUpper();		// If copying to the same folder
				string itemName = Path.GetFileName(sourcePath);

				// Check if there's an actual object to copy
				bool fileExists = File.Exists(sourcePath);
				// Both flags are read once before any copying, so a source that exists as neither
				// is skipped silently and the computed path is still returned.
				bool dirExists = Directory.Exists(sourcePath);

				// Create destination path
				destinationPath = destinationDir + Path.DirectorySeparatorChar + itemName;

				// Check if there's already an object with the same name in the destination
				if (File.Exists(destinationPath) || Directory.Exists(destinationPath))
				{
					// In the same folder the name is always changed rather than overwritten; the
					// first free name wins, e.g. "a.txt", then "Copy of a.txt", then "Copy (2) of
					// a.txt".
					if (sameDir)
					{
						// If copying to the same folder, rename object to prevent overwriting
						int c = 1;
						while (File.Exists(destinationPath) || Directory.Exists(destinationPath))
						{
							// c is 1 only on the first try, so the numbered form starts at 2 and
							// never produces "Copy (1) of".
							string copyOf = c == 1 ? "Copy of " : "Copy (" + c + ") of ";
							destinationPath = destinationDir + Path.DirectorySeparatorChar + copyOf + itemName;
							c++;
						}

						// Copy the object
						if (fileExists)
							File.Copy(sourcePath, destinationPath, true);
						
						if (dirExists)
							CopyDirectory(sourcePath, destinationPath);
					}
					else
					{
						// If copying to another folder, ask for confirmation
						if (fileExists)
						{
							// Cancelling returns null, the same value as a failure, so callers
							// cannot tell a declined overwrite from an error.
							if (MessageBox.Show(GetFileExistsMsg(destinationPath), Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK)
								return null;
							else
								File.Copy(sourcePath, destinationPath, true);
						}

						// A folder copy into an existing folder merges into it: files with equal
						// names are replaced and other files in the destination stay.
						if (dirExists)
						{
							if (MessageBox.Show(GetFolderExistsMsg(destinationPath), Application.ProductName, MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK)
								return null;
							else
								CopyDirectory(sourcePath, destinationPath);
						}
					}
				}
				else
				{
					// Copy the object
					if (fileExists)
						File.Copy(sourcePath, destinationPath, true);

					if (dirExists)
						CopyDirectory(sourcePath, destinationPath);
				}
			}
			catch (Exception ex)
			{
				string hint = null;

				// Check for various exceptions
				if (ex is IOException)
					hint = "Check if the object is in use or read-only.";
				else if (ex is SecurityException)
					hint = "Check your access permission.";

				ErrorDialog.Show("Cannot copy object: " + ex.Message, hint, MessageBoxIcon.Error, ex);

				return null;
			}


			return destinationPath;
		}

		/// <summary>
		/// Copies a folder with all its contents.
		/// </summary>
		/// <param name="sourceDir">The full path of the source folder.</param>
		/// <param name="destinationDir">The full path of the parent destination folder.</param>
		private static void CopyDirectory(string sourceDir, string destinationDir)
		{
			// A folder cannot be copied into itself or one of its own subfolders
			string fullSource = Path.GetFullPath(sourceDir).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
			string fullDestination = Path.GetFullPath(destinationDir).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
			if (fullDestination.StartsWith(fullSource, StringComparison.OrdinalIgnoreCase))
				throw new IOException("Cannot copy a folder into one of its own subfolders.");

			// Create the destination folder
			Directory.CreateDirectory(destinationDir);

			// These stay null if reading the source fails; the loops below then fail on the null
			// and the exception reaches the caller's handler.
			DirectoryInfo di = null;
			DirectoryInfo[] dirInfos = null;

			try
			{
				di = new DirectoryInfo(sourceDir);
				dirInfos = di.GetDirectories();
			}
			catch (IOException e)
			{
				// Show error message if for some reason the directory becomes invalid
				MessageBox.Show(e.ToString());
			}

			// Copy all folders
			foreach (DirectoryInfo dirInfo in dirInfos)
			{
				// Hidden subfolders and files are left out, so the copy can hold less than the
				// source.
				if ((dirInfo.Attributes & FileAttributes.Hidden) == 0)
				{
					string folderName = Path.GetFileName(dirInfo.FullName);
					string destSubDir = destinationDir + Path.DirectorySeparatorChar + folderName;
					try
					{
						// The recursive call creates the folder again anyway; this check only
						// keeps a creation error from stopping the loop.
						if(!Directory.Exists(destSubDir))
							Directory.CreateDirectory(destSubDir);
					}
					catch (IOException e)
					{
						// Show error message if for some reason the directory becomes invalid
						MessageBox.Show(e.ToString());
					}
					// Copy this sub directory
					CopyDirectory(dirInfo.FullName, destSubDir);
				}
			}

			// Copy all files
			FileInfo[] fileInfos = di.GetFiles();
			foreach (FileInfo fileInfo in fileInfos)
			{

				if ((fileInfo.Attributes & FileAttributes.Hidden) == 0)
				{															
					// Create target file name
					string fileName = Path.GetFileName(fileInfo.FullName);
					string targetName = destinationDir + Path.DirectorySeparatorChar + fileName;
					// Copy file
					try
					{
						// An error on one file is shown and the loop goes on, so a partial copy
						// still returns normally to Copy.
						File.Copy(fileInfo.FullName, targetName, true);
					}
					catch (IOException e)
					{
						// Show error message if for some reason the directory becomes invalid
						MessageBox.Show(e.ToString());
					}
				}
			}


		}

		/// <summary>
		/// Moves a file or a folder and all its contents.
		/// </summary>
		/// <param name="sourcePath">The full path of the source file or folder.</param>
		/// <param name="destinationDir">The full path of the destination folder.</param>
		/// <returns>Whether moving was successful or not.</returns>
		public static bool Move(string sourcePath, string destinationDir)
		{
			try
			{
				// Don't do anything if moving an item to the same parent directory
				if (destinationDir == Path.GetDirectoryName(sourcePath))
				{
					MessageBox.Show("Cannot move '" + Path.GetFileName(sourcePath) + "'. The destination folder is the same as the source folder.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				// Create target path
				string objectName = Path.GetFileName(sourcePath);
				string destinationPath = destinationDir + Path.DirectorySeparatorChar + objectName;

				// Check if there's already an object with the same name in the destination
				if (File.Exists(destinationPath))
				{
					// Yes/No here, unlike the OK/Cancel of Copy; any answer but Yes leaves both
					// files untouched.
					if (MessageBox.Show(GetFileExistsMsg(destinationPath), Application.ProductName, MessageBoxButtons.YesNo, MessageBoxIcon.Information) != DialogResult.Yes)
						return false;
					
					// If yes, overwrite it							
					File.Delete(destinationPath);					
											
					// Every separator is doubled in both paths before the move, so a path such as
					// C:\a\b.txt becomes C:\\a\\b.txt; the target file was already deleted above,
					// so File.Move here never meets an existing file.
					destinationPath = destinationPath.Replace("" + Path.DirectorySeparatorChar, "" + Path.DirectorySeparatorChar + Path.DirectorySeparatorChar);
					sourcePath = sourcePath.Replace("" + Path.DirectorySeparatorChar, "" + Path.DirectorySeparatorChar + Path.DirectorySeparatorChar);

					
					File.Move(sourcePath, destinationPath);
					return true;
				}
				else if (Directory.Exists(destinationPath))
				{
					// Folders are never merged by a move: an existing destination folder always
					// stops it.
					MessageBox.Show("Cannot move '" + Path.GetFileName(sourcePath) + "'. A folder with that name already exists in the destination directory.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				else
				{
					// A source file with no clash at the destination also takes this path;
					// Directory.Move moves files as well as folders.
					Directory.Move(sourcePath, destinationPath);
					return true;
				}					
			}
			catch (Exception ex)
			{
				string hint = null;

				// Check for various exceptions
				if (ex is IOException)
					hint = "Check if the object is in use or read-only.";
				else if (ex is SecurityException)
					hint = "Check your access permission.";

				ErrorDialog.Show("Cannot move object: " + ex.Message, hint, MessageBoxIcon.Error, ex);

				return false;
			}
		}

		/// <summary>
		/// Renames a file or a folder.
		/// </summary>
		/// <param name="sourcePath">Full path of the object being renamed.</param>
		/// <param name="newName">New name of the object being renamed.</param>
		/// <returns>Whether renaming was successful or not.</returns>
		public static bool Rename(string sourcePath, string newName)
		{
			try
			{
				string parentDir = Path.GetDirectoryName(sourcePath);
				// newName is joined as it is; a name holding separators places the object in
				// another folder.
				string destinationPath = parentDir + Path.DirectorySeparatorChar + newName;

				// Anything that is not an existing file is handed to Directory.Move, so a missing
				// source is reported through the exception hints below.
				if (File.Exists(sourcePath))
				{
					File.Move(sourcePath, destinationPath);
					return true;
				}
				
				Directory.Move(sourcePath, destinationPath);
				return true;
			}
			catch (Exception ex)
			{
				string hint = null;

				// Check for various exceptions
				if (ex is NotSupportedException)
					hint = "The path contains illegal characters.";
				else if (ex is FileNotFoundException || ex is DirectoryNotFoundException)
					hint = "The object does not exist.";
				else if (ex is IOException)
					hint = "Check if the object is in use or read-only.";
				else if (ex is SecurityException)
					hint = "Check your access permission.";

				ErrorDialog.Show("Cannot rename object: " + ex.Message, hint, MessageBoxIcon.Error, ex);

				return false;
			}
		}

		private static string GetFolderExistsMsg(string dirName)
		{
			return
				"This folder already contains a folder called " + dirName + " on the hard disk \n \n Do you want to overwrite all the files and subFolders ?";
		}

		private static string GetFileExistsMsg(string fileName)
		{
			return
				"A file with the name  " + fileName +
				" already exists on the hard disk \n Do you want to replace it ?";
		}
	}
}
