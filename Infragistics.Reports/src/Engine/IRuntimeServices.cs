/*
 * Returns every available lazily created T, each paired with TM metadata.
 */
using System;
using System.Collections.Generic;

namespace Infragistics.Reports.Engine
{
    internal interface IRuntimeServices : IEngineService, IDisposable
    {
        IEnumerable<Lazy<T, TM>> ResolveAll<T, TM>();
    }
}
