using System.Threading.Tasks;

namespace ClientesBC
{
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.ServiceContract(Namespace = "urn:microsoft-dynamics-schemas/page/lista_de_clientes", ConfigurationName = "ClientesBC.Lista_de_Clientes_Port")]
    [System.ServiceModel.XmlSerializerFormat(SupportFaults = true)]
    public interface Lista_de_Clientes_Port
    {
        [System.ServiceModel.OperationContract(Action = "urn:microsoft-dynamics-schemas/page/lista_de_clientes:Read", ReplyAction = "*")]
        Read_Result Read(Read request);

        [System.ServiceModel.OperationContract(Action = "urn:microsoft-dynamics-schemas/page/lista_de_clientes:Read", ReplyAction = "*")]
        Task<Read_Result> ReadAsync(Read request);

        [System.ServiceModel.OperationContract(Action = "urn:microsoft-dynamics-schemas/page/lista_de_clientes:ReadByRecId", ReplyAction = "*")]
        ReadByRecId_Result ReadByRecId(ReadByRecId request);

        [System.ServiceModel.OperationContract(Action = "urn:microsoft-dynamics-schemas/page/lista_de_clientes:ReadByRecId", ReplyAction = "*")]
        Task<ReadByRecId_Result> ReadByRecIdAsync(ReadByRecId request);

        [System.ServiceModel.OperationContract(Action = "urn:microsoft-dynamics-schemas/page/lista_de_clientes:ReadMultiple", ReplyAction = "*")]
        ReadMultiple_Result ReadMultiple(ReadMultiple request);

        [System.ServiceModel.OperationContract(Action = "urn:microsoft-dynamics-schemas/page/lista_de_clientes:ReadMultiple", ReplyAction = "*")]
        Task<ReadMultiple_Result> ReadMultipleAsync(ReadMultiple request);

        [System.ServiceModel.OperationContract(Action = "urn:microsoft-dynamics-schemas/page/lista_de_clientes:IsUpdated", ReplyAction = "*")]
        IsUpdated_Result IsUpdated(IsUpdated request);

        [System.ServiceModel.OperationContract(Action = "urn:microsoft-dynamics-schemas/page/lista_de_clientes:IsUpdated", ReplyAction = "*")]
        Task<IsUpdated_Result> IsUpdatedAsync(IsUpdated request);

        [System.ServiceModel.OperationContract(Action = "urn:microsoft-dynamics-schemas/page/lista_de_clientes:GetRecIdFromKey", ReplyAction = "*")]
        GetRecIdFromKey_Result GetRecIdFromKey(GetRecIdFromKey request);

        [System.ServiceModel.OperationContract(Action = "urn:microsoft-dynamics-schemas/page/lista_de_clientes:GetRecIdFromKey", ReplyAction = "*")]
        Task<GetRecIdFromKey_Result> GetRecIdFromKeyAsync(GetRecIdFromKey request);
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContract(WrapperName = "Read", WrapperNamespace = "urn:microsoft-dynamics-schemas/page/lista_de_clientes", IsWrapped = true)]
    public partial class Read
    {
        [System.ServiceModel.MessageBodyMember(Namespace = "urn:microsoft-dynamics-schemas/page/lista_de_clientes", Order = 0)]
        public string No;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContract(WrapperName = "Read_Result", WrapperNamespace = "urn:microsoft-dynamics-schemas/page/lista_de_clientes", IsWrapped = true)]
    public partial class Read_Result
    {
        [System.ServiceModel.MessageBodyMember(Namespace = "urn:microsoft-dynamics-schemas/page/lista_de_clientes", Order = 0)]
        public Lista_de_Clientes Lista_de_Clientes;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContract(WrapperName = "ReadByRecId", WrapperNamespace = "urn:microsoft-dynamics-schemas/page/lista_de_clientes", IsWrapped = true)]
    public partial class ReadByRecId
    {
        [System.ServiceModel.MessageBodyMember(Namespace = "urn:microsoft-dynamics-schemas/page/lista_de_clientes", Order = 0)]
        public string recId;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContract(WrapperName = "ReadByRecId_Result", WrapperNamespace = "urn:microsoft-dynamics-schemas/page/lista_de_clientes", IsWrapped = true)]
    public partial class ReadByRecId_Result
    {
        [System.ServiceModel.MessageBodyMember(Namespace = "urn:microsoft-dynamics-schemas/page/lista_de_clientes", Order = 0)]
        public Lista_de_Clientes Lista_de_Clientes;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContract(WrapperName = "ReadMultiple", WrapperNamespace = "urn:microsoft-dynamics-schemas/page/lista_de_clientes", IsWrapped = true)]
    public partial class ReadMultiple
    {
        [System.ServiceModel.MessageBodyMember(Namespace = "urn:microsoft-dynamics-schemas/page/lista_de_clientes", Order = 0)]
        [System.Xml.Serialization.XmlElement("filter")]
        public Lista_de_Clientes_Filter[] filter;

        [System.ServiceModel.MessageBodyMember(Namespace = "urn:microsoft-dynamics-schemas/page/lista_de_clientes", Order = 1)]
        public string bookmarkKey;

        [System.ServiceModel.MessageBodyMember(Namespace = "urn:microsoft-dynamics-schemas/page/lista_de_clientes", Order = 2)]
        public int setSize;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContract(WrapperName = "ReadMultiple_Result", WrapperNamespace = "urn:microsoft-dynamics-schemas/page/lista_de_clientes", IsWrapped = true)]
    public partial class ReadMultiple_Result
    {
        [System.ServiceModel.MessageBodyMember(Name = "ReadMultiple_Result", Namespace = "urn:microsoft-dynamics-schemas/page/lista_de_clientes", Order = 0)]
        [System.Xml.Serialization.XmlArrayItem(IsNullable = false)]
        public Lista_de_Clientes[] ReadMultiple_Result1;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContract(WrapperName = "IsUpdated", WrapperNamespace = "urn:microsoft-dynamics-schemas/page/lista_de_clientes", IsWrapped = true)]
    public partial class IsUpdated
    {
        [System.ServiceModel.MessageBodyMember(Namespace = "urn:microsoft-dynamics-schemas/page/lista_de_clientes", Order = 0)]
        public string Key;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContract(WrapperName = "IsUpdated_Result", WrapperNamespace = "urn:microsoft-dynamics-schemas/page/lista_de_clientes", IsWrapped = true)]
    public partial class IsUpdated_Result
    {
        [System.ServiceModel.MessageBodyMember(Name = "IsUpdated_Result", Namespace = "urn:microsoft-dynamics-schemas/page/lista_de_clientes", Order = 0)]
        public bool IsUpdated_Result1;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContract(WrapperName = "GetRecIdFromKey", WrapperNamespace = "urn:microsoft-dynamics-schemas/page/lista_de_clientes", IsWrapped = true)]
    public partial class GetRecIdFromKey
    {
        [System.ServiceModel.MessageBodyMember(Namespace = "urn:microsoft-dynamics-schemas/page/lista_de_clientes", Order = 0)]
        public string Key;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.MessageContract(WrapperName = "GetRecIdFromKey_Result", WrapperNamespace = "urn:microsoft-dynamics-schemas/page/lista_de_clientes", IsWrapped = true)]
    public partial class GetRecIdFromKey_Result
    {
        [System.ServiceModel.MessageBodyMember(Name = "GetRecIdFromKey_Result", Namespace = "urn:microsoft-dynamics-schemas/page/lista_de_clientes", Order = 0)]
        public string GetRecIdFromKey_Result1;
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:microsoft-dynamics-schemas/page/lista_de_clientes")]
    public partial class Lista_de_Clientes
    {
        [System.Xml.Serialization.XmlElement(Order = 0)]
        public string Key { get; set; }

        [System.Xml.Serialization.XmlElement(Order = 1)]
        public string No { get; set; }

        [System.Xml.Serialization.XmlElement(Order = 2)]
        public string Name { get; set; }
    }

    [System.Diagnostics.DebuggerStepThrough]
    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:microsoft-dynamics-schemas/page/lista_de_clientes")]
    public partial class Lista_de_Clientes_Filter
    {
        [System.Xml.Serialization.XmlElement(Order = 0)]
        public Lista_de_Clientes_Fields Field { get; set; }

        [System.Xml.Serialization.XmlElement(Order = 1)]
        public string Criteria { get; set; }
    }

    [System.CodeDom.Compiler.GeneratedCode("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.Xml.Serialization.XmlType(Namespace = "urn:microsoft-dynamics-schemas/page/lista_de_clientes")]
    public enum Lista_de_Clientes_Fields
    {
        No,

        Name,
    }
}
