/*
 * Metadata view that names the control type a discovered factory belongs to.
 */
using System;

namespace Infragistics.Reports.Engine
{
    public interface IControlFactoryMetadataView
    {
        Type ControlType { get; }
    }
}
