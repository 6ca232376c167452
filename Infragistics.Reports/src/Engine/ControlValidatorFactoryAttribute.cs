/*
 * Marks a method, once at most, as a MEF export that carries ControlType as export metadata,
 * naming the control type the exported validator factory is registered for.
 */
using System;
using System.ComponentModel.Composition;

namespace Infragistics.Reports.Engine
{
    [MetadataAttribute]
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    sealed class ControlValidatorFactoryAttribute : ExportAttribute
    {
        public ControlValidatorFactoryAttribute(Type controlType) 
        {
            ControlType = controlType;
        }

        public Type ControlType { get; set; }
    }
}
