/*
 * Engine service that saves and restores values keyed by module name and key. Each call can
 * optionally add an integer index and a custom ISerializer that controls the stream format. Keys
 * can also be switched on or off and queried. The current session's data can be cleaned up, and
 * expired sessions are cleaned through a returned action.
 */
using System;

namespace Infragistics.Reports.Engine
{
    public interface IReportStorage : IEngineService, IDisposable
    {
        void TurnOn(string key);

        void Turnoff(string key);

        bool IsTurnedOn(string key);

        void Save<T>(string moduleName, string key, T value);

        void Save<T>(string moduleName, string key, int index, T value);

        void Save<T>(string moduleName, string key, T value, ISerializer<T> serializer);

        void Save<T>(string moduleName, string key, int index, T value, ISerializer<T> serializer);

        T Restore<T>(string moduleName, string key);

        T Restore<T>(string moduleName, string key, int index);

        T Restore<T>(string moduleName, string key, ISerializer<T> serializer);

        T Restore<T>(string moduleName, string key, int index, ISerializer<T> serializer);

        void CleanupCurrentSession();

        Action CleanupExpiredSessionsAction { get; }
    }
}
