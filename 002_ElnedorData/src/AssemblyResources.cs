using System;
using System.IO;
using System.Reflection;

namespace AAD.Utility
{
	/// <summary>
	/// Reads the resources embedded in the program's assemblies and gives the folder they run
	/// from, where the saved copies of the data files are kept.
	/// </summary>
	public class AssemblyResources
	{
		/// <summary>
		/// Each part asks for its own resources by their full name, so the name is looked up in
		/// every loaded assembly; null when none holds it.
		/// </summary>
		public static Stream GetResourceStream(string name)
		{
			foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
			{
				if (assembly.IsDynamic)
					continue;

				Stream stream = assembly.GetManifestResourceStream(name);
				if (stream != null)
					return stream;
			}
			return null;
		}

		public static string GetAssemblyLocation()
		{
			return AppDomain.CurrentDomain.BaseDirectory;
		}
	}
}
