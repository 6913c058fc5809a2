using System;
using System.Collections.ObjectModel;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Configuration;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace ZendaDor
{
    /// <summary>
    /// Service behaviour: an exception that an operation lets out goes back to the caller as a
    /// SOAP fault that carries the exception's message.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface)]
    public class WCFFaultBehavior : Attribute, IServiceBehavior, IErrorHandler
    {
        public void AddBindingParameters(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase, Collection<ServiceEndpoint> endpoints, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyDispatchBehavior(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
            foreach (ChannelDispatcher dispatcher in serviceHostBase.ChannelDispatchers)
                dispatcher.ErrorHandlers.Add(this);
        }

        public void Validate(ServiceDescription serviceDescription, ServiceHostBase serviceHostBase)
        {
        }

        public bool HandleError(Exception error)
        {
            return false;
        }

        public void ProvideFault(Exception error, MessageVersion version, ref Message fault)
        {
            FaultException faultException = error as FaultException ?? new FaultException(error.Message, new FaultCode("Server"));
            fault = Message.CreateMessage(version, faultException.CreateMessageFault(), faultException.Action);
        }
    }

    /// <summary>
    /// Lets Web.config add WCFFaultBehavior to the service, for hosts that don't read behaviour
    /// attributes from the service class.
    /// </summary>
    public class WCFFaultBehaviorElement : BehaviorExtensionElement
    {
        public override Type BehaviorType
        {
            get { return typeof(WCFFaultBehavior); }
        }

        protected override object CreateBehavior()
        {
            return new WCFFaultBehavior();
        }
    }
}
