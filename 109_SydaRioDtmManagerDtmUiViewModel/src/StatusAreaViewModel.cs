/*
 * Holds the values a status area shows: connection, data source, device diagnosis, instance data
 * set and parameter states, direct mode, communication activity, a progress value and user info.
 * Each state value has a separate text property, and this class never derives one from the other,
 * so a caller that changes a state must also set its text. Every property is a notifying field
 * written through SetProperty with its PropertyNames key. No setter validates or clamps its value,
 * and none affects another property.
 */
using System;

namespace SydaRio.DtmManager.DtmUi.ViewModel
{
    public class StatusAreaViewModel : ViewModelElement
    {
        private bool _communicationInProgress;
        private string _communicationInProgressText;
        private ConnectionState _connectionState;
        private string _connectionStateText;
        private DataSource _dataSource;
        private string _dataSourceText;
        private DeviceDiagnosisState _deviceDiagnosisState;
        private string _deviceDiagnosisStateText;
        private bool _deviceDiagnosisStateVisible;
        private bool _directMode;
        private string _directModeText;
        private InstanceDataSetState _instanceDatasetState;
        private string _instanceDataSetStateText;
        private ParameterState _parameterState;
        private string _parameterStateText;
        private int _progress;
        private bool _showProgressBar;
        private string _userInfo;
        private bool _userInfoVisible;

        /// <summary>
        /// Only the user-info and diagnosis visibility flags start true. The other flags start
        /// false, every enum starts at its zero member (None, or Normal for ParameterState), and
        /// the texts start null.
        /// </summary>
        public StatusAreaViewModel()
        {
            _userInfoVisible = true;
            _deviceDiagnosisStateVisible = true;
        }

        /// <summary>
        /// The flag and the text for ongoing communication are independent; setting one leaves the
        /// other as it is.
        /// </summary>
        public bool CommunicationInProgress
        {
            get { return _communicationInProgress; }
            set { SetProperty(ref _communicationInProgress, value, PropertyNames.CommunicationInProgress); }
        }

        public string CommunicationInProgressText
        {
            get { return _communicationInProgressText; }
            set { SetProperty(ref _communicationInProgressText, value, PropertyNames.CommunicationInProgressText); }
        }

        /// <summary>
        /// Starts at None, not Disconnected, until a caller sets it.
        /// </summary>
        public ConnectionState ConnectionState
        {
            get { return _connectionState; }
            set { SetProperty(ref _connectionState, value, PropertyNames.ConnectionState); }
        }

        public string ConnectionStateText
        {
            get { return _connectionStateText; }
            set { SetProperty(ref _connectionStateText, value, PropertyNames.ConnectionStateText); }
        }

        /// <summary>
        /// Locked variants are separate enum members, so a lock is shown by choosing a value such
        /// as DeviceLocked rather than by setting another flag.
        /// </summary>
        public DataSource DataSource
        {
            get { return _dataSource; }
            set { SetProperty(ref _dataSource, value, PropertyNames.DataSource); }
        }

        public string DataSourceText
        {
            get { return _dataSourceText; }
            set { SetProperty(ref _dataSourceText, value, PropertyNames.DataSourceText); }
        }

        public DeviceDiagnosisState DeviceDiagnosisState
        {
            get { return _deviceDiagnosisState; }
            set { SetProperty(ref _deviceDiagnosisState, value, PropertyNames.DeviceDiagnosisState); }
        }

        public string DeviceDiagnosisStateText
        {
            get { return _deviceDiagnosisStateText; }
            set { SetProperty(ref _deviceDiagnosisStateText, value, PropertyNames.DeviceDiagnosisStateText); }
        }

        /// <summary>
        /// Hides the diagnosis indicator regardless of DeviceDiagnosisState; it starts visible.
        /// </summary>
        public bool DeviceDiagnosisStateVisible
        {
            get { return _deviceDiagnosisStateVisible; }
            set { SetProperty(ref _deviceDiagnosisStateVisible, value, PropertyNames.DeviceDiagnosisStateVisible); }
        }

