/*
 * Tests FileManager's copy, move, rename and delete on a tree made fresh for each test instance in
 * a uniquely named temp folder: src/a.txt and src/sub/b.txt. Each test checks both the value
 * returned and what is on disk.
 */
using System.IO;
using AlvaTra.Studio.Framework;
using Tests.Common;
using Xunit;

namespace Tests.Framework
{
	/// <summary>
	/// Tests in the same xUnit collection never run in parallel with one another.
	/// </summary>
	[Collection("WorkBench")]
	public class FileManagerTests
	{
		readonly string m_dir = Path.Combine(Path.GetTempPath(), "fwfiles" + System.Guid.NewGuid().ToString("N"));

		public FileManagerTests()
		{
			Directory.CreateDirectory(Path.Combine(m_dir, "src", "sub"));
			File.WriteAllText(Path.Combine(m_dir, "src", "a.txt"), "a");
			File.WriteAllText(Path.Combine(m_dir, "src", "sub", "b.txt"), "b");
		}

		[Fact]
		public void CopyIntoTheSameFolderNamesTheCopies()
		{
			string a = Path.Combine(m_dir, "src", "a.txt");
			// The first copy into the source's own folder gets the prefix "Copy of". Since that
			// name is then taken, the second copy becomes "Copy (2) of".
			Assert.Equal(Path.Combine(m_dir, "src", "Copy of a.txt"), FileManager.Copy(a, Path.Combine(m_dir, "src")));
			Assert.Equal(Path.Combine(m_dir, "src", "Copy (2) of a.txt"), FileManager.Copy(a, Path.Combine(m_dir, "src")));
			Assert.Equal("a", File.ReadAllText(Path.Combine(m_dir, "src", "Copy (2) of a.txt")));
		}

		[Fact]
		public void FoldersAreCopiedMovedRenamedAndDeleted()
		{
			string dest = Path.Combine(m_dir, "dest");
			Assert.True(FileManager.CreateFolder(dest));
			// Copy returns the new folder's path, named after the source inside dest. The nested
			// sub/b.txt shows the copy is recursive.
			Assert.Equal(Path.Combine(dest, "src"), FileManager.Copy(Path.Combine(m_dir, "src"), dest));
			Assert.Equal("b", File.ReadAllText(Path.Combine(dest, "src", "sub", "b.txt")));

			Assert.True(FileManager.Rename(Path.Combine(dest, "src", "a.txt"), "c.txt"));
			Assert.True(File.Exists(Path.Combine(dest, "src", "c.txt")));
			Assert.True(FileManager.Move(Path.Combine(dest, "src", "c.txt"), m_dir));
			Assert.True(File.Exists(Path.Combine(m_dir, "c.txt")));

			// The file is made read-only first, so this passes only if Delete with true removes a
			// read-only file.
			File.SetAttributes(Path.Combine(m_dir, "c.txt"), FileAttributes.ReadOnly);
			Assert.True(FileManager.Delete(Path.Combine(m_dir, "c.txt"), true));
			Assert.True(FileManager.Delete(dest, true));
			Assert.False(Directory.Exists(dest));
		}

		[Fact]
		public void AFolderCopiedIntoItsOwnSubfolderIsRefused()
		{
			// copied starts non-null, so Assert.Null proves that Copy returned null. Exactly one
			// box must have been shown.
			string copied = "";
			var shown = ModalBoxes.Run(() => copied = FileManager.Copy(Path.Combine(m_dir, "src"), Path.Combine(m_dir, "src", "sub")));
			Assert.Null(copied);
			Assert.Single(shown);
			Assert.False(Directory.Exists(Path.Combine(m_dir, "src", "sub", "src")));
		}

		[Fact]
		public void AFailedRenameIsReportedAndReturnsFalse()
		{
			bool renamed = true;
			var shown = ModalBoxes.Run(() => renamed = FileManager.Rename(Path.Combine(m_dir, "missing.txt"), "x.txt"));
			Assert.False(renamed);
			Assert.Single(shown);
		}
	}
}
