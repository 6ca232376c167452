using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Infragistics.Win.UltraWinReportViewer
{
    // work-around designer issue by assigning a default designer attribute based on availability
    // when the designer fails to resolve the type required to provide the rich designer
    // support.
    internal sealed class DynamicDesignerProvider : TypeDescriptionProvider
    {
        #region Constructor

        internal DynamicDesignerProvider(TypeDescriptionProvider parent)
            : base(parent)
        {
        }

        #endregion //Constructor

        #region Base Class Overrides

        #region GetTypeDescriptor

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "Entity marked with NonNull attribute.")]
        public override ICustomTypeDescriptor GetTypeDescriptor(Type objectType, object instance)
        {
            if (objectType.Assembly == typeof(UltraReportViewer).Assembly)
            {
				//We only care about instances of ultra classes 
                IComponent component = instance as IComponent;

                if (component != null && component.Site != null)
                {
					return new DesignerAttributeTypeDescriptor(
						base.GetTypeDescriptor(objectType, instance), component);
                }
            }
			
			return base.GetTypeDescriptor(objectType, instance);
		}

		#endregion //GetTypeDescriptor
        #endregion //Base Class Overrides
    }


    internal sealed class DesignerAttributeTypeDescriptor : CustomTypeDescriptor
	{
		private readonly IServiceProvider _provider;

		internal DesignerAttributeTypeDescriptor(ICustomTypeDescriptor parent, IComponent component) : base(parent)
		{
			if(component != null)
			{
				_provider = component.Site;
			}
		}

		public override AttributeCollection GetAttributes()
		{
			AttributeCollection attributes = base.GetAttributes();

			var resolvedAttributes = new System.Collections.Generic.List<Attribute>();

			foreach (Attribute attribute in attributes)
			{
				var designerAttribute = attribute as DesignerAttribute;

				if (designerAttribute != null && 
					designerAttribute.DesignerBaseTypeName.StartsWith("System.ComponentModel.Design.IDesigner", StringComparison.OrdinalIgnoreCase))
				{
					//we've located a designer attribute, so we are going to attempt to confirm it can be resolved.  If it cant
					//we'll replace it with something that will work

						ITypeResolutionService typeService = null;
						if (_provider != null)
						{
							typeService = (ITypeResolutionService)_provider.GetService(typeof(ITypeResolutionService));
						}

					if (typeService != null && typeService.GetType(designerAttribute.DesignerTypeName) == null)
					{
						DesignerAttribute defaultDesignerAttribute = new DesignerAttribute(
													"System.Windows.Forms.Design.ControlDesigner, System.Design"); //Our attribute

						resolvedAttributes.Add(defaultDesignerAttribute);                         
						continue;
					}
				}

				resolvedAttributes.Add(attribute);
			}

			return new AttributeCollection(resolvedAttributes.ToArray());
		}	
	}
}
