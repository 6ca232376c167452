/*
 * Engine service that stores serialized data source bytes under a Guid and returns them by that
 * id.
 */
using System;

namespace Infragistics.Reports.Engine
{
    internal interface ISerializedDataSourcesManager : IEngineService
    {
        void AddDataSource(Guid dataSourceId, byte[] serializedDataSource);
        byte[] GetDataSource(Guid dataSourceId);
    }
}
