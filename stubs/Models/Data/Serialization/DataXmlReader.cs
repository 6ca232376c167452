// Stand-in for the maker's model framework (.Models.Data.Serialization), written from its callers in this repository.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace Infragistics.Models.Data.Serialization
{
	/// <summary>
	/// Settings of <see cref="DataXmlReader"/>.
	/// </summary>
	public class DataXmlReaderSettings
	{
		/// <summary>
		/// Documents whose objects the XML refers to by id or path (for example the report
		/// definition a page was made from).
		/// </summary>
		public DataDocument[] ExternalDocuments { get; set; }

		/// <summary>
		/// Called for each reference read: the object, its property and the object referred to
		/// (null when no document holds it).
		/// </summary>
		public Action<DataObject, DataProperty, DataObject> ReferenceCollector { get; set; }
	}

	/// <summary>
	/// Reads the XML <see cref="DataXmlWriter"/> writes back into data objects.
	/// </summary>
	public sealed class DataXmlReader
	{
		private readonly DataXmlReaderSettings _settings;
		private readonly List<Fixup> _fixups = new List<Fixup>();

		private DataXmlReader(DataXmlReaderSettings settings)
		{
			_settings = settings ?? new DataXmlReaderSettings();
		}

		#region Public API

		/// <summary>
		/// Reads a tree of data objects from XML text.
		/// </summary>
		public static T LoadFromString<T>(string xml, DataXmlReaderSettings settings) where T : class
		{
			DataContract.NotNull(xml, "xml");
			using (StringReader reader = new StringReader(xml))
			{
				return Load<T>(reader, settings);
			}
		}

		/// <summary>
		/// Reads a tree of data objects from a stream.
		/// </summary>
		public static T Load<T>(Stream stream, DataXmlReaderSettings settings) where T : class
		{
			DataContract.NotNull(stream, "stream");
			using (StreamReader reader = new StreamReader(stream, true))
			{
				return Load<T>(reader, settings);
			}
		}

		/// <summary>
		/// Reads a tree of data objects from a text reader.
		/// </summary>
		public static T Load<T>(TextReader textReader, DataXmlReaderSettings settings) where T : class
		{
			DataContract.NotNull(textReader, "textReader");
			XDocument document = XDocument.Load(textReader, LoadOptions.SetLineInfo);
			return Load<T>(document.Root, settings);
		}

		/// <summary>
		/// Reads a tree of data objects from an XML element.
		/// </summary>
		public static T Load<T>(XElement element, DataXmlReaderSettings settings) where T : class
		{
			DataContract.NotNull(element, "element");
			// The expected type's descriptors are loaded first, so that its elements are known.
			if (typeof(DataObject).IsAssignableFrom(typeof(T)))
				DataType.FromClrType(typeof(T));
			DataXmlReader reader = new DataXmlReader(settings);
			DataObject root = reader.ReadElement(element);
			reader.ResolveReferences(root);
			T result = root as T;
			if (result == null)
				throw Error(element, "The document holds a '{0}', not a '{1}'.", root.GetDataType().FullName, typeof(T).Name);
			return result;
		}

		#endregion Public API

		#region Objects

		private DataObject ReadElement(XElement element)
		{
			DataType type = FindType(element);
			if (!type.IsDataObject)
				throw Error(element, "'{0}' is not a type of data object.", type.FullName);
			DataObject obj = (DataObject)type.CreateInstance();
			List<KeyValuePair<DataProperty, Func<object>>> deferred = new List<KeyValuePair<DataProperty, Func<object>>>();

			foreach (XAttribute attribute in element.Attributes())
			{
				if (attribute.IsNamespaceDeclaration || attribute.Name.Namespace == XNamespace.Xml || attribute.Name.Namespace == XNamespace.Xmlns)
					continue;
				DataProperty property = FindProperty(element, type, attribute.Name, attribute.Name.NamespaceName.Length == 0 ? element.Name.NamespaceName : attribute.Name.NamespaceName);
				if (!IsRead(property))
					continue;
				string text = attribute.Value;
				DataType valueType = property.GetDataType();
				if (valueType.IsDataObject && !valueType.IsPrimitive)
				{
					_fixups.Add(new Fixup(obj, property, text, null, -1));
					continue;
				}
				XAttribute source = attribute;
				Func<object> read = () => ConvertText(source, property, text);
				if ((property.Flags & DataPropertyFlags.DeferRead) != 0)
					deferred.Add(new KeyValuePair<DataProperty, Func<object>>(property, read));
				else
					Set(attribute, obj, property, read());
			}

			SerializationMetadata metadata = type.GetMetadata<SerializationMetadata>();
			foreach (XElement child in element.Elements())
			{
				string local = XmlConvert.DecodeName(child.Name.LocalName);
				int dot = local.LastIndexOf('.');
				if (dot < 0)
				{
					// An item of the content property.
					DataProperty content = metadata == null ? null : type.GetProperty(metadata.Content);
					if (content == null)
						throw Error(child, "'{0}' has no content property, so '{1}' must be inside a property element.", type.FullName, child.Name.LocalName);
					this.ReadItems(obj, content, new[] { child });
					continue;
				}

				DataProperty property = FindProperty(child, type, child.Name, child.Name.NamespaceName);
				if (!IsRead(property))
					continue;
				if (property.IsCollection)
				{
					this.ReadItems(obj, property, child.Elements());
					continue;
				}
				XElement valueElement = child.Elements().FirstOrDefault();
				XElement propertyElement = child;
				Func<object> read;
				if (valueElement == null)
					read = () => ConvertText(propertyElement, property, propertyElement.Value);
				else if (valueElement.Name == DataXmlWriter.ReferenceElementName)
				{
					_fixups.Add(new Fixup(obj, property, ReferenceOf(valueElement), null, -1));
					continue;
				}
				else
				{
					object value = this.ReadItem(valueElement);
					read = () => value;
				}
				if ((property.Flags & DataPropertyFlags.DeferRead) != 0)
					deferred.Add(new KeyValuePair<DataProperty, Func<object>>(property, read));
				else
					Set(child, obj, property, read());
			}

			// Deferred values are set once every other value of the object is there.
			foreach (KeyValuePair<DataProperty, Func<object>> pair in deferred)
				Set(element, obj, pair.Key, pair.Value());
			return obj;
		}

		private void ReadItems(DataObject obj, DataProperty property, IEnumerable<XElement> elements)
		{
			IList list = obj.GetPropertyValue(property, true) as IList;
			if (list == null)
				throw Error(elements.FirstOrDefault(), "The collection '{0}' of '{1}' can't be filled.", property.Name, obj.GetDataType().FullName);
			foreach (XElement element in elements)
			{
				if (element.Name == DataXmlWriter.ReferenceElementName)
				{
					_fixups.Add(new Fixup(obj, property, ReferenceOf(element), list, list.Count));
					list.Add(null);
					continue;
				}
				try
				{
					list.Add(this.ReadItem(element));
				}
				catch (InvalidCastException ex)
				{
					throw Error(element, "'{0}' can't be an item of '{1}': {2}", element.Name.LocalName, property.Name, ex.Message);
				}
			}
		}

		private object ReadItem(XElement element)
		{
			DataType type = FindType(element);
			if (type.IsDataObject)
				return this.ReadElement(element);
			try
			{
				return type.ConvertFromString(element.Value);
			}
			catch (Exception ex) when (ex is FormatException || ex is ArgumentException || ex is OverflowException)
			{
				throw Error(element, "'{0}' is not a value of '{1}': {2}", element.Value, type.FullName, ex.Message);
			}
		}

		private static void Set(XObject source, DataObject obj, DataProperty property, object value)
		{
			try
			{
				property.SetValue(obj, value);
			}
			catch (InvalidCastException ex)
			{
				throw Error(source, "The value of '{0}' doesn't fit the property: {1}", property.Name, ex.Message);
			}
		}

		private static bool IsRead(DataProperty property)
		{
			return (property.Flags & (DataPropertyFlags.Parent | DataPropertyFlags.Calculated | DataPropertyFlags.ReadOnly)) == 0;
		}

		private static object ConvertText(XObject source, DataProperty property, string text)
		{
			DataType type = property.GetDataType();
			try
			{
				return type.ConvertFromString(text);
			}
			catch (Exception ex) when (ex is FormatException || ex is ArgumentException || ex is OverflowException)
			{
				throw Error(source, "'{0}' is not a value of '{1}' ({2}): {3}", text, property.Name, type.FullName, ex.Message);
			}
		}

		#endregion Objects

		#region Names

		private static DataType FindType(XElement element)
		{
			DataType type = DataType.FindType(element.Name.NamespaceName, XmlConvert.DecodeName(element.Name.LocalName));
			if (type == null)
				throw Error(element, "There is no type '{0}' in namespace '{1}'.", element.Name.LocalName, element.Name.NamespaceName);
			return type;
		}

		/// <summary>
		/// Finds the property an attribute or a property element names: "Name" is a property of the
		/// object's type; "Type.Name" is a property of that type (an attached property, or a property
		/// of the object's type or one of its bases).
		/// </summary>
		private static DataProperty FindProperty(XObject source, DataType objectType, XName name, string namespaceName)
		{
			string local = XmlConvert.DecodeName(name.LocalName);
			int dot = local.LastIndexOf('.');
			string propertyName = dot < 0 ? local : local.Substring(dot + 1);
			DataProperty property = null;
			if (dot >= 0)
			{
				string ownerName = local.Substring(0, dot);
				DataType owner = DataType.FindType(namespaceName, ownerName);
				if (owner != null)
					property = owner.GetProperty(propertyName);
				if (property == null && ownerName == objectType.Name)
					property = objectType.GetProperty(propertyName);
			}
			else
			{
				property = objectType.GetProperty(propertyName);
			}
			if (property == null)
				throw Error(source, "'{0}' has no property '{1}'.", objectType.FullName, local);
			return property;
		}

		private static string ReferenceOf(XElement element)
		{
			XAttribute target = element.Attribute(DataXmlWriter.ReferenceAttributeName);
			if (target == null)
				throw Error(element, "A reference needs a '{0}' attribute.", DataXmlWriter.ReferenceAttributeName);
			return target.Value;
		}

		private static XmlException Error(XObject source, string format, params object[] args)
		{
			IXmlLineInfo info = source;
			string message = string.Format(CultureInfo.InvariantCulture, format, args);
			return info != null && info.HasLineInfo()
				? new XmlException(message, null, info.LineNumber, info.LinePosition)
				: new XmlException(message);
		}

		#endregion Names

		#region References

		private void ResolveReferences(DataObject root)
		{
			if (_fixups.Count == 0)
				return;
			DataDocument own = new DataDocument(root);
			DataDocument[] external = _settings.ExternalDocuments ?? new DataDocument[0];
			foreach (Fixup fixup in _fixups)
			{
				DataObject target;
				if (fixup.Reference.StartsWith("#", StringComparison.Ordinal))
					target = own.Resolve(fixup.Reference.Substring(1));
				else
					target = external.Where(d => d != null).Select(d => d.Resolve(fixup.Reference)).FirstOrDefault(t => t != null);

				if (target != null)
				{
					if (fixup.List != null)
						fixup.List[fixup.Index] = target;
					else
						fixup.Property.SetValue(fixup.Owner, target);
				}
				if (_settings.ReferenceCollector != null)
					_settings.ReferenceCollector(fixup.Owner, fixup.Property, target);
			}
			// Items no document holds are taken out again.
			foreach (Fixup fixup in _fixups.Where(f => f.List != null).OrderByDescending(f => f.Index))
			{
				if (fixup.List[fixup.Index] == null)
					fixup.List.RemoveAt(fixup.Index);
			}
		}

		private sealed class Fixup
		{
			public Fixup(DataObject owner, DataProperty property, string reference, IList list, int index)
			{
				this.Owner = owner;
				this.Property = property;
				this.Reference = reference;
				this.List = list;
				this.Index = index;
			}

			public DataObject Owner { get; private set; }

			public DataProperty Property { get; private set; }

			public string Reference { get; private set; }

			public IList List { get; private set; }

			public int Index { get; private set; }
		}

		#endregion References
	}
}
