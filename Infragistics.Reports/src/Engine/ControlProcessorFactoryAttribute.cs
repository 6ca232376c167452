/*
 * Marks a method, once at most, as a MEF export that carries ControlType as export metadata,
 * naming the control type the exported processor factory is registered for.
 */
using System;
using System.ComponentModel.Composition;

namespace Infragistics.Reports.Engine
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = false)]
    [MetadataAttribute]
    sealed class ControlProcessorFactoryAttribute : ExportAttribute
    {
        public ControlProcessorFactoryAttribute(Type controlType)
        {
            ControlType = controlType;
        }

        public Type ControlType { get; set; }
    }
}