        public bool DirectMode
        {
            get { return _directMode; }
            set { SetProperty(ref _directMode, value, PropertyNames.DirectMode); }
        }

        public string DirectModeText
        {
            get { return _directModeText; }
            set { SetProperty(ref _directModeText, value, PropertyNames.DirectModeText); }
        }

        /// <summary>
        /// The backing field's name differs in casing from this property; the key passed is
        /// PropertyNames.InstanceDataSetState.
        /// </summary>
        public InstanceDataSetState InstanceDataSetState
        {
            get { return _instanceDatasetState; }
            set { SetProperty(ref _instanceDatasetState, value, PropertyNames.InstanceDataSetState); }
        }

        public string InstanceDataSetStateText
        {
            get { return _instanceDataSetStateText; }
            set { SetProperty(ref _instanceDataSetStateText, value, PropertyNames.InstanceDataSetStateText); }
        }

        /// <summary>
        /// Uses the same ParameterState values as the parameter controls, but changes only when a
        /// caller assigns it.
        /// </summary>
        public ParameterState ParameterState
        {
            get { return _parameterState; }
            set { SetProperty(ref _parameterState, value, PropertyNames.ParameterState); }
        }

        public string ParameterStateText
        {
            get { return _parameterStateText; }
            set {SetProperty(ref _parameterStateText, value, PropertyNames.ParameterStateText); }
        }

        /// <summary>
        /// Stored as given, with no range; whether it is shown is governed separately by
        /// ShowProgressBar.
        /// </summary>
        public int Progress
        {
            get { return _progress; }
            set { SetProperty(ref _progress, value, PropertyNames.Progress); }
        }

        /// <summary>
        /// Starts false, so the bar stays hidden until a caller turns it on, whatever Progress
        /// holds.
        /// </summary>
        public bool ShowProgressBar
        {
            get { return _showProgressBar; }
            set { SetProperty(ref _showProgressBar, value, PropertyNames.ShowProgressBar); }
        }

        /// <summary>
        /// Free text, independent of UserInfoVisible.
        /// </summary>
        public string UserInfo
        {
            get { return _userInfo; }
            set { SetProperty(ref _userInfo, value, PropertyNames.UserInfo); }
        }

        /// <summary>
        /// Defaults to true in the constructor rather than at its field.
        /// </summary>
        public bool UserInfoVisible
        {
            get { return _userInfoVisible; }
            set { SetProperty(ref _userInfoVisible, value, PropertyNames.UserInfoVisible); }
        }

        /// <summary>
        /// Each constant equals the name of its property and is the key that property's setter
        /// passes to SetProperty.
        /// </summary>
        public static class PropertyNames
        {
            public const string CommunicationInProgress = "CommunicationInProgress";
            public const string CommunicationInProgressText = "CommunicationInProgressText";
            public const string ConnectionState = "ConnectionState";
            public const string ConnectionStateText = "ConnectionStateText";
            public const string DataSource = "DataSource";
            public const string DataSourceText = "DataSourceText";
            public const string DeviceDiagnosisState = "DeviceDiagnosisState";
            public const string DeviceDiagnosisStateText = "DeviceDiagnosisStateText";
            public const string DeviceDiagnosisStateVisible = "DeviceDiagnosisStateVisible";
            public const string DirectMode = "DirectMode";
            public const string DirectModeText = "DirectModeText";
            public const string InstanceDataSetState = "InstanceDataSetState";
            public const string InstanceDataSetStateText = "InstanceDataSetStateText";
            public const string ParameterState = "ParameterState";
            public const string ParameterStateText = "ParameterStateText";
            public const string Progress = "Progress";
            public const string ShowProgressBar = "ShowProgressBar";
            public const string UserInfo = "UserInfo";
            public const string UserInfoVisible = "UserInfoVisible";
        }
    }
}
