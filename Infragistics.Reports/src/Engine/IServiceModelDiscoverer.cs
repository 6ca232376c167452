/*
 * Initialize takes the service model, and Discover returns lazy T values with string-keyed
 * metadata.
 */
using System;
using System.Collections.Generic;


namespace Infragistics.Reports.Engine
{
    internal interface IServiceModelDiscoverer : IEngineService
    {
        void Initialize(IServiceModelManager serviceModel);

        IEnumerable<Lazy<T, IDictionary<string, object>>> Discover<T>();
    }
}
