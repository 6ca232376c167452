namespace Infragistics.Controls.Reports.ReportProcessorService {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class ReportProcessorServiceClient : System.ServiceModel.ClientBase<IReportProcessorService>, IReportProcessorService {
        
        private BeginOperationDelegate onBeginGetParametersValuesDelegate;
        
        private EndOperationDelegate onEndGetParametersValuesDelegate;
        
        private System.Threading.SendOrPostCallback onGetParametersValuesCompletedDelegate;
        
        private BeginOperationDelegate onBeginCreateSessionForReportDelegate;
        
        private EndOperationDelegate onEndCreateSessionForReportDelegate;
        
        private System.Threading.SendOrPostCallback onCreateSessionForReportCompletedDelegate;
        
        private BeginOperationDelegate onBeginProcessReportDelegate;
        
        private EndOperationDelegate onEndProcessReportDelegate;
        
        private System.Threading.SendOrPostCallback onProcessReportCompletedDelegate;
        
        private BeginOperationDelegate onBeginPageCountDelegate;
        
        private EndOperationDelegate onEndPageCountDelegate;
        
        private System.Threading.SendOrPostCallback onPageCountCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetPageRangeDelegate;
        
        private EndOperationDelegate onEndGetPageRangeDelegate;
        
        private System.Threading.SendOrPostCallback onGetPageRangeCompletedDelegate;
        
        private BeginOperationDelegate onBeginHasEndedProcessingDelegate;
        
        private EndOperationDelegate onEndHasEndedProcessingDelegate;
        
        private System.Threading.SendOrPostCallback onHasEndedProcessingCompletedDelegate;
        
        private BeginOperationDelegate onBeginCancelDelegate;
        
        private EndOperationDelegate onEndCancelDelegate;
        
        private System.Threading.SendOrPostCallback onCancelCompletedDelegate;
        
        private BeginOperationDelegate onBeginRepaginateDelegate;
        
        private EndOperationDelegate onEndRepaginateDelegate;
        
        private System.Threading.SendOrPostCallback onRepaginateCompletedDelegate;
        
        private BeginOperationDelegate onBeginGetFragmentsDelegate;
        
        private EndOperationDelegate onEndGetFragmentsDelegate;
        
        private System.Threading.SendOrPostCallback onGetFragmentsCompletedDelegate;
        
        public ReportProcessorServiceClient() {
        }
        
        public ReportProcessorServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public ReportProcessorServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ReportProcessorServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public ReportProcessorServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public event System.EventHandler<GetParametersValuesCompletedEventArgs> GetParametersValuesCompleted;

        public event System.EventHandler<CreateSessionForReportCompletedEventArgs> CreateSessionForReportCompleted;

        public event System.EventHandler<ProcessReportCompletedEventArgs> ProcessReportCompleted;

        public event System.EventHandler<PageCountCompletedEventArgs> PageCountCompleted;

        public event System.EventHandler<GetPageRangeCompletedEventArgs> GetPageRangeCompleted;

        public event System.EventHandler<HasEndedProcessingCompletedEventArgs> HasEndedProcessingCompleted;

        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CancelCompleted;

        public event System.EventHandler<RepaginateCompletedEventArgs> RepaginateCompleted;

        public event System.EventHandler<GetFragmentsCompletedEventArgs> GetFragmentsCompleted;

        public Infragistics.Reports.Engine.Parameter[] GetParametersValues(Infragistics.Reports.Client.ReportSource reportSource, System.Collections.Generic.Dictionary<string, string> selectedParametersValues) {
            return base.Channel.GetParametersValues(reportSource, selectedParametersValues);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetParametersValues(Infragistics.Reports.Client.ReportSource reportSource, System.Collections.Generic.Dictionary<string, string> selectedParametersValues, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetParametersValues(reportSource, selectedParametersValues, callback, asyncState);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Infragistics.Reports.Engine.Parameter[] EndGetParametersValues(System.IAsyncResult result) {
            return base.Channel.EndGetParametersValues(result);
        }
        
        private System.IAsyncResult OnBeginGetParametersValues(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Infragistics.Reports.Client.ReportSource reportSource = ((Infragistics.Reports.Client.ReportSource)(inValues[0]));
            System.Collections.Generic.Dictionary<string, string> selectedParametersValues = ((System.Collections.Generic.Dictionary<string, string>)(inValues[1]));
            return this.BeginGetParametersValues(reportSource, selectedParametersValues, callback, asyncState);
        }
        
        private object[] OnEndGetParametersValues(System.IAsyncResult result) {
            Infragistics.Reports.Engine.Parameter[] retVal = this.EndGetParametersValues(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetParametersValuesCompleted(object state) {
            if ((this.GetParametersValuesCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetParametersValuesCompleted(this, new GetParametersValuesCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetParametersValuesAsync(Infragistics.Reports.Client.ReportSource reportSource, System.Collections.Generic.Dictionary<string, string> selectedParametersValues) {
            this.GetParametersValuesAsync(reportSource, selectedParametersValues, null);
        }
        
        public void GetParametersValuesAsync(Infragistics.Reports.Client.ReportSource reportSource, System.Collections.Generic.Dictionary<string, string> selectedParametersValues, object userState) {
            if ((this.onBeginGetParametersValuesDelegate == null)) {
                this.onBeginGetParametersValuesDelegate = new BeginOperationDelegate(this.OnBeginGetParametersValues);
            }
            if ((this.onEndGetParametersValuesDelegate == null)) {
                this.onEndGetParametersValuesDelegate = new EndOperationDelegate(this.OnEndGetParametersValues);
            }
            if ((this.onGetParametersValuesCompletedDelegate == null)) {
                this.onGetParametersValuesCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetParametersValuesCompleted);
            }
            base.InvokeAsync(this.onBeginGetParametersValuesDelegate, new object[] {
                        reportSource,
                        selectedParametersValues}, this.onEndGetParametersValuesDelegate, this.onGetParametersValuesCompletedDelegate, userState);
        }
        
        public Infragistics.Reports.Server.ReportData CreateSessionForReport(Infragistics.Reports.Client.ReportSource reportSource, System.Collections.Generic.Dictionary<string, string> settings) {
            return base.Channel.CreateSessionForReport(reportSource, settings);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCreateSessionForReport(Infragistics.Reports.Client.ReportSource reportSource, System.Collections.Generic.Dictionary<string, string> settings, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCreateSessionForReport(reportSource, settings, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Infragistics.Reports.Server.ReportData EndCreateSessionForReport(System.IAsyncResult result) {
            return base.Channel.EndCreateSessionForReport(result);
        }
        
        private System.IAsyncResult OnBeginCreateSessionForReport(object[] inValues, System.AsyncCallback callback, object asyncState) {
            Infragistics.Reports.Client.ReportSource reportSource = ((Infragistics.Reports.Client.ReportSource)(inValues[0]));
            System.Collections.Generic.Dictionary<string, string> settings = ((System.Collections.Generic.Dictionary<string, string>)(inValues[1]));
            return this.BeginCreateSessionForReport(reportSource, settings, callback, asyncState);
        }
        
        private object[] OnEndCreateSessionForReport(System.IAsyncResult result) {
            Infragistics.Reports.Server.ReportData retVal = this.EndCreateSessionForReport(result);
            return new object[] {
                    retVal};
        }
        
        private void OnCreateSessionForReportCompleted(object state) {
            if ((this.CreateSessionForReportCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CreateSessionForReportCompleted(this, new CreateSessionForReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CreateSessionForReportAsync(Infragistics.Reports.Client.ReportSource reportSource, System.Collections.Generic.Dictionary<string, string> settings) {
            this.CreateSessionForReportAsync(reportSource, settings, null);
        }
        
        public void CreateSessionForReportAsync(Infragistics.Reports.Client.ReportSource reportSource, System.Collections.Generic.Dictionary<string, string> settings, object userState) {
            if ((this.onBeginCreateSessionForReportDelegate == null)) {
                this.onBeginCreateSessionForReportDelegate = new BeginOperationDelegate(this.OnBeginCreateSessionForReport);
            }
            if ((this.onEndCreateSessionForReportDelegate == null)) {
                this.onEndCreateSessionForReportDelegate = new EndOperationDelegate(this.OnEndCreateSessionForReport);
            }
            if ((this.onCreateSessionForReportCompletedDelegate == null)) {
                this.onCreateSessionForReportCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCreateSessionForReportCompleted);
            }
            base.InvokeAsync(this.onBeginCreateSessionForReportDelegate, new object[] {
                        reportSource,
                        settings}, this.onEndCreateSessionForReportDelegate, this.onCreateSessionForReportCompletedDelegate, userState);
        }
        
        public int ProcessReport(string token, System.Collections.Generic.Dictionary<string, string> selectedParameterValues, Infragistics.Reports.Client.PageSettingsData pageSettingsData) {
            return base.Channel.ProcessReport(token, selectedParameterValues, pageSettingsData);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginProcessReport(string token, System.Collections.Generic.Dictionary<string, string> selectedParameterValues, Infragistics.Reports.Client.PageSettingsData pageSettingsData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginProcessReport(token, selectedParameterValues, pageSettingsData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndProcessReport(System.IAsyncResult result) {
            return base.Channel.EndProcessReport(result);
        }
        
        private System.IAsyncResult OnBeginProcessReport(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            System.Collections.Generic.Dictionary<string, string> selectedParameterValues = ((System.Collections.Generic.Dictionary<string, string>)(inValues[1]));
            Infragistics.Reports.Client.PageSettingsData pageSettingsData = ((Infragistics.Reports.Client.PageSettingsData)(inValues[2]));
            return this.BeginProcessReport(token, selectedParameterValues, pageSettingsData, callback, asyncState);
        }
        
        private object[] OnEndProcessReport(System.IAsyncResult result) {
            int retVal = this.EndProcessReport(result);
            return new object[] {
                    retVal};
        }
        
        private void OnProcessReportCompleted(object state) {
            if ((this.ProcessReportCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.ProcessReportCompleted(this, new ProcessReportCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void ProcessReportAsync(string token, System.Collections.Generic.Dictionary<string, string> selectedParameterValues, Infragistics.Reports.Client.PageSettingsData pageSettingsData) {
            this.ProcessReportAsync(token, selectedParameterValues, pageSettingsData, null);
        }
        
        public void ProcessReportAsync(string token, System.Collections.Generic.Dictionary<string, string> selectedParameterValues, Infragistics.Reports.Client.PageSettingsData pageSettingsData, object userState) {
            if ((this.onBeginProcessReportDelegate == null)) {
                this.onBeginProcessReportDelegate = new BeginOperationDelegate(this.OnBeginProcessReport);
            }
            if ((this.onEndProcessReportDelegate == null)) {
                this.onEndProcessReportDelegate = new EndOperationDelegate(this.OnEndProcessReport);
            }
            if ((this.onProcessReportCompletedDelegate == null)) {
                this.onProcessReportCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnProcessReportCompleted);
            }
            base.InvokeAsync(this.onBeginProcessReportDelegate, new object[] {
                        token,
                        selectedParameterValues,
                        pageSettingsData}, this.onEndProcessReportDelegate, this.onProcessReportCompletedDelegate, userState);
        }
        
        public int PageCount(string token) {
            return base.Channel.PageCount(token);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginPageCount(string token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginPageCount(token, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndPageCount(System.IAsyncResult result) {
            return base.Channel.EndPageCount(result);
        }
        
        private System.IAsyncResult OnBeginPageCount(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            return this.BeginPageCount(token, callback, asyncState);
        }
        
        private object[] OnEndPageCount(System.IAsyncResult result) {
            int retVal = this.EndPageCount(result);
            return new object[] {
                    retVal};
        }
        
        private void OnPageCountCompleted(object state) {
            if ((this.PageCountCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.PageCountCompleted(this, new PageCountCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void PageCountAsync(string token) {
            this.PageCountAsync(token, null);
        }
        
        public void PageCountAsync(string token, object userState) {
            if ((this.onBeginPageCountDelegate == null)) {
                this.onBeginPageCountDelegate = new BeginOperationDelegate(this.OnBeginPageCount);
            }
            if ((this.onEndPageCountDelegate == null)) {
                this.onEndPageCountDelegate = new EndOperationDelegate(this.OnEndPageCount);
            }
            if ((this.onPageCountCompletedDelegate == null)) {
                this.onPageCountCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnPageCountCompleted);
            }
            base.InvokeAsync(this.onBeginPageCountDelegate, new object[] {
                        token}, this.onEndPageCountDelegate, this.onPageCountCompletedDelegate, userState);
        }
        
        public Infragistics.Reports.Server.ReportPageRange GetPageRange(string token, string range) {
            return base.Channel.GetPageRange(token, range);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetPageRange(string token, string range, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetPageRange(token, range, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Infragistics.Reports.Server.ReportPageRange EndGetPageRange(System.IAsyncResult result) {
            return base.Channel.EndGetPageRange(result);
        }
        
        private System.IAsyncResult OnBeginGetPageRange(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            string range = ((string)(inValues[1]));
            return this.BeginGetPageRange(token, range, callback, asyncState);
        }
        
        private object[] OnEndGetPageRange(System.IAsyncResult result) {
            Infragistics.Reports.Server.ReportPageRange retVal = this.EndGetPageRange(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetPageRangeCompleted(object state) {
            if ((this.GetPageRangeCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetPageRangeCompleted(this, new GetPageRangeCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetPageRangeAsync(string token, string range) {
            this.GetPageRangeAsync(token, range, null);
        }
        
        public void GetPageRangeAsync(string token, string range, object userState) {
            if ((this.onBeginGetPageRangeDelegate == null)) {
                this.onBeginGetPageRangeDelegate = new BeginOperationDelegate(this.OnBeginGetPageRange);
            }
            if ((this.onEndGetPageRangeDelegate == null)) {
                this.onEndGetPageRangeDelegate = new EndOperationDelegate(this.OnEndGetPageRange);
            }
            if ((this.onGetPageRangeCompletedDelegate == null)) {
                this.onGetPageRangeCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetPageRangeCompleted);
            }
            base.InvokeAsync(this.onBeginGetPageRangeDelegate, new object[] {
                        token,
                        range}, this.onEndGetPageRangeDelegate, this.onGetPageRangeCompletedDelegate, userState);
        }
        
        public bool HasEndedProcessing(string token) {
            return base.Channel.HasEndedProcessing(token);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginHasEndedProcessing(string token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginHasEndedProcessing(token, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public bool EndHasEndedProcessing(System.IAsyncResult result) {
            return base.Channel.EndHasEndedProcessing(result);
        }
        
        private System.IAsyncResult OnBeginHasEndedProcessing(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            return this.BeginHasEndedProcessing(token, callback, asyncState);
        }
        
        private object[] OnEndHasEndedProcessing(System.IAsyncResult result) {
            bool retVal = this.EndHasEndedProcessing(result);
            return new object[] {
                    retVal};
        }
        
        private void OnHasEndedProcessingCompleted(object state) {
            if ((this.HasEndedProcessingCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.HasEndedProcessingCompleted(this, new HasEndedProcessingCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void HasEndedProcessingAsync(string token) {
            this.HasEndedProcessingAsync(token, null);
        }
        
        public void HasEndedProcessingAsync(string token, object userState) {
            if ((this.onBeginHasEndedProcessingDelegate == null)) {
                this.onBeginHasEndedProcessingDelegate = new BeginOperationDelegate(this.OnBeginHasEndedProcessing);
            }
            if ((this.onEndHasEndedProcessingDelegate == null)) {
                this.onEndHasEndedProcessingDelegate = new EndOperationDelegate(this.OnEndHasEndedProcessing);
            }
            if ((this.onHasEndedProcessingCompletedDelegate == null)) {
                this.onHasEndedProcessingCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnHasEndedProcessingCompleted);
            }
            base.InvokeAsync(this.onBeginHasEndedProcessingDelegate, new object[] {
                        token}, this.onEndHasEndedProcessingDelegate, this.onHasEndedProcessingCompletedDelegate, userState);
        }
        
        public void Cancel(string token, bool cleanReportResources) {
            base.Channel.Cancel(token, cleanReportResources);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginCancel(string token, bool cleanReportResources, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginCancel(token, cleanReportResources, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public void EndCancel(System.IAsyncResult result) {
            base.Channel.EndCancel(result);
        }
        
        private System.IAsyncResult OnBeginCancel(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            bool cleanReportResources = ((bool)(inValues[1]));
            return this.BeginCancel(token, cleanReportResources, callback, asyncState);
        }
        
        private object[] OnEndCancel(System.IAsyncResult result) {
            this.EndCancel(result);
            return null;
        }
        
        private void OnCancelCompleted(object state) {
            if ((this.CancelCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.CancelCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void CancelAsync(string token, bool cleanReportResources) {
            this.CancelAsync(token, cleanReportResources, null);
        }
        
        public void CancelAsync(string token, bool cleanReportResources, object userState) {
            if ((this.onBeginCancelDelegate == null)) {
                this.onBeginCancelDelegate = new BeginOperationDelegate(this.OnBeginCancel);
            }
            if ((this.onEndCancelDelegate == null)) {
                this.onEndCancelDelegate = new EndOperationDelegate(this.OnEndCancel);
            }
            if ((this.onCancelCompletedDelegate == null)) {
                this.onCancelCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCancelCompleted);
            }
            base.InvokeAsync(this.onBeginCancelDelegate, new object[] {
                        token,
                        cleanReportResources}, this.onEndCancelDelegate, this.onCancelCompletedDelegate, userState);
        }
        
        public int Repaginate(string token, Infragistics.Reports.Client.PageSettingsData pageSettingsData) {
            return base.Channel.Repaginate(token, pageSettingsData);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginRepaginate(string token, Infragistics.Reports.Client.PageSettingsData pageSettingsData, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginRepaginate(token, pageSettingsData, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public int EndRepaginate(System.IAsyncResult result) {
            return base.Channel.EndRepaginate(result);
        }
        
        private System.IAsyncResult OnBeginRepaginate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            Infragistics.Reports.Client.PageSettingsData pageSettingsData = ((Infragistics.Reports.Client.PageSettingsData)(inValues[1]));
            return this.BeginRepaginate(token, pageSettingsData, callback, asyncState);
        }
        
        private object[] OnEndRepaginate(System.IAsyncResult result) {
            int retVal = this.EndRepaginate(result);
            return new object[] {
                    retVal};
        }
        
        private void OnRepaginateCompleted(object state) {
            if ((this.RepaginateCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.RepaginateCompleted(this, new RepaginateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void RepaginateAsync(string token, Infragistics.Reports.Client.PageSettingsData pageSettingsData) {
            this.RepaginateAsync(token, pageSettingsData, null);
        }
        
        public void RepaginateAsync(string token, Infragistics.Reports.Client.PageSettingsData pageSettingsData, object userState) {
            if ((this.onBeginRepaginateDelegate == null)) {
                this.onBeginRepaginateDelegate = new BeginOperationDelegate(this.OnBeginRepaginate);
            }
            if ((this.onEndRepaginateDelegate == null)) {
                this.onEndRepaginateDelegate = new EndOperationDelegate(this.OnEndRepaginate);
            }
            if ((this.onRepaginateCompletedDelegate == null)) {
                this.onRepaginateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnRepaginateCompleted);
            }
            base.InvokeAsync(this.onBeginRepaginateDelegate, new object[] {
                        token,
                        pageSettingsData}, this.onEndRepaginateDelegate, this.onRepaginateCompletedDelegate, userState);
        }
        
        public Infragistics.Reports.Server.ReportFragments GetFragments(string token) {
            return base.Channel.GetFragments(token);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public System.IAsyncResult BeginGetFragments(string token, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetFragments(token, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        public Infragistics.Reports.Server.ReportFragments EndGetFragments(System.IAsyncResult result) {
            return base.Channel.EndGetFragments(result);
        }
        
        private System.IAsyncResult OnBeginGetFragments(object[] inValues, System.AsyncCallback callback, object asyncState) {
            string token = ((string)(inValues[0]));
            return this.BeginGetFragments(token, callback, asyncState);
        }
        
        private object[] OnEndGetFragments(System.IAsyncResult result) {
            Infragistics.Reports.Server.ReportFragments retVal = this.EndGetFragments(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetFragmentsCompleted(object state) {
            if ((this.GetFragmentsCompleted != null)) {
                InvokeAsyncCompletedEventArgs e = ((InvokeAsyncCompletedEventArgs)(state));
                this.GetFragmentsCompleted(this, new GetFragmentsCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        public void GetFragmentsAsync(string token) {
            this.GetFragmentsAsync(token, null);
        }
        
        public void GetFragmentsAsync(string token, object userState) {
            if ((this.onBeginGetFragmentsDelegate == null)) {
                this.onBeginGetFragmentsDelegate = new BeginOperationDelegate(this.OnBeginGetFragments);
            }
            if ((this.onEndGetFragmentsDelegate == null)) {
                this.onEndGetFragmentsDelegate = new EndOperationDelegate(this.OnEndGetFragments);
            }
            if ((this.onGetFragmentsCompletedDelegate == null)) {
                this.onGetFragmentsCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetFragmentsCompleted);
            }
            base.InvokeAsync(this.onBeginGetFragmentsDelegate, new object[] {
                        token}, this.onEndGetFragmentsDelegate, this.onGetFragmentsCompletedDelegate, userState);
        }
    }
}
