using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace Infragistics.Reports.Engine
{
    /// <summary>
    /// Base class of the exceptions raised by the report engine; it carries the <see cref="EngineError"/>s
    /// that led to it and a detail text for troubleshooting.
    /// </summary>
    [Serializable]
    public class BaseException : Exception
    {
        private const string ErrorsEntry = "Errors";
        private const string DetailEntry = "Detail";

        private readonly List<EngineError> _errors = new List<EngineError>();

        public BaseException()
        {
        }

        public BaseException(string message)
            : base(message)
        {
        }

        public BaseException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected BaseException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            var errors = (EngineError[])info.GetValue(ErrorsEntry, typeof(EngineError[]));
            if (errors != null)
            {
                _errors.AddRange(errors);
            }
            this.Detail = info.GetString(DetailEntry);
        }

        /// <summary>
        /// Gets the errors that led to this exception.
        /// </summary>
        public ICollection<EngineError> Errors
        {
            get { return _errors; }
        }

        /// <summary>
        /// Gets or sets extra information about the exception, such as the details logged by a server.
        /// </summary>
        public string Detail { get; set; }

        /// <summary>
        /// Adds an error to <see cref="Errors"/>.
        /// </summary>
        public void AddError(EngineError error)
        {
            DataContract.NotNull(error, "error");
            _errors.Add(error);
        }

        /// <summary>
        /// Adds the errors to <see cref="Errors"/>; null adds nothing.
        /// </summary>
        public void AddErrorRange(IEnumerable<EngineError> errors)
        {
            if (errors == null)
            {
                return;
            }

            foreach (var error in errors)
            {
                AddError(error);
            }
        }

        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue(ErrorsEntry, _errors.ToArray(), typeof(EngineError[]));
            info.AddValue(DetailEntry, this.Detail);
        }
    }
}
