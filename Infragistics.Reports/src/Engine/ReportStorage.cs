/*
 * The session's storage and the session itself, both kept in memory for local processing. Values
 * saved with a serializer are kept as the bytes it writes and read back through it; others are kept
 * as they are. Storage is per session, so cleaning up expired sessions has nothing to do.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace Infragistics.Reports.Engine
{
    /// <summary>
    /// Keeps the values saved by the engine's modules for one session.
    /// </summary>
    internal sealed class ReportStorage : IReportStorage
    {
        /// <summary>
        /// Guards both _values and _turnedOn, so every read or write of either collection runs
        /// under this one lock.
        /// </summary>
        private readonly object _lock = new object();
        /// <summary>
        /// Maps keys built by GetKey to values; a value is the saved object itself or, for saves
        /// with a serializer, the byte array the serializer wrote.
        /// </summary>
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();
        /// <summary>
        /// Flags set by TurnOn, kept apart from the saved values; a set, so turning on a key twice
        /// still needs only one Turnoff to clear it.
        /// </summary>
        private readonly HashSet<string> _turnedOn = new HashSet<string>();
        private readonly string _sessionId;

        public ReportStorage(string sessionId)
        {
            // A null session id becomes empty, so its keys begin with "/".
            _sessionId = sessionId ?? string.Empty;
        }

        public void TurnOn(string key)
        {
            lock (_lock)
            {
                _turnedOn.Add(key);
            }
        }

        public void Turnoff(string key)
        {
            lock (_lock)
            {
                _turnedOn.Remove(key);
            }
        }

        public bool IsTurnedOn(string key)
        {
            lock (_lock)
            {
                return _turnedOn.Contains(key);
            }
        }

        public void Save<T>(string moduleName, string key, T value)
        {
            // The object is kept as it is; saving again under the same key replaces it.
            Store(GetKey(moduleName, key, null), value);
        }

        public void Save<T>(string moduleName, string key, int index, T value)
        {
            Store(GetKey(moduleName, key, index), value);
        }

        /// <summary>
        /// Stores bytes, so read it back with a Restore overload that takes a serializer; the plain
        /// Restore&lt;T&gt; would try to cast the byte array to T.
        /// </summary>
        public void Save<T>(string moduleName, string key, T value, ISerializer<T> serializer)
        {
            Store(GetKey(moduleName, key, null), Serialize(value, serializer));
        }

        public void Save<T>(string moduleName, string key, int index, T value, ISerializer<T> serializer)
        {
            Store(GetKey(moduleName, key, index), Serialize(value, serializer));
        }

        public T Restore<T>(string moduleName, string key)
        {
            // A missing key yields default(T); a value saved as another type makes the cast throw.
            return (T)(Fetch(GetKey(moduleName, key, null)) ?? default(T));
        }

        public T Restore<T>(string moduleName, string key, int index)
        {
            return (T)(Fetch(GetKey(moduleName, key, index)) ?? default(T));
        }

        public T Restore<T>(string moduleName, string key, ISerializer<T> serializer)
        {
            // A value saved without a serializer is not a byte array, so "as" gives null and
            // Deserialize returns default(T).
            return Deserialize(Fetch(GetKey(moduleName, key, null)) as byte[], serializer);
        }

        public T Restore<T>(string moduleName, string key, int index, ISerializer<T> serializer)
        {
            return Deserialize(Fetch(GetKey(moduleName, key, index)) as byte[], serializer);
        }

        /// <summary>
        /// Clears saved values and flags alike; Dispose relies on this as its whole cleanup.
        /// </summary>
        public void CleanupCurrentSession()
        {
            lock (_lock)
            {
                _values.Clear();
                _turnedOn.Clear();
            }
        }

        public Action CleanupExpiredSessionsAction
        {
            // Expired sessions need no sweep here, so each read returns an action that does
            // nothing.
            get { return () => { }; }
        }

        public void Dispose()
        {
            CleanupCurrentSession();
        }

        private string GetKey(string moduleName, string key, int? index)
        {
            // For session "s1", module "m" and key "k", index 2 gives "s1/m/k/2" and no index
            // gives "s1/m/k".
            return string.Concat(_sessionId, "/", moduleName, "/", key, index.HasValue ? "/" + index.Value : string.Empty);
        }

        private void Store(string key, object value)
        {
            lock (_lock)
            {
                _values[key] = value;
            }
        }

        private object Fetch(string key)
        {
            lock (_lock)
            {
                object value;
                return _values.TryGetValue(key, out value) ? value : null;
            }
        }

        private static byte[] Serialize<T>(T value, ISerializer<T> serializer)
        {
            DataContract.NotNull(serializer, "serializer");
            using (var stream = new MemoryStream())
            {
                serializer.Serialize(stream, value);
                return stream.ToArray();
            }
        }

        private static T Deserialize<T>(byte[] bytes, ISerializer<T> serializer)
        {
            DataContract.NotNull(serializer, "serializer");
            // Null when the key was never saved or holds a value that was not serialized.
            if (bytes == null)
            {
                return default(T);
            }

            using (var stream = new MemoryStream(bytes))
            {
                return serializer.Deserialize(stream);
            }
        }
    }

    /// <summary>
    /// Identifies one report processing session.
    /// </summary>
    internal sealed class ReportInstanceSession : IReportInstanceSession
    {
        public ReportInstanceSession(string sessionId)
        {
            // Unlike ReportStorage, a null id gets a new GUID here, so the two ids differ when the
            // configured id is null.
            SessionId = sessionId ?? Guid.NewGuid().ToString();
        }

        public string SessionId { get; private set; }

        public bool ProcessingFinished { get; set; }

        public bool IsCanceled { get; private set; }

        public void Cancel()
        {
            IsCanceled = true;
        }

        public bool Cleanup()
        {
            // Resets both flags, so the session can be processed again; always reports success.
            IsCanceled = false;
            ProcessingFinished = false;
            return true;
        }

        public void Dispose()
        {
            // Disposing leaves the session marked as canceled.
            Cancel();
        }
    }
}
