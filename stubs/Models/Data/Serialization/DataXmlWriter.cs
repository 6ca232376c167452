// Stand-in for the maker's model framework (.Models.Data.Serialization), written from its callers in this repository.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Infragistics.Models.Data.Serialization
{
	/// <summary>
	/// Writes a tree of data objects as XML: an element per object named after its data type (in
	/// the type's namespace), attributes for text values, property elements "Type.Property" for
	/// owned objects and collections, the content property's items directly inside the element,
	/// and the id or path of objects owned elsewhere (see DataDocument.GetReference; "#" marks an
	/// object of the tree being written). Parent, calculated and read-only properties aren't written.
	/// </summary>
	public sealed class DataXmlWriter : IDataPropertyWriter
	{
		/// <summary>The namespace of the framework's own elements (references).</summary>
		internal const string FrameworkNamespace = "Infragistics.Models.Data";

		/// <summary>The element of an item of a collection that is owned elsewhere.</summary>
		internal static readonly XName ReferenceElementName = XNamespace.Get(FrameworkNamespace) + "Reference";

		/// <summary>The attribute that holds the reference of a reference element.</summary>
		internal const string ReferenceAttributeName = "Target";

		private readonly DataObject _root;
		private XElement _element;
		private DataObject _object;

		private DataXmlWriter(DataObject root)
		{
			_root = root;
		}

		#region Public API

		/// <summary>
		/// Returns the XML of <paramref name="root"/> and everything it owns.
		/// </summary>
		public static string SaveToString(DataObject root)
		{
			StringBuilder text = new StringBuilder();
			using (StringWriter writer = new StringWriter(text, CultureInfo.InvariantCulture))
			{
				Save(root, writer);
			}
			return text.ToString();
		}

		/// <summary>
		/// Writes the XML of <paramref name="root"/> to a stream (UTF-8).
		/// </summary>
		public static void Save(DataObject root, Stream stream)
		{
			DataContract.NotNull(stream, "stream");
			using (StreamWriter writer = new StreamWriter(stream, new UTF8Encoding(false), 4096, true))
			{
				Save(root, writer);
			}
		}

		/// <summary>
		/// Writes the XML of <paramref name="root"/> to a text writer.
		/// </summary>
		public static void Save(DataObject root, TextWriter textWriter)
		{
			DataContract.NotNull(textWriter, "textWriter");
			XElement element = ToXElement(root);
			XmlWriterSettings settings = new XmlWriterSettings { Indent = true, IndentChars = "  ", OmitXmlDeclaration = true };
			using (XmlWriter writer = XmlWriter.Create(textWriter, settings))
			{
				element.Save(writer);
			}
		}

		/// <summary>
		/// Returns the XML element of <paramref name="root"/> and everything it owns.
		/// </summary>
		public static XElement ToXElement(DataObject root)
		{
			DataContract.NotNull(root, "root");
			DataXmlWriter writer = new DataXmlWriter(root);
			XElement element = writer.WriteElement(root);
			DeclareNamespaces(element);
			return element;
		}

		#endregion Public API

		#region Elements

		private XElement WriteElement(DataObject obj)
		{
			DataType type = obj.GetDataType();
			XElement element = new XElement(NameOf(type));
			XElement outerElement = _element;
			DataObject outerObject = _object;
			_element = element;
			_object = obj;
			try
			{
				obj.WriteValuesTo(this);
				foreach (KeyValuePair<DataProperty, object> pair in obj.ExtensionValues)
				{
					if (!Equals(pair.Value, pair.Key.DefaultValue))
						this.WriteValue(pair.Key, pair.Value);
				}
			}
			finally
			{
				_element = outerElement;
				_object = outerObject;
			}
			return element;
		}

		internal static XName NameOf(DataType type)
		{
			return XNamespace.Get(type.Namespace) + XmlConvert.EncodeLocalName(type.Name);
		}

		private XName PropertyElementName(DataProperty property)
		{
			DataType owner = property.OwningType ?? _object.GetDataType();
			return XNamespace.Get(owner.Namespace) + (XmlConvert.EncodeLocalName(owner.Name) + "." + property.Name);
		}

		private XName AttributeName(DataProperty property)
		{
			if (!property.IsExtension || property.OwningType == null)
				return property.Name;
			DataType owner = property.OwningType;
			string local = XmlConvert.EncodeLocalName(owner.Name) + "." + property.Name;
			return owner.Namespace == _element.Name.NamespaceName ? (XName)local : XNamespace.Get(owner.Namespace) + local;
		}

		private static bool IsWritten(DataProperty property)
		{
			const DataPropertyFlags skipped = DataPropertyFlags.Parent | DataPropertyFlags.Calculated | DataPropertyFlags.OptOutOfSerialization;
			if ((property.Flags & skipped) != 0)
				return false;
			return !property.IsReadOnly || (property.Flags & DataPropertyFlags.RequiredForSerialization) != 0;
		}

		private bool IsContentProperty(DataProperty property)
		{
			SerializationMetadata metadata = _object.GetDataType().GetMetadata<SerializationMetadata>();
			return metadata != null && metadata.Content == property.Name;
		}

		private void SetAttribute(DataProperty property, string text)
		{
			if (text != null)
				_element.SetAttributeValue(this.AttributeName(property), text);
		}

		private string Reference(DataObject target)
		{
			string reference = DataDocument.GetReference(target);
			DataObject root = target;
			while (root.ParentObject != null)
				root = root.ParentObject;
			return ReferenceEquals(root, _root) ? "#" + reference : reference;
		}

		private XElement ItemElement(object item)
		{
			DataObject child = item as DataObject;
			if (child != null)
			{
				if (ReferenceEquals(child.ParentObject, _object))
					return this.WriteElement(child);
				return new XElement(ReferenceElementName, new XAttribute(ReferenceAttributeName, this.Reference(child)));
			}
			DataType type = DataType.FromClrType(item.GetType());
			return new XElement(NameOf(type), item is byte[] ? Convert.ToBase64String((byte[])item) : type.ConvertToString(item));
		}

		private void WriteValue(DataProperty property, object value)
		{
			if (value is DataObject || (value is IEnumerable && !(value is string) && !(value is byte[])))
				this.WriteDataObject(property, value);
			else if (value is string)
				this.WriteString(property, (string)value);
			else
				this.WriteObject(property, value);
		}

		private static void DeclareNamespaces(XElement root)
		{
			HashSet<string> namespaces = new HashSet<string>();
			foreach (XElement element in root.DescendantsAndSelf())
			{
				namespaces.Add(element.Name.NamespaceName);
				foreach (XAttribute attribute in element.Attributes())
				{
					if (!attribute.IsNamespaceDeclaration && attribute.Name.NamespaceName.Length > 0)
						namespaces.Add(attribute.Name.NamespaceName);
				}
			}
			namespaces.Remove(string.Empty);
			string defaultNamespace = root.Name.NamespaceName;
			if (defaultNamespace.Length > 0)
				root.SetAttributeValue("xmlns", defaultNamespace);
			HashSet<string> prefixes = new HashSet<string>();
			foreach (string ns in namespaces.Where(n => n != defaultNamespace).OrderBy(n => n, StringComparer.Ordinal))
			{
				string prefix = ns.Substring(ns.LastIndexOf('.') + 1).ToLowerInvariant();
				if (prefix.Length == 0 || !XmlConvert.IsStartNCNameChar(prefix[0]) || prefix.StartsWith("xml", StringComparison.Ordinal))
					prefix = "ns";
				string unique = prefix;
				for (int i = 2; !prefixes.Add(unique); i++)
					unique = prefix + i.ToString(CultureInfo.InvariantCulture);
				root.SetAttributeValue(XNamespace.Xmlns + unique, ns);
			}
		}

		#endregion Elements

		#region IDataPropertyWriter

		public void WriteString(DataProperty property, string value)
		{
			if (IsWritten(property))
				this.SetAttribute(property, value);
		}

		public void WriteBool(DataProperty property, bool value)
		{
			if (IsWritten(property))
				this.SetAttribute(property, value ? "true" : "false");
		}

		public void WriteDouble(DataProperty property, double value)
		{
			if (IsWritten(property))
				this.SetAttribute(property, XmlConvert.ToString(value));
		}

		public void WriteInt(DataProperty property, int value)
		{
			if (IsWritten(property))
				this.SetAttribute(property, XmlConvert.ToString(value));
		}

		public void WriteGuid(DataProperty property, Guid value)
		{
			if (IsWritten(property) && value != Guid.Empty)
				this.SetAttribute(property, value.ToString());
		}

		public void WriteEnum(DataProperty property, int value, bool flags)
		{
			if (!IsWritten(property))
				return;
			DataEnumType type = property.GetDataType() as DataEnumType;
			this.SetAttribute(property, type != null ? type.GetName(value) : value.ToString(CultureInfo.InvariantCulture));
		}

		public void WriteObject(DataProperty property, object value)
		{
			if (value == null || !IsWritten(property))
				return;
			if (value is DataObject || (value is IEnumerable && !(value is string) && !(value is byte[])))
			{
				this.WriteDataObject(property, value);
				return;
			}
			if (value is byte[])
			{
				this.SetAttribute(property, Convert.ToBase64String((byte[])value));
				return;
			}
			DataType type = property.GetDataType();
			if (type.IsPrimitive && type.ClrType != typeof(object) && type.ClrType.IsInstanceOfType(value))
			{
				this.SetAttribute(property, type.ConvertToString(value));
				return;
			}
			// An untyped property: the value goes into the property element, named after its type.
			_element.Add(new XElement(this.PropertyElementName(property), this.ItemElement(value)));
		}

		public void WriteDataObject(DataProperty property, object value)
		{
			if (value == null || !IsWritten(property))
				return;
			DataObject child = value as DataObject;
			if (child != null)
			{
				if (property.IsReference || !ReferenceEquals(child.ParentObject, _object))
					this.SetAttribute(property, this.Reference(child));
				else
					_element.Add(new XElement(this.PropertyElementName(property), this.WriteElement(child)));
				return;
			}

			IEnumerable items = value as IEnumerable;
			if (items == null)
			{
				this.WriteObject(property, value);
				return;
			}
			List<XElement> elements = items.Cast<object>().Where(i => i != null).Select(this.ItemElement).ToList();
			if (elements.Count == 0)
				return;
			if (this.IsContentProperty(property))
				_element.Add(elements);
			else
				_element.Add(new XElement(this.PropertyElementName(property), elements));
		}

		#endregion IDataPropertyWriter
	}
}
