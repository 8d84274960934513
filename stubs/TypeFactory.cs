// Stand-in for the outside library Sage.Activation: creates a class by name from an assembly file.
using System;
using System.IO;
using System.Reflection;

namespace Sage.Activation
{
	public static class TypeFactory
	{
		/// <summary>
		/// Loads the assembly from the application folder and creates the type with the given
		/// constructor arguments.
		/// </summary>
		public static object CreateDotNetComponent(string sAssemblyName, string sTypeName, object[] args)
		{
			return CreateDotNetComponent(sAssemblyName, sTypeName, AppDomain.CurrentDomain.BaseDirectory, args);
		}

		/// <summary>
		/// Loads the assembly from the codeBase folder and creates the type with the given
		/// constructor arguments. Throws when the assembly or the type cannot be had.
		/// </summary>
		public static object CreateDotNetComponent(string sAssemblyName, string sTypeName, string sCodeBase, object[] args)
		{
			Assembly assembly = Assembly.LoadFrom(Path.Combine(sCodeBase, sAssemblyName));
			Type type = assembly.GetType(sTypeName, true);
			return Activator.CreateInstance(type, args);
		}
	}
}
