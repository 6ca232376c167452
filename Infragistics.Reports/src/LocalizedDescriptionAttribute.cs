/*
 * Description attribute whose constructor argument is a key, replaced by its looked-up text the
 * first time Description is read.
 */
using System;
using System.ComponentModel;

namespace Infragistics.Reports
{
	/// <summary>
	/// Attribute used to denote localized description for the specified property.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	internal sealed class LocalizedDescriptionAttribute : DescriptionAttribute
	{
		public LocalizedDescriptionAttribute(string description)
			: base(description)
		{
		}

		/// <summary>
		/// Makes the lookup run only once; after it, DescriptionValue holds the text instead of the
		/// key.
		/// </summary>
		bool _loaded;
		public override string Description
		{
			get
			{
				if (!_loaded)
				{
					_loaded = true;
					DescriptionValue = SR.ResourceManager.GetString(base.Description);
				}
				return base.Description;
			}
		}
	}
}
