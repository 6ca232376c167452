/*
 * Reads embedded manifest resources as text or raw bytes, resolving the name against the namespace
 * of a given type inside that type's assembly.
 */
using System;
using System.Globalization;
using System.IO;

namespace Infragistics.Reports
{
	internal static class ResourceHelper
	{
		public static string GetResource(Type parentNamespace, string name)
		{
			return (string)GetResourceInternal(parentNamespace, name,
				resource =>
					{
						// Disposing the reader also closes the resource stream, so the read
						// delegate owns the stream.
						using (var reader = new StreamReader(resource))
						{
							return reader.ReadToEnd();
						}
					});
		}

		public static byte[] GetBinaryResource(Type parentNamespace, string name)
		{
			return (byte[])GetResourceInternal(parentNamespace, name,
				resource =>
					{
						using (var reader = new BinaryReader(resource))
						{
							return reader.ReadBytes((int)resource.Length);
						}
					});
        }

        private static object GetResourceInternal(Type parentNamespace, string name, Func<Stream, object> readAction)
        {
			// For a type in namespace A.B and the name "Foo.txt", this gives "A.B.Foo.txt".
			var resourceName = parentNamespace.Namespace + '.' + name;
			
			var resource = parentNamespace.Assembly.GetManifestResourceStream(resourceName);
			if (resource != null)
			{
				return readAction(resource);
			}

			// A missing resource throws instead of returning null.
			throw
				new ArgumentException(
					string.Format(CultureInfo.CurrentCulture, "Resource '{0}' not found.", resourceName));
		}
	}
}
