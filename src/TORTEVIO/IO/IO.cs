using TORTEVIO.Text;
	using System;
	using System.IO;
	using System.Text;

	using System.Threading;
	using TORTEVIO.Colors;
	using TORTEVIO.IO.K;
namespace TORTEVIO.IO
{
	public static class D
	{
		public const string PorjectsRootDirectory = @"X:\";
		public const string CodeManagerDirectory = @"Exe\CodeManager\";
		public const string CodeManagerDataDirectory = @"Data\";
		public const string WWWRootDirectory = @"wwwroot\";
		public static string WebRootPath = string.Empty;
	}

	public sealed class F
	{
		public F()
		{
		}

		public static string ProjectDirectory
		{
			get { return D.PorjectsRootDirectory; }
		}

		public static string SetCurrentDirectory(CurrentDiretory directory)
		{
			var path = ProjectDirectory + D.CodeManagerDirectory;

			if(!Directory.Exists(path))
					return string.Format("{0} 디랙토리가 존재하지 않는다.", path);

			Directory.SetCurrentDirectory(path);

			return null;
		}

		public static string GetHtmlTempletePath(string fileName)
		{
			var path = D.WebRootPath.EndBy('\\') + @"templete\" + fileName + ".templete.html";


			return path;
		}

		public static string GetCurrentDirectory()
		{
			return Directory.GetCurrentDirectory();
		}

		public static string GetSpecialDirectory (SpecialDirectory kind)
		{
			if (kind == SpecialDirectory.CodeManagerData)
			{
				string current = Directory.GetCurrentDirectory();

				String path = current.EndBy('\\') + D.CodeManagerDataDirectory.EndBy('\\');

				return path;
			}
			else if(kind == SpecialDirectory.WWWRoot)
			{
				string current = Directory.GetCurrentDirectory();

				String path = current.EndBy('\\') + D.WWWRootDirectory.EndBy('\\');


				return path;
			}

            return string.Empty;
		}

        public static string ReadText(string fullPath)
        {
			for(int i = 0; i < 10; ++i)
            {
				try
				{
					var str = File.ReadAllText(fullPath, System.Text.Encoding.UTF8);

					return str;
				}
				catch (Exception)
				{
					Thread.Sleep(50);
				}
			}

            return string.Empty;
        }

        public static void EnsureFolderExist(string directory)
        {


			if (Directory.Exists(directory))
				return;

			Directory.CreateDirectory(directory);
		}

		public static void DeleteFileIfExist(string path)
        {
			if (File.Exists(path))
            {
				File.Delete(path);
				Console.WriteLine(string.Format("{0} = {1}", TORTEVIO.Colors.ColorsExtension.Red("Delete File"), path));
			}
		}
		public static void MoveFileIfExist(string srcPath, string destPath)
		{
			if (File.Exists(srcPath))
            {
				DeleteFileIfExist(destPath);
				EnsureFolderExist(Path.GetDirectoryName(destPath));
				File.Move(srcPath, destPath);
				Console.WriteLine(string.Format("{0} = from {1} to {2}", ColorsExtension.Yellow("Move File"), srcPath, destPath));
			}
			
		}

		public static bool WriteAllText(string path, string contents, bool isLogToConsole)
		{
			for(int i = 0; i < 10; ++i)
            {
				try
				{
					File.WriteAllText(path, contents, Encoding.UTF8);
					if (isLogToConsole)
					{
						Console.WriteLine(string.Format("{0} = {1}\n{2}", ColorsExtension.Bold(ColorsExtension.Green(("Update File"))), ColorsExtension.Yellow(Path.GetFileName(path)), path));
						return true;
					}

					return true;
				}
				catch (Exception)
				{
					Thread.Sleep(50);
				}
			}

			return false;
		}
	}
}
