namespace ZendaDor.SolvoRio {
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="SolvoRio.UserCreation")]
    public interface UserCreation {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserCreation/Login", ReplyAction="http://tempuri.org/UserCreation/LoginResponse")]
        string Login(string strRequestData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserCreation/LogOff", ReplyAction="http://tempuri.org/UserCreation/LogOffResponse")]
        string LogOff(string strRequestData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserCreation/CreateRetailUser", ReplyAction="http://tempuri.org/UserCreation/CreateRetailUserResponse")]
        string CreateRetailUser(string strRequestUserData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserCreation/UpdatePGLimits", ReplyAction="http://tempuri.org/UserCreation/UpdatePGLimitsResponse")]
        string UpdatePGLimits(string strRequestUserData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserCreation/UpdateUserTemplate", ReplyAction="http://tempuri.org/UserCreation/UpdateUserTemplateResponse")]
        string UpdateUserTemplate(string strRequestData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserCreation/UpdateQVLTemplate", ReplyAction="http://tempuri.org/UserCreation/UpdateQVLTemplateResponse")]
        string UpdateQVLTemplate(string strRequestData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserCreation/DealerToClientMapping", ReplyAction="http://tempuri.org/UserCreation/DealerToClientMappingResponse")]
        string DealerToClientMapping(string strRequestData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserCreation/FundsViewSummary", ReplyAction="http://tempuri.org/UserCreation/FundsViewSummaryResponse")]
        string FundsViewSummary(string strRequestData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserCreation/GetPeriodicityList", ReplyAction="http://tempuri.org/UserCreation/GetPeriodicityListResponse")]
        string GetPeriodicityList(string strRequestData);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/UserCreation/UpdateRetailUser", ReplyAction="http://tempuri.org/UserCreation/UpdateRetailUserResponse")]
        string UpdateRetailUser(string strRequestUserData);

        [System.ServiceModel.OperationContractAttribute(Action = "http://tempuri.org/UserCreation/UpdateSIMCTTemplate", ReplyAction = "http://tempuri.org/UserCreation/UpdateSIMCTTemplateResponse")]
        string UpdateSIMCTTemplate(string strRequestUserData);

    }
}
