using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;

namespace ClientesBC
{
    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    public class Lista_de_Clientes_PortClient : ClientBase<Lista_de_Clientes_Port>, Lista_de_Clientes_Port
    {
        public Lista_de_Clientes_PortClient()
            : base(GetDefaultBinding(), GetDefaultEndpointAddress())
        {
            Endpoint.Name = EndpointConfiguration.Lista_de_Clientes_Port.ToString();
        }

        public Lista_de_Clientes_PortClient(EndpointConfiguration endpointConfiguration)
            : base(GetBindingForEndpoint(endpointConfiguration), GetEndpointAddress(endpointConfiguration))
        {
            Endpoint.Name = endpointConfiguration.ToString();
        }

        public Lista_de_Clientes_PortClient(EndpointConfiguration endpointConfiguration, string remoteAddress)
            : base(GetBindingForEndpoint(endpointConfiguration), new EndpointAddress(remoteAddress))
        {
            Endpoint.Name = endpointConfiguration.ToString();
        }

        public Lista_de_Clientes_PortClient(EndpointConfiguration endpointConfiguration, EndpointAddress remoteAddress)
            : base(GetBindingForEndpoint(endpointConfiguration), remoteAddress)
        {
            Endpoint.Name = endpointConfiguration.ToString();
        }

        public Lista_de_Clientes_PortClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        Read_Result Lista_de_Clientes_Port.Read(Read request)
        {
            return Channel.Read(request);
        }

        public Lista_de_Clientes Read(string No)
        {
            var request = new Read();
            request.No = No;
            Read_Result result = ((Lista_de_Clientes_Port)this).Read(request);
            return result.Lista_de_Clientes;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        Task<Read_Result> Lista_de_Clientes_Port.ReadAsync(Read request)
        {
            return Channel.ReadAsync(request);
        }

        public Task<Read_Result> ReadAsync(string No)
        {
            var request = new Read();
            request.No = No;
            return ((Lista_de_Clientes_Port)this).ReadAsync(request);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReadByRecId_Result Lista_de_Clientes_Port.ReadByRecId(ReadByRecId request)
        {
            return Channel.ReadByRecId(request);
        }

        public Lista_de_Clientes ReadByRecId(string recId)
        {
            var request = new ReadByRecId();
            request.recId = recId;
            ReadByRecId_Result result = ((Lista_de_Clientes_Port)this).ReadByRecId(request);
            return result.Lista_de_Clientes;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        Task<ReadByRecId_Result> Lista_de_Clientes_Port.ReadByRecIdAsync(ReadByRecId request)
        {
            return Channel.ReadByRecIdAsync(request);
        }

        public Task<ReadByRecId_Result> ReadByRecIdAsync(string recId)
        {
            var request = new ReadByRecId();
            request.recId = recId;
            return ((Lista_de_Clientes_Port)this).ReadByRecIdAsync(request);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        ReadMultiple_Result Lista_de_Clientes_Port.ReadMultiple(ReadMultiple request)
        {
            return Channel.ReadMultiple(request);
        }

        public Lista_de_Clientes[] ReadMultiple(Lista_de_Clientes_Filter[] filter, string bookmarkKey, int setSize)
        {
            var request = new ReadMultiple();
            request.filter = filter;
            request.bookmarkKey = bookmarkKey;
            request.setSize = setSize;
            ReadMultiple_Result result = ((Lista_de_Clientes_Port)this).ReadMultiple(request);
            return result.ReadMultiple_Result1;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        Task<ReadMultiple_Result> Lista_de_Clientes_Port.ReadMultipleAsync(ReadMultiple request)
        {
            return Channel.ReadMultipleAsync(request);
        }

        public Task<ReadMultiple_Result> ReadMultipleAsync(Lista_de_Clientes_Filter[] filter, string bookmarkKey, int setSize)
        {
            var request = new ReadMultiple();
            request.filter = filter;
            request.bookmarkKey = bookmarkKey;
            request.setSize = setSize;
            return ((Lista_de_Clientes_Port)this).ReadMultipleAsync(request);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        IsUpdated_Result Lista_de_Clientes_Port.IsUpdated(IsUpdated request)
        {
            return Channel.IsUpdated(request);
        }

        public bool IsUpdated(string Key)
        {
            var request = new IsUpdated();
            request.Key = Key;
            IsUpdated_Result result = ((Lista_de_Clientes_Port)this).IsUpdated(request);
            return result.IsUpdated_Result1;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        Task<IsUpdated_Result> Lista_de_Clientes_Port.IsUpdatedAsync(IsUpdated request)
        {
            return Channel.IsUpdatedAsync(request);
        }

        public Task<IsUpdated_Result> IsUpdatedAsync(string Key)
        {
            var request = new IsUpdated();
            request.Key = Key;
            return ((Lista_de_Clientes_Port)this).IsUpdatedAsync(request);
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRecIdFromKey_Result Lista_de_Clientes_Port.GetRecIdFromKey(GetRecIdFromKey request)
        {
            return Channel.GetRecIdFromKey(request);
        }

        public string GetRecIdFromKey(string Key)
        {
            var request = new GetRecIdFromKey();
            request.Key = Key;
            GetRecIdFromKey_Result result = ((Lista_de_Clientes_Port)this).GetRecIdFromKey(request);
            return result.GetRecIdFromKey_Result1;
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        Task<GetRecIdFromKey_Result> Lista_de_Clientes_Port.GetRecIdFromKeyAsync(GetRecIdFromKey request)
        {
            return Channel.GetRecIdFromKeyAsync(request);
        }

        public Task<GetRecIdFromKey_Result> GetRecIdFromKeyAsync(string Key)
        {
            var request = new GetRecIdFromKey();
            request.Key = Key;
            return ((Lista_de_Clientes_Port)this).GetRecIdFromKeyAsync(request);
        }

        public virtual Task OpenAsync()
        {
            ICommunicationObject communicationObject = this;
            return Task.Factory.FromAsync(
                communicationObject.BeginOpen(null, null),
                new Action<IAsyncResult>(communicationObject.EndOpen));
        }

        public virtual Task CloseAsync()
        {
            ICommunicationObject communicationObject = this;
            return Task.Factory.FromAsync(
                communicationObject.BeginClose(null, null),
                new Action<IAsyncResult>(communicationObject.EndClose));
        }

        private static Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration)
        {
            if (endpointConfiguration == EndpointConfiguration.Lista_de_Clientes_Port)
            {
                var binding = new BasicHttpBinding();
                binding.MaxBufferSize = int.MaxValue;
                binding.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                binding.MaxReceivedMessageSize = int.MaxValue;
                binding.AllowCookies = true;
                return binding;
            }
            throw new InvalidOperationException(string.Format("No se pudo encontrar un punto de conexión con el nombre \"{0}\".", endpointConfiguration));
        }

        private static EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration)
        {
            if (endpointConfiguration == EndpointConfiguration.Lista_de_Clientes_Port)
            {
                return new EndpointAddress("http://bcserver.example:7047/BCInstance/WS/Company/Page/Lista_de_Clientes");
            }
            throw new InvalidOperationException(string.Format("No se pudo encontrar un punto de conexión con el nombre \"{0}\".", endpointConfiguration));
        }

        private static Binding GetDefaultBinding()
        {
            return GetBindingForEndpoint(EndpointConfiguration.Lista_de_Clientes_Port);
        }

        private static EndpointAddress GetDefaultEndpointAddress()
        {
            return GetEndpointAddress(EndpointConfiguration.Lista_de_Clientes_Port);
        }

        public enum EndpointConfiguration
        {
            Lista_de_Clientes_Port,
        }
    }
}
