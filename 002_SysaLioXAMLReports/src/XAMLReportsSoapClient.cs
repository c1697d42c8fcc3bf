namespace SysaLio.XAMLReports {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class XAMLReportsSoapClient : System.ServiceModel.ClientBase<XAMLReportsSoap>, XAMLReportsSoap {
        private BeginOperationDelegate onBeginGetReportDelegate;
        private EndOperationDelegate onEndGetReportDelegate;
        private System.Threading.SendOrPostCallback onGetReportCompletedDelegate;
        private BeginOperationDelegate onBeginGetSelectorDelegate;
        private EndOperationDelegate onEndGetSelectorDelegate;
        private System.Threading.SendOrPostCallback onGetSelectorCompletedDelegate;
        private BeginOperationDelegate onBeginGetNextSelectorDelegate;
        private EndOperationDelegate onEndGetNextSelectorDelegate;
        private System.Threading.SendOrPostCallback onGetNextSelectorCompletedDelegate;
        private BeginOperationDelegate onBeginGetReportListDelegate;
        private EndOperationDelegate onEndGetReportListDelegate;
        private System.Threading.SendOrPostCallback onGetReportListCompletedDelegate;
        private BeginOperationDelegate onBeginAuthenticateUserDelegate;
        private EndOperationDelegate onEndAuthenticateUserDelegate;
        private System.Threading.SendOrPostCallback onAuthenticateUserCompletedDelegate;
        private BeginOperationDelegate onBeginRegisterUserDelegate;
        private EndOperationDelegate onEndRegisterUserDelegate;
        private System.Threading.SendOrPostCallback onRegisterUserCompletedDelegate;
        private BeginOperationDelegate onBeginResendPasswordDelegate;
        private EndOperationDelegate onEndResendPasswordDelegate;
        private System.Threading.SendOrPostCallback onResendPasswordCompletedDelegate;
        private BeginOperationDelegate onBeginGetDashboardReportDelegate;
        private EndOperationDelegate onEndGetDashboardReportDelegate;
        private System.Threading.SendOrPostCallback onGetDashboardReportCompletedDelegate;
        private BeginOperationDelegate onBeginOpenDelegate;
        private EndOperationDelegate onEndOpenDelegate;
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        private BeginOperationDelegate onBeginCloseDelegate;
        private EndOperationDelegate onEndCloseDelegate;
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        public XAMLReportsSoapClient() {
        }
        
        public XAMLReportsSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public XAMLReportsSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public XAMLReportsSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public XAMLReportsSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        /// <summary>
        /// Gets or sets the cookie container.
        /// </summary> 
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an" +
                            " HttpCookieContainerBindingElement.");
                }
            }
        }
        
        public event System.EventHandler<GetReportCompletedEventArgs> GetReportCompleted;
        
        public event System.EventHandler<GetSelectorCompletedEventArgs> GetSelectorCompleted;
        
        public event System.EventHandler<GetNextSelectorCompletedEventArgs> GetNextSelectorCompleted;
        
        public event System.EventHandler<GetReportListCompletedEventArgs> GetReportListCompleted;
        
        public event System.EventHandler<AuthenticateUserCompletedEventArgs> AuthenticateUserCompleted;
        
        public event System.EventHandler<RegisterUserCompletedEventArgs> RegisterUserCompleted;
        
        public event System.EventHandler<ResendPasswordCompletedEventArgs> ResendPasswordCompleted;
        
        public event System.EventHandler<GetDashboardReportCompletedEventArgs> GetDashboardReportCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult XAMLReportsSoap.BeginGetReport(GetReportRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetReport(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetReport(string userName, string password, string reportID, System.Collections.Generic.List<SelectionValue> selections, System.AsyncCallback callback, object asyncState) {
            GetReportRequest inValue = new GetReportRequest();
            inValue.Body = new GetReportRequestBody();
            inValue.Body.userName = userName;
            inValue.Body.password = password;
            inValue.Body.reportID = reportID;
            inValue.Body.selections = selections;
            return ((XAMLReportsSoap)(this)).BeginGetReport(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetReportResponse XAMLReportsSoap.EndGetReport(System.IAsyncResult result) {
            return base.Channel.EndGetReport(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndGetReport(System.IAsyncResult result) {
            GetReportResponse retVal = ((XAMLReportsSoap)(this)).EndGetReport(result);
            return retVal.Body.GetReportResult;
        }
        
        private System.IAsyncResult OnBeginGetReport(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string reportID = ((string)(inValues[2]));
            System.Collections.Generic.List<SelectionValue> selections = ((System.Collections.Generic.List<SelectionValue>)(inValues[3]));
            return this.BeginGetReport(userName, password, reportID, selections, callback, asyncState);
        }
        
        private object[] OnEndGetReport(System.IAsyncResult result) {
            string retVal = this.EndGetReport(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetReportCompleted(object state) {
            if ((this.GetReportCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetReportCompleted(this, new GetReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetReportAsync(string userName, string password, string reportID, System.Collections.Generic.List<SelectionValue> selections) {
            this.GetReportAsync(userName, password, reportID, selections, null);
        }
        
        public void GetReportAsync(string userName, string password, string reportID, System.Collections.Generic.List<SelectionValue> selections, object userState) {
            if ((this.onBeginGetReportDelegate == null)) {
                this.onBeginGetReportDelegate = new BeginOperationDelegate(this.OnBeginGetReport);
            }
            if ((this.onEndGetReportDelegate == null)) {
                this.onEndGetReportDelegate = new EndOperationDelegate(this.OnEndGetReport);
            }
            if ((this.onGetReportCompletedDelegate == null)) {
                this.onGetReportCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetReportCompleted);
            }
            base.InvokeAsync(this.onBeginGetReportDelegate, new object[] {
                        userName,
                        password,
                        reportID,
                        selections}, this.onEndGetReportDelegate, this.onGetReportCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult XAMLReportsSoap.BeginGetSelector(GetSelectorRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetSelector(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetSelector(string userName, string password, string reportID, System.AsyncCallback callback, object asyncState) {
            GetSelectorRequest inValue = new GetSelectorRequest();
            inValue.Body = new GetSelectorRequestBody();
            inValue.Body.userName = userName;
            inValue.Body.password = password;
            inValue.Body.reportID = reportID;
            return ((XAMLReportsSoap)(this)).BeginGetSelector(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetSelectorResponse XAMLReportsSoap.EndGetSelector(System.IAsyncResult result) {
            return base.Channel.EndGetSelector(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndGetSelector(System.IAsyncResult result) {
            GetSelectorResponse retVal = ((XAMLReportsSoap)(this)).EndGetSelector(result);
            return retVal.Body.GetSelectorResult;
        }
        
        private System.IAsyncResult OnBeginGetSelector(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string reportID = ((string)(inValues[2]));
            return this.BeginGetSelector(userName, password, reportID, callback, asyncState);
        }
        
        private object[] OnEndGetSelector(System.IAsyncResult result) {
            string retVal = this.EndGetSelector(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetSelectorCompleted(object state) {
            if ((this.GetSelectorCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetSelectorCompleted(this, new GetSelectorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetSelectorAsync(string userName, string password, string reportID) {
            this.GetSelectorAsync(userName, password, reportID, null);
        }
        
        public void GetSelectorAsync(string userName, string password, string reportID, object userState) {
            if ((this.onBeginGetSelectorDelegate == null)) {
                this.onBeginGetSelectorDelegate = new BeginOperationDelegate(this.OnBeginGetSelector);
            }
            if ((this.onEndGetSelectorDelegate == null)) {
                this.onEndGetSelectorDelegate = new EndOperationDelegate(this.OnEndGetSelector);
            }
            if ((this.onGetSelectorCompletedDelegate == null)) {
                this.onGetSelectorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetSelectorCompleted);
            }
            base.InvokeAsync(this.onBeginGetSelectorDelegate, new object[] {
                        userName,
                        password,
                        reportID}, this.onEndGetSelectorDelegate, this.onGetSelectorCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult XAMLReportsSoap.BeginGetNextSelector(GetNextSelectorRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetNextSelector(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetNextSelector(string userName, string password, string sequence, string reportID, System.Collections.Generic.List<SelectionValue> selections, System.AsyncCallback callback, object asyncState) {
            GetNextSelectorRequest inValue = new GetNextSelectorRequest();
            inValue.Body = new GetNextSelectorRequestBody();
            inValue.Body.userName = userName;
            inValue.Body.password = password;
            inValue.Body.sequence = sequence;
            inValue.Body.reportID = reportID;
            inValue.Body.selections = selections;
            return ((XAMLReportsSoap)(this)).BeginGetNextSelector(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetNextSelectorResponse XAMLReportsSoap.EndGetNextSelector(System.IAsyncResult result) {
            return base.Channel.EndGetNextSelector(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndGetNextSelector(System.IAsyncResult result) {
            GetNextSelectorResponse retVal = ((XAMLReportsSoap)(this)).EndGetNextSelector(result);
            return retVal.Body.GetNextSelectorResult;
        }
        
        private System.IAsyncResult OnBeginGetNextSelector(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            string sequence = ((string)(inValues[2]));
            string reportID = ((string)(inValues[3]));
            System.Collections.Generic.List<SelectionValue> selections = ((System.Collections.Generic.List<SelectionValue>)(inValues[4]));
            return this.BeginGetNextSelector(userName, password, sequence, reportID, selections, callback, asyncState);
        }
        
        private object[] OnEndGetNextSelector(System.IAsyncResult result) {
            string retVal = this.EndGetNextSelector(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetNextSelectorCompleted(object state) {
            if ((this.GetNextSelectorCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetNextSelectorCompleted(this, new GetNextSelectorCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetNextSelectorAsync(string userName, string password, string sequence, string reportID, System.Collections.Generic.List<SelectionValue> selections) {
            this.GetNextSelectorAsync(userName, password, sequence, reportID, selections, null);
        }
        
        public void GetNextSelectorAsync(string userName, string password, string sequence, string reportID, System.Collections.Generic.List<SelectionValue> selections, object userState) {
            if ((this.onBeginGetNextSelectorDelegate == null)) {
                this.onBeginGetNextSelectorDelegate = new BeginOperationDelegate(this.OnBeginGetNextSelector);
            }
            if ((this.onEndGetNextSelectorDelegate == null)) {
                this.onEndGetNextSelectorDelegate = new EndOperationDelegate(this.OnEndGetNextSelector);
            }
            if ((this.onGetNextSelectorCompletedDelegate == null)) {
                this.onGetNextSelectorCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetNextSelectorCompleted);
            }
            base.InvokeAsync(this.onBeginGetNextSelectorDelegate, new object[] {
                        userName,
                        password,
                        sequence,
                        reportID,
                        selections}, this.onEndGetNextSelectorDelegate, this.onGetNextSelectorCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult XAMLReportsSoap.BeginGetReportList(GetReportListRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetReportList(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetReportList(string userName, string password, System.AsyncCallback callback, object asyncState) {
            GetReportListRequest inValue = new GetReportListRequest();
            inValue.Body = new GetReportListRequestBody();
            inValue.Body.userName = userName;
            inValue.Body.password = password;
            return ((XAMLReportsSoap)(this)).BeginGetReportList(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetReportListResponse XAMLReportsSoap.EndGetReportList(System.IAsyncResult result) {
            return base.Channel.EndGetReportList(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndGetReportList(System.IAsyncResult result) {
            GetReportListResponse retVal = ((XAMLReportsSoap)(this)).EndGetReportList(result);
            return retVal.Body.GetReportListResult;
        }
        
        private System.IAsyncResult OnBeginGetReportList(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginGetReportList(userName, password, callback, asyncState);
        }
        
        private object[] OnEndGetReportList(System.IAsyncResult result) {
            string retVal = this.EndGetReportList(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetReportListCompleted(object state) {
            if ((this.GetReportListCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetReportListCompleted(this, new GetReportListCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetReportListAsync(string userName, string password) {
            this.GetReportListAsync(userName, password, null);
        }
        
        public void GetReportListAsync(string userName, string password, object userState) {
            if ((this.onBeginGetReportListDelegate == null)) {
                this.onBeginGetReportListDelegate = new BeginOperationDelegate(this.OnBeginGetReportList);
            }
            if ((this.onEndGetReportListDelegate == null)) {
                this.onEndGetReportListDelegate = new EndOperationDelegate(this.OnEndGetReportList);
            }
            if ((this.onGetReportListCompletedDelegate == null)) {
                this.onGetReportListCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetReportListCompleted);
            }
            base.InvokeAsync(this.onBeginGetReportListDelegate, new object[] {
                        userName,
                        password}, this.onEndGetReportListDelegate, this.onGetReportListCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult XAMLReportsSoap.BeginAuthenticateUser(AuthenticateUserRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginAuthenticateUser(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginAuthenticateUser(string userName, string password, System.AsyncCallback callback, object asyncState) {
            AuthenticateUserRequest inValue = new AuthenticateUserRequest();
            inValue.Body = new AuthenticateUserRequestBody();
            inValue.Body.userName = userName;
            inValue.Body.password = password;
            return ((XAMLReportsSoap)(this)).BeginAuthenticateUser(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AuthenticateUserResponse XAMLReportsSoap.EndAuthenticateUser(System.IAsyncResult result) {
            return base.Channel.EndAuthenticateUser(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool EndAuthenticateUser(System.IAsyncResult result) {
            AuthenticateUserResponse retVal = ((XAMLReportsSoap)(this)).EndAuthenticateUser(result);
            return retVal.Body.AuthenticateUserResult;
        }
        
        private System.IAsyncResult OnBeginAuthenticateUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginAuthenticateUser(userName, password, callback, asyncState);
        }
        
        private object[] OnEndAuthenticateUser(System.IAsyncResult result) {
            bool retVal = this.EndAuthenticateUser(result);
            return new object[] {
                    retVal};
        }
        
        private void OnAuthenticateUserCompleted(object state) {
            if ((this.AuthenticateUserCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.AuthenticateUserCompleted(this, new AuthenticateUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void AuthenticateUserAsync(string userName, string password) {
            this.AuthenticateUserAsync(userName, password, null);
        }
        
        public void AuthenticateUserAsync(string userName, string password, object userState) {
            if ((this.onBeginAuthenticateUserDelegate == null)) {
                this.onBeginAuthenticateUserDelegate = new BeginOperationDelegate(this.OnBeginAuthenticateUser);
            }
            if ((this.onEndAuthenticateUserDelegate == null)) {
                this.onEndAuthenticateUserDelegate = new EndOperationDelegate(this.OnEndAuthenticateUser);
            }
            if ((this.onAuthenticateUserCompletedDelegate == null)) {
                this.onAuthenticateUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnAuthenticateUserCompleted);
            }
            base.InvokeAsync(this.onBeginAuthenticateUserDelegate, new object[] {
                        userName,
                        password}, this.onEndAuthenticateUserDelegate, this.onAuthenticateUserCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult XAMLReportsSoap.BeginRegisterUser(RegisterUserRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRegisterUser(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginRegisterUser(string name, string email, string userName, string password, string confirmedPwd, System.AsyncCallback callback, object asyncState) {
            RegisterUserRequest inValue = new RegisterUserRequest();
            inValue.Body = new RegisterUserRequestBody();
            inValue.Body.name = name;
            inValue.Body.email = email;
            inValue.Body.userName = userName;
            inValue.Body.password = password;
            inValue.Body.confirmedPwd = confirmedPwd;
            return ((XAMLReportsSoap)(this)).BeginRegisterUser(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        RegisterUserResponse XAMLReportsSoap.EndRegisterUser(System.IAsyncResult result) {
            return base.Channel.EndRegisterUser(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndRegisterUser(System.IAsyncResult result) {
            RegisterUserResponse retVal = ((XAMLReportsSoap)(this)).EndRegisterUser(result);
            return retVal.Body.RegisterUserResult;
        }
        
        private System.IAsyncResult OnBeginRegisterUser(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string name = ((string)(inValues[0]));
            string email = ((string)(inValues[1]));
            string userName = ((string)(inValues[2]));
            string password = ((string)(inValues[3]));
            string confirmedPwd = ((string)(inValues[4]));
            return this.BeginRegisterUser(name, email, userName, password, confirmedPwd, callback, asyncState);
        }
        
        private object[] OnEndRegisterUser(System.IAsyncResult result) {
            string retVal = this.EndRegisterUser(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRegisterUserCompleted(object state) {
            if ((this.RegisterUserCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RegisterUserCompleted(this, new RegisterUserCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RegisterUserAsync(string name, string email, string userName, string password, string confirmedPwd) {
            this.RegisterUserAsync(name, email, userName, password, confirmedPwd, null);
        }
        
        public void RegisterUserAsync(string name, string email, string userName, string password, string confirmedPwd, object userState) {
            if ((this.onBeginRegisterUserDelegate == null)) {
                this.onBeginRegisterUserDelegate = new BeginOperationDelegate(this.OnBeginRegisterUser);
            }
            if ((this.onEndRegisterUserDelegate == null)) {
                this.onEndRegisterUserDelegate = new EndOperationDelegate(this.OnEndRegisterUser);
            }
            if ((this.onRegisterUserCompletedDelegate == null)) {
                this.onRegisterUserCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRegisterUserCompleted);
            }
            base.InvokeAsync(this.onBeginRegisterUserDelegate, new object[] {
                        name,
                        email,
                        userName,
                        password,
                        confirmedPwd}, this.onEndRegisterUserDelegate, this.onRegisterUserCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult XAMLReportsSoap.BeginResendPassword(ResendPasswordRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginResendPassword(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginResendPassword(string userName, System.AsyncCallback callback, object asyncState) {
            ResendPasswordRequest inValue = new ResendPasswordRequest();
            inValue.Body = new ResendPasswordRequestBody();
            inValue.Body.userName = userName;
            return ((XAMLReportsSoap)(this)).BeginResendPassword(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ResendPasswordResponse XAMLReportsSoap.EndResendPassword(System.IAsyncResult result) {
            return base.Channel.EndResendPassword(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private bool EndResendPassword(System.IAsyncResult result) {
            ResendPasswordResponse retVal = ((XAMLReportsSoap)(this)).EndResendPassword(result);
            return retVal.Body.ResendPasswordResult;
        }
        
        private System.IAsyncResult OnBeginResendPassword(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            return this.BeginResendPassword(userName, callback, asyncState);
        }
        
        private object[] OnEndResendPassword(System.IAsyncResult result) {
            bool retVal = this.EndResendPassword(result);
            return new object[] {
                    retVal};
        }
        
        private void OnResendPasswordCompleted(object state) {
            if ((this.ResendPasswordCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ResendPasswordCompleted(this, new ResendPasswordCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ResendPasswordAsync(string userName) {
            this.ResendPasswordAsync(userName, null);
        }
        
        public void ResendPasswordAsync(string userName, object userState) {
            if ((this.onBeginResendPasswordDelegate == null)) {
                this.onBeginResendPasswordDelegate = new BeginOperationDelegate(this.OnBeginResendPassword);
            }
            if ((this.onEndResendPasswordDelegate == null)) {
                this.onEndResendPasswordDelegate = new EndOperationDelegate(this.OnEndResendPassword);
            }
            if ((this.onResendPasswordCompletedDelegate == null)) {
                this.onResendPasswordCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnResendPasswordCompleted);
            }
            base.InvokeAsync(this.onBeginResendPasswordDelegate, new object[] {
                        userName}, this.onEndResendPasswordDelegate, this.onResendPasswordCompletedDelegate, userState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult XAMLReportsSoap.BeginGetDashboardReport(GetDashboardReportRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDashboardReport(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private System.IAsyncResult BeginGetDashboardReport(string userName, string password, System.AsyncCallback callback, object asyncState) {
            GetDashboardReportRequest inValue = new GetDashboardReportRequest();
            inValue.Body = new GetDashboardReportRequestBody();
            inValue.Body.userName = userName;
            inValue.Body.password = password;
            return ((XAMLReportsSoap)(this)).BeginGetDashboardReport(inValue, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetDashboardReportResponse XAMLReportsSoap.EndGetDashboardReport(System.IAsyncResult result) {
            return base.Channel.EndGetDashboardReport(result);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        private string EndGetDashboardReport(System.IAsyncResult result) {
            GetDashboardReportResponse retVal = ((XAMLReportsSoap)(this)).EndGetDashboardReport(result);
            return retVal.Body.GetDashboardReportResult;
        }
        
        private System.IAsyncResult OnBeginGetDashboardReport(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string userName = ((string)(inValues[0]));
            string password = ((string)(inValues[1]));
            return this.BeginGetDashboardReport(userName, password, callback, asyncState);
        }
        
        private object[] OnEndGetDashboardReport(System.IAsyncResult result) {
            string retVal = this.EndGetDashboardReport(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDashboardReportCompleted(object state) {
            if ((this.GetDashboardReportCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetDashboardReportCompleted(this, new GetDashboardReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetDashboardReportAsync(string userName, string password) {
            this.GetDashboardReportAsync(userName, password, null);
        }
        
        public void GetDashboardReportAsync(string userName, string password, object userState) {
            if ((this.onBeginGetDashboardReportDelegate == null)) {
                this.onBeginGetDashboardReportDelegate = new BeginOperationDelegate(this.OnBeginGetDashboardReport);
            }
            if ((this.onEndGetDashboardReportDelegate == null)) {
                this.onEndGetDashboardReportDelegate = new EndOperationDelegate(this.OnEndGetDashboardReport);
            }
            if ((this.onGetDashboardReportCompletedDelegate == null)) {
                this.onGetDashboardReportCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDashboardReportCompleted);
            }
            base.InvokeAsync(this.onBeginGetDashboardReportDelegate, new object[] {
                        userName,
                        password}, this.onEndGetDashboardReportDelegate, this.onGetDashboardReportCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override XAMLReportsSoap CreateChannel() {
            return new XAMLReportsSoapClientChannel(this);
        }
        
        private class XAMLReportsSoapClientChannel : ChannelBase<XAMLReportsSoap>, XAMLReportsSoap {
            
            public XAMLReportsSoapClientChannel(System.ServiceModel.ClientBase<XAMLReportsSoap> client) : 
                    base(client) {
            }
            
            public System.IAsyncResult BeginGetReport(GetReportRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetReport", _args, callback, asyncState);
                return _result;
            }
            
            public GetReportResponse EndGetReport(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetReportResponse _result = ((GetReportResponse)(base.EndInvoke("GetReport", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetSelector(GetSelectorRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetSelector", _args, callback, asyncState);
                return _result;
            }
            
            public GetSelectorResponse EndGetSelector(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetSelectorResponse _result = ((GetSelectorResponse)(base.EndInvoke("GetSelector", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetNextSelector(GetNextSelectorRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetNextSelector", _args, callback, asyncState);
                return _result;
            }
            
            public GetNextSelectorResponse EndGetNextSelector(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetNextSelectorResponse _result = ((GetNextSelectorResponse)(base.EndInvoke("GetNextSelector", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetReportList(GetReportListRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetReportList", _args, callback, asyncState);
                return _result;
            }
            
            public GetReportListResponse EndGetReportList(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetReportListResponse _result = ((GetReportListResponse)(base.EndInvoke("GetReportList", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginAuthenticateUser(AuthenticateUserRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("AuthenticateUser", _args, callback, asyncState);
                return _result;
            }
            
            public AuthenticateUserResponse EndAuthenticateUser(System.IAsyncResult result) {
                object[] _args = new object[0];
                AuthenticateUserResponse _result = ((AuthenticateUserResponse)(base.EndInvoke("AuthenticateUser", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginRegisterUser(RegisterUserRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("RegisterUser", _args, callback, asyncState);
                return _result;
            }
            
            public RegisterUserResponse EndRegisterUser(System.IAsyncResult result) {
                object[] _args = new object[0];
                RegisterUserResponse _result = ((RegisterUserResponse)(base.EndInvoke("RegisterUser", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginResendPassword(ResendPasswordRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("ResendPassword", _args, callback, asyncState);
                return _result;
            }
            
            public ResendPasswordResponse EndResendPassword(System.IAsyncResult result) {
                object[] _args = new object[0];
                ResendPasswordResponse _result = ((ResendPasswordResponse)(base.EndInvoke("ResendPassword", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetDashboardReport(GetDashboardReportRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("GetDashboardReport", _args, callback, asyncState);
                return _result;
            }
            
            public GetDashboardReportResponse EndGetDashboardReport(System.IAsyncResult result) {
                object[] _args = new object[0];
                GetDashboardReportResponse _result = ((GetDashboardReportResponse)(base.EndInvoke("GetDashboardReport", _args, result)));
                return _result;
            }
        }
    }
}
