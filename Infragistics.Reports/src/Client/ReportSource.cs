/*
 * Identifies a report either by URI or by an in-memory Report definition, depending on which
 * internal constructor created it.
 */
using System;

namespace Infragistics.Reports.Client
{
	[global::System.Runtime.Serialization.DataContractAttribute]
	public class ReportSource
	{
		internal ReportSource(Uri reportUri)
		{
			ReportUri = reportUri;
		}

		internal ReportSource(Report reportDefinition)
		{
			ReportDefinition = reportDefinition;
		}

		/// <summary>
		/// Gets or sets the report uri.
		/// </summary>
		/// <value>The report uri.</value>
		[global::System.Runtime.Serialization.DataMemberAttribute]
		public Uri ReportUri
		{
			get;
			set;
		}
		
		internal Report ReportDefinition
		{
			get;
			private set;
		}

		/// <summary>
		/// True only when the definition is present and no URI is. ReportUri is publicly settable,
		/// so setting a URI afterwards makes both this and ContainsUri false.
		/// </summary>
		internal bool ContainsReportDefinition
		{
			get
			{
				return ReportDefinition != null && ReportUri == null;
			}
		}

		internal bool ContainsUri
		{
			get
			{
				return ReportDefinition == null && ReportUri != null;
			}
		}

	}
}
