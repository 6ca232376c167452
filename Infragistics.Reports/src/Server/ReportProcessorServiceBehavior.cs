using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Infragistics.Reports.Server
{
    /// <summary>
    /// Endpoint behavior of the report server client and service: it lifts the limit on the number
    /// of objects a message may hold, as the binding of the endpoint lifts its size limits, so that
    /// large pages and parameter lists go through.
    /// </summary>
    public class ReportProcessorServiceBehavior : IEndpointBehavior
    {
        /// <summary>
        /// Runs before the serializers are built, on the client and on the service.
        /// </summary>
        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
            RaiseObjectGraphLimit(endpoint);
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }

        private static void RaiseObjectGraphLimit(ServiceEndpoint endpoint)
        {
            foreach (OperationDescription operation in endpoint.Contract.Operations)
            {
                var serializerBehavior = operation.Behaviors.Find<DataContractSerializerOperationBehavior>();
                if (serializerBehavior != null)
                {
                    serializerBehavior.MaxItemsInObjectGraph = int.MaxValue;
                }
            }
        }
    }
}
