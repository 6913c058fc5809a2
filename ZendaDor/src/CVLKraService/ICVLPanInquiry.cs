using System;
using System.Xml.Serialization;
using System.ServiceModel;
using System.Threading.Tasks;

namespace CVLKraService
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="https://pancheck.www.kracvl.com", ConfigurationName="CVLKraService.ICVLPanInquiry")]
    public interface ICVLPanInquiry
    {
        
        [System.ServiceModel.OperationContractAttribute(Action="https://pancheck.www.kracvl.com/ICVLPanInquiry/GetPassword", ReplyAction="https://pancheck.www.kracvl.com/ICVLPanInquiry/GetPasswordResponse")]
        GetPasswordResponse GetPassword(GetPasswordRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="https://pancheck.www.kracvl.com/ICVLPanInquiry/GetPassword", ReplyAction="https://pancheck.www.kracvl.com/ICVLPanInquiry/GetPasswordResponse")]
        Task<GetPasswordResponse> GetPasswordAsync(GetPasswordRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="https://pancheck.www.kracvl.com/ICVLPanInquiry/GetPanStatus", ReplyAction="https://pancheck.www.kracvl.com/ICVLPanInquiry/GetPanStatusResponse")]
        GetPanStatusResponse GetPanStatus(GetPanStatusRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="https://pancheck.www.kracvl.com/ICVLPanInquiry/GetPanStatus", ReplyAction="https://pancheck.www.kracvl.com/ICVLPanInquiry/GetPanStatusResponse")]
        Task<GetPanStatusResponse> GetPanStatusAsync(GetPanStatusRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="https://pancheck.www.kracvl.com/ICVLPanInquiry/SolicitPANDetailsFetchALLKRA", ReplyAction="https://pancheck.www.kracvl.com/ICVLPanInquiry/SolicitPANDetailsFetchALLKRAResponse")]
        SolicitPANDetailsFetchALLKRAResponse SolicitPANDetailsFetchALLKRA(SolicitPANDetailsFetchALLKRARequest request);

        [System.ServiceModel.OperationContractAttribute(Action="https://pancheck.www.kracvl.com/ICVLPanInquiry/SolicitPANDetailsFetchALLKRA", ReplyAction="https://pancheck.www.kracvl.com/ICVLPanInquiry/SolicitPANDetailsFetchALLKRAResponse")]
        Task<SolicitPANDetailsFetchALLKRAResponse> SolicitPANDetailsFetchALLKRAAsync(SolicitPANDetailsFetchALLKRARequest request);

        [System.ServiceModel.OperationContractAttribute(Action="https://pancheck.www.kracvl.com/ICVLPanInquiry/InsertUpdateKYCRecord", ReplyAction="https://pancheck.www.kracvl.com/ICVLPanInquiry/InsertUpdateKYCRecordResponse")]
        InsertUpdateKYCRecordResponse InsertUpdateKYCRecord(InsertUpdateKYCRecordRequest request);

        [System.ServiceModel.OperationContractAttribute(Action="https://pancheck.www.kracvl.com/ICVLPanInquiry/InsertUpdateKYCRecord", ReplyAction="https://pancheck.www.kracvl.com/ICVLPanInquiry/InsertUpdateKYCRecordResponse")]
        Task<InsertUpdateKYCRecordResponse> InsertUpdateKYCRecordAsync(InsertUpdateKYCRecordRequest request);
    }
}
