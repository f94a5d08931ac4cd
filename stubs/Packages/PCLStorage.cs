// Stand-in for PCLStorage (not served by any registry): the app's local storage is a real folder
// under this machine's local application data.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;

namespace PCLStorage
{
	public enum CreationCollisionOption { GenerateUniqueName, ReplaceExisting, FailIfExists, OpenIfExists }

	public enum ExistenceCheckResult { NotFound, FileExists, FolderExists }

	/// <summary>
	/// PCLStorage's IFile also has OpenAsync, DeleteAsync, RenameAsync and MoveAsync; this stub
	/// keeps only Name and Path.
	/// </summary>
	public interface IFile
	{
		string Name { get; }

		string Path { get; }
	}

	public interface IFolder
	{
		string Name { get; }

		string Path { get; }

		Task<IFile> CreateFileAsync(string desiredName, CreationCollisionOption option);

		Task<IFolder> CreateFolderAsync(string desiredName, CreationCollisionOption option);

		Task<IFile> GetFileAsync(string name);

		Task<IList<IFile>> GetFilesAsync();

		Task<ExistenceCheckResult> CheckExistsAsync(string name);
	}

	public interface IFileSystem
	{
		IFolder LocalStorage { get; }

		Task<IFile> GetFileFromPathAsync(string path);
	}

	public static class FileSystem
	{
		public static IFileSystem Current { get; } = new LocalFileSystem();
	}

	public static class FileExtensions
	{
		public static Task<string> ReadAllTextAsync(this IFile file) => Task.Run(() => File.ReadAllText(file.Path));

		public static Task WriteAllTextAsync(this IFile file, string contents) => Task.Run(() => File.WriteAllText(file.Path, contents));
	}

	internal class LocalFileSystem : IFileSystem
	{
		/// <summary>One folder per app, named after the program that runs it.</summary>
		public IFolder LocalStorage => new LocalFolder(System.IO.Path.Combine(
			Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create),
			(Assembly.GetEntryAssembly()?.GetName().Name ?? "app") + ".files"));

		public Task<IFile> GetFileFromPathAsync(string path) => Task.FromResult<IFile>(File.Exists(path) ? new LocalFile(path) : null);
	}

	internal class LocalFile : IFile
	{
		public LocalFile(string path)
		{
			Path = path;
		}

		public string Name => System.IO.Path.GetFileName(Path);

		public string Path { get; }
	}

	internal class LocalFolder : IFolder
	{
		public LocalFolder(string path)
		{
			Directory.CreateDirectory(path);
			Path = path;
		}

		public string Name => System.IO.Path.GetFileName(Path);

		public string Path { get; }

		/// <summary>Only the app's own option, OpenIfExists, is honoured: an existing file is kept.</summary>
		public Task<IFile> CreateFileAsync(string desiredName, CreationCollisionOption option)
		{
			var path = System.IO.Path.Combine(Path, desiredName);
			if (!File.Exists(path))
				File.WriteAllBytes(path, new byte[0]);
			return Task.FromResult<IFile>(new LocalFile(path));
		}

		/// <summary>
		/// The option is ignored and an existing folder is always opened, whereas PCLStorage throws
		/// on FailIfExists and replaces the folder on ReplaceExisting.
		/// </summary>
		public Task<IFolder> CreateFolderAsync(string desiredName, CreationCollisionOption option) =>
			Task.FromResult<IFolder>(new LocalFolder(System.IO.Path.Combine(Path, desiredName)));

		public Task<IFile> GetFileAsync(string name)
		{
			var path = System.IO.Path.Combine(Path, name);
			if (!File.Exists(path))
				throw new FileNotFoundException("File does not exist: " + path);
			return Task.FromResult<IFile>(new LocalFile(path));
		}

		public Task<IList<IFile>> GetFilesAsync() =>
			Task.FromResult<IList<IFile>>(Directory.GetFiles(Path).OrderBy(p => p).Select(p => (IFile)new LocalFile(p)).ToList());

		public Task<ExistenceCheckResult> CheckExistsAsync(string name)
		{
			var path = System.IO.Path.Combine(Path, name);
			return Task.FromResult(File.Exists(path) ? ExistenceCheckResult.FileExists
				: Directory.Exists(path) ? ExistenceCheckResult.FolderExists : ExistenceCheckResult.NotFound);
		}
	}
}
