/*
 * Turns arbitrary strings into identifier-like property names and tracks which source names
 * collapse to the same escaped name. Escaping drops whitespace and replaces with an underscore
 * each character that cannot start or continue a name. An instance remembers every name passed
 * through GetEscapedName, caching its escaped form and grouping source names by escaped name.
 * IsValidPropertySet then reports every group holding more than one entry, so all names should go
 * through GetEscapedName before it is asked.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace Infragistics.Reports
{
	internal class PropertyNameHelper
	{
		#region Members

		/// <summary>
		/// Contains all the unescaped names for each escaped name.  This is used to check for name
		/// collisions between escaped names.
		/// </summary>
		readonly IDictionary<string, List<string>> _propertyNames;

		/// <summary>
		/// Contains the escaped name of each unescaped name.  This is used to increase the performance of lookups because
		/// it is a more efficient lookup than what we do when escaping names.
		/// </summary>
		readonly IDictionary<string, string> _escapedPropertyNames;

		#endregion // Members

		#region Construction

		/// <summary>
		/// Initializes a new instance of the <see cref="PropertyNameHelper"/> class
		/// </summary>
		internal PropertyNameHelper()
		{
			_propertyNames = new Dictionary<string, List<string>>();
			_escapedPropertyNames = new Dictionary<string, string>();
		}

		#endregion // Construction

		#region Methods

		#region Public

		#region Static

		/// <summary>
		/// Null input throws when enumerated. For example, "1st Name" gives "_stName": the digit
		/// cannot start a name, the space is dropped, and the remaining characters are valid parts.
		/// </summary>
		static internal string EscapeName(string propertyName)
		{
			var escapedName = new StringBuilder();

			// Counts only kept characters, so the first non-whitespace character is the one judged
			// as a start character.
			int count = 1;
			foreach (var character in propertyName)
			{
				if (char.IsWhiteSpace(character))
				{
					continue;
				}

				bool validCharacter = (count == 1 ? IsValidStartCharacter(character) : IsValidPartCharacter(character));
				escapedName.Append(validCharacter ? character : '_');

				count++;
			}

			// Empty or whitespace-only input yields "Property", so the result is never empty.
			return escapedName.Length > 0 ? escapedName.ToString() : "Property";
		}

		/// <summary>
		/// Checks the name as given, without escaping. Whitespace counts as invalid, and an empty
		/// string is reported valid because no character fails.
		/// </summary>
		static internal bool IsValidPropertyName(string propertyName)
		{
			int count = 1;
			foreach (var character in propertyName)
			{
				bool validCharacter = (count == 1 ? IsValidStartCharacter(character) : IsValidPartCharacter(character));
				if (!validCharacter)
				{
					return false;
				}

				count++;
			}
			return true;
		}

		#endregion //Static

		#region Instance

		/// <summary>
		/// Escapes a property name and checks it against all escaped property names already checked.  Returns
		/// the escaped name.
		/// </summary>
		/// <param name="unescapedPropertyName">Property name to check</param>
		/// <returns>The escaped name</returns>
		internal string GetEscapedName(string unescapedPropertyName)
		{
			return GetEscapedName(unescapedPropertyName, true);
		}

		/// <summary>
		/// Escapes a property name and checks it against all escaped property names already checked.  Returns
		/// the escaped name.
		/// </summary>
		/// <param name="unescapedPropertyName">Property name to check</param>
		/// <param name="addToDuplicatesList">Determines if we should even both to keep track of this escaped name.</param>
		/// <returns>The escaped name</returns>
		internal string GetEscapedName(string unescapedPropertyName, bool addToDuplicatesList)
		{
			string escapedName;
			// Lookup the escaped name.  If it's not found, then we need to escape it.  If it is found, then
			// if we're supposed to add the escaped name to the list and check for duplicates
			if (!_escapedPropertyNames.TryGetValue(unescapedPropertyName, out escapedName))
			{
				// Escape the name and store it for later lookups.  Do this before checking to see if we're adding it,
				// since if we're not we should just return the escaped name quickly and storing it where it'll be used is
				// faster than scanning the string again.
				escapedName = PropertyNameHelper.EscapeName(unescapedPropertyName);
				_escapedPropertyNames[unescapedPropertyName] = escapedName;
			}

			// Without tracking, the method returns here without touching _propertyNames.
			if (!addToDuplicatesList)
			{
				return escapedName;
			}

			// Get the list of unescaped names that match the escaped name
			List<string> propertyNameList;
			// When tracking, the unescaped name is appended even if it is already in the list.
			// Asking for the same name twice therefore counts as a collision, just as "a b" and
			// "ab" would.
			if (_propertyNames.TryGetValue(escapedName, out propertyNameList))
			{
				// Add the unescaped name that matches the escaped name to the list
				propertyNameList.Add(unescapedPropertyName);
				return escapedName;
			}

			// Make a new entry in the dictionary
			propertyNameList = new List<string> { unescapedPropertyName };
			_propertyNames[escapedName] = propertyNameList;

			return escapedName;
		}

		/// <summary>
		/// Verifies that all added property names are valid
		/// </summary>
		/// <param name="duplicateProperties">Comma separated list of duplicated properties</param>
		/// <returns>True if there are no duplicates, otherwise false</returns>
		internal bool IsValidPropertySet(out string duplicateProperties)
		{
			// Wraps the list overload and joins the names with ", ", for example "a b, ab". The
			// result holds every name of every colliding group, not one name per group.
			IEnumerable<string> duplicates;
			if (IsValidPropertySet(out duplicates))
			{
				duplicateProperties = string.Empty;
				return true;
			}

			var duplicateBuilder = new StringBuilder();
			// True only before the first name is appended, so the separator goes between names and
			// never in front.
			var duplicatesFound = true;
			foreach (string duplicate in duplicates)
			{
				if (!duplicatesFound)
				{
					duplicateBuilder.Append(", ");
				}

				duplicateBuilder.Append(duplicate);
				duplicatesFound = false;
			}

			duplicateProperties = duplicateBuilder.ToString();
			return false;
		}

		internal bool IsValidPropertySet(out IEnumerable<string> duplicateProperties)
		{
			var isValidSet = true;
			var resultDuplicateProperties = new List<string>();

			// Each group with two or more source names is a collision, and all of its names are
			// added.
			foreach (var propertyList in _propertyNames.Values.Where(pl => pl.Count > 1))
			{
				// There's a name collision
				resultDuplicateProperties.AddRange(propertyList);
				isValidSet = false;
			}

			// Returns an empty sequence when the set is valid, so callers never get null.
			duplicateProperties = isValidSet ? Enumerable.Empty<string>() : resultDuplicateProperties;
			return isValidSet;
		}

		#endregion //Instance

		#endregion

		/// <summary>
		/// Letters, letter-numbers and the underscore may start a name; digits may not.
		/// </summary>
		private static bool IsValidStartCharacter(char c)
		{
			UnicodeCategory cat = char.GetUnicodeCategory(c);

			return cat == UnicodeCategory.UppercaseLetter ||
					cat == UnicodeCategory.LowercaseLetter ||
					cat == UnicodeCategory.TitlecaseLetter ||
					cat == UnicodeCategory.ModifierLetter ||
					cat == UnicodeCategory.OtherLetter ||
					cat == UnicodeCategory.LetterNumber ||
					c == '_';
		}

		/// <summary>
		/// Extends the start set with digits, combining marks, connector punctuation such as the
		/// underscore, and format characters.
		/// </summary>
		private static bool IsValidPartCharacter(char c)
		{
			UnicodeCategory cat = char.GetUnicodeCategory(c);

			return cat == UnicodeCategory.UppercaseLetter ||
					cat == UnicodeCategory.LowercaseLetter ||
					cat == UnicodeCategory.TitlecaseLetter ||
					cat == UnicodeCategory.ModifierLetter ||
					cat == UnicodeCategory.OtherLetter ||
					cat == UnicodeCategory.LetterNumber ||
					cat == UnicodeCategory.NonSpacingMark ||
					cat == UnicodeCategory.SpacingCombiningMark ||
					cat == UnicodeCategory.DecimalDigitNumber ||
					cat == UnicodeCategory.ConnectorPunctuation ||
					cat == UnicodeCategory.Format;
		}

		#endregion // Methods
	}
}
