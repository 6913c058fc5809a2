// The message types of the CVL KRA service reference, written from the contract in
// ICVLPanInquiry.cs: each wraps its operation in the contract's namespace. Their body members
// are added with the code that calls the service.

namespace CVLKraService
{
    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPassword", WrapperNamespace="https://pancheck.www.kracvl.com", IsWrapped=true)]
    public partial class GetPasswordRequest
    {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPasswordResponse", WrapperNamespace="https://pancheck.www.kracvl.com", IsWrapped=true)]
    public partial class GetPasswordResponse
    {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPanStatus", WrapperNamespace="https://pancheck.www.kracvl.com", IsWrapped=true)]
    public partial class GetPanStatusRequest
    {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="GetPanStatusResponse", WrapperNamespace="https://pancheck.www.kracvl.com", IsWrapped=true)]
    public partial class GetPanStatusResponse
    {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="SolicitPANDetailsFetchALLKRA", WrapperNamespace="https://pancheck.www.kracvl.com", IsWrapped=true)]
    public partial class SolicitPANDetailsFetchALLKRARequest
    {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="SolicitPANDetailsFetchALLKRAResponse", WrapperNamespace="https://pancheck.www.kracvl.com", IsWrapped=true)]
    public partial class SolicitPANDetailsFetchALLKRAResponse
    {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="InsertUpdateKYCRecord", WrapperNamespace="https://pancheck.www.kracvl.com", IsWrapped=true)]
    public partial class InsertUpdateKYCRecordRequest
    {
    }

    [System.ServiceModel.MessageContractAttribute(WrapperName="InsertUpdateKYCRecordResponse", WrapperNamespace="https://pancheck.www.kracvl.com", IsWrapped=true)]
    public partial class InsertUpdateKYCRecordResponse
    {
    }
}
