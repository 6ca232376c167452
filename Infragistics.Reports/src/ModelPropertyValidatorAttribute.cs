using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;

namespace Infragistics.Reports
{
	/// <summary>
	/// Attribute used in reflection to list validators for model property.
	/// </summary>
	[MetadataAttribute]
	[System.AttributeUsage(System.AttributeTargets.Property, AllowMultiple = true)]
	internal sealed class ModelPropertyValidatorAttribute : System.Attribute
	{
		#region Constructors

		internal ModelPropertyValidatorAttribute(System.Type validatorType)
		{
			DataContract.NotNull(validatorType, "validatorType");

			ValidatorType = validatorType;
		}

		#endregion Constructors


		#region Properties

		/// <summary>
		/// Gets or sets validator type.
		/// </summary>
		internal System.Type ValidatorType { get; set; }

		#endregion Properties
	}
}
