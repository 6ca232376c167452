/*
 * Display-name attribute that treats its constructor argument as a key and looks up the text
 * through SR.ResourceManager.
 */
using System;
using System.ComponentModel;

namespace Infragistics.Reports
{
	/// <summary>
	/// Attribute used to denote localized display name for the specified property.
	/// </summary>
	[AttributeUsage(AttributeTargets.All, AllowMultiple = false, Inherited = true)]
	internal sealed class LocalizedDisplayNameAttribute : System.ComponentModel.DisplayNameAttribute
	{
		/// <summary>
		/// Kept separately because the overridden DisplayName never returns the base value.
		/// </summary>
		string _displayNameKey;

		public LocalizedDisplayNameAttribute(string displayName) : base(displayName)
		{
			_displayNameKey = displayName;
		}

		/// <summary>
		/// Returns the name for a member or event.
		/// </summary>
		/// <value>The name for the member or event, as specified in the <see cref="T:System.ComponentModel.DisplayNameAttribute"/>. </value>
		public override string DisplayName {
			// Looked up again on every read, with no caching.
			get { return SR.ResourceManager.GetString(_displayNameKey); }
		}
	}
}
