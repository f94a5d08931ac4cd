namespace QuareVex.Resources {
    using System.Reflection;
    
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class AppResource {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal AppResource() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("QuareVex.Resources.AppResource", typeof(AppResource).GetTypeInfo().Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AddButtonText {
            get {
                return ResourceManager.GetString("AddButtonText", resourceCulture);
            }
        }
        
        internal static string AddClientTitle {
            get {
                return ResourceManager.GetString("AddClientTitle", resourceCulture);
            }
        }
        
        internal static string AddColleagueTitle {
            get {
                return ResourceManager.GetString("AddColleagueTitle", resourceCulture);
            }
        }
        
        internal static string AddressBookMainMenuItem {
            get {
                return ResourceManager.GetString("AddressBookMainMenuItem", resourceCulture);
            }
        }
        
        internal static string AddressBookSearchBarPlaceHolder {
            get {
                return ResourceManager.GetString("AddressBookSearchBarPlaceHolder", resourceCulture);
            }
        }
        
        internal static string AddressBookTitle {
            get {
                return ResourceManager.GetString("AddressBookTitle", resourceCulture);
            }
        }
        
        internal static string AddTempMemberDuplicateMessage {
            get {
                return ResourceManager.GetString("AddTempMemberDuplicateMessage", resourceCulture);
            }
        }
        
        internal static string AddTempMemberTitle {
            get {
                return ResourceManager.GetString("AddTempMemberTitle", resourceCulture);
            }
        }
        
        internal static string APICallActionSheet {
            get {
                return ResourceManager.GetString("APICallActionSheet", resourceCulture);
            }
        }

        internal static string ApiCallErrorMessage {
            get {
                return ResourceManager.GetString("ApiCallErrorMessage", resourceCulture);
            }
        }
        
        internal static string ApiCallSocketTimeoutMessage {
            get {
                return ResourceManager.GetString("ApiCallSocketTimeoutMessage", resourceCulture);
            }
        }
        
        internal static string AutoLoginCheckBox {
            get {
                return ResourceManager.GetString("AutoLoginCheckBox", resourceCulture);
            }
        }
        
        internal static string ButtonAddClientText {
            get {
                return ResourceManager.GetString("ButtonAddClientText", resourceCulture);
            }
        }
        
        internal static string ButtonAddColleagueText {
            get {
                return ResourceManager.GetString("ButtonAddColleagueText", resourceCulture);
            }
        }
        
        internal static string ButtonAddTempMemberText {
            get {
                return ResourceManager.GetString("ButtonAddTempMemberText", resourceCulture);
            }
        }
        
        internal static string ButtonSetupPassword {
            get {
                return ResourceManager.GetString("ButtonSetupPassword", resourceCulture);
            }
        }
        
        internal static string ButtonSetupTime {
            get {
                return ResourceManager.GetString("ButtonSetupTime", resourceCulture);
            }
        }
        
        internal static string ButtonStartConference {
            get {
                return ResourceManager.GetString("ButtonStartConference", resourceCulture);
            }
        }
        
        internal static string CallButtonText {
            get {
                return ResourceManager.GetString("CallButtonText", resourceCulture);
            }
        }
        
        internal static string CallInAddressListActionSheetTitle {
            get {
                return ResourceManager.GetString("CallInAddressListActionSheetTitle", resourceCulture);
            }
        }
        
        internal static string CancelActionSheet {
            get {
                return ResourceManager.GetString("CancelActionSheet", resourceCulture);
            }
        }
        
        internal static string CancelButtonText {
            get {
                return ResourceManager.GetString("CancelButtonText", resourceCulture);
            }
        }
        
        internal static string ClientMainMenuItem {
            get {
                return ResourceManager.GetString("ClientMainMenuItem", resourceCulture);
            }
        }
        
        internal static string ClientTitle {
            get {
                return ResourceManager.GetString("ClientTitle", resourceCulture);
            }
        }
        
        internal static string ColleagueMainMenuItem {
            get {
                return ResourceManager.GetString("ColleagueMainMenuItem", resourceCulture);
            }
        }
        
        internal static string ColleagueTitle {
            get {
                return ResourceManager.GetString("ColleagueTitle", resourceCulture);
            }
        }
        
        internal static string ConferenceMainMenuItem {
            get {
                return ResourceManager.GetString("ConferenceMainMenuItem", resourceCulture);
            }
        }
        
        internal static string ConferenceTitle {
            get {
                return ResourceManager.GetString("ConferenceTitle", resourceCulture);
            }
        }
        
        internal static string ConfirmCallColleagueMessage {
            get {
                return ResourceManager.GetString("ConfirmCallColleagueMessage", resourceCulture);
            }
        }
        
        internal static string DateLabelText {
            get {
                return ResourceManager.GetString("DateLabelText", resourceCulture);
            }
        }
        
        internal static string DeleteCallLogConfirm {
            get {
                return ResourceManager.GetString("DeleteCallLogConfirm", resourceCulture);
            }
        }
        
        internal static string DepartmentSearchBarPlaceHolder {
            get {
                return ResourceManager.GetString("DepartmentSearchBarPlaceHolder", resourceCulture);
            }
        }
        
        internal static string DialPadMainMenuItem {
            get {
                return ResourceManager.GetString("DialPadMainMenuItem", resourceCulture);
            }
        }
        
        internal static string DialPadTitle {
            get {
                return ResourceManager.GetString("DialPadTitle", resourceCulture);
            }
        }
        
        internal static string DirectCallActionSheet {
            get {
                return ResourceManager.GetString("DirectCallActionSheet", resourceCulture);
            }
        }
        
        internal static string Downloading {
            get {
                return ResourceManager.GetString("Downloading", resourceCulture);
            }
        }
        
        internal static string ErrorEnterpriseDoesNotExist {
            get {
                return ResourceManager.GetString("ErrorEnterpriseDoesNotExist", resourceCulture);
            }
        }
        
        internal static string ErrorOccurredDuringAuthenticationMessage {
            get {
                return ResourceManager.GetString("ErrorOccurredDuringAuthenticationMessage", resourceCulture);
            }
        }
        
        internal static string ExtNumberEmpty {
            get {
                return ResourceManager.GetString("ExtNumberEmpty", resourceCulture);
            }
        }
        
        internal static string FullNameDefaultText {
            get {
                return ResourceManager.GetString("FullNameDefaultText", resourceCulture);
            }
        }
        
        internal static string FullNameRequired {
            get {
                return ResourceManager.GetString("FullNameRequired", resourceCulture);
            }
        }
        
        internal static string GettingAddressBookShowLoading {
            get {
                return ResourceManager.GetString("GettingAddressBookShowLoading", resourceCulture);
            }
        }
        
        internal static string GettingClientListShowLoading {
            get {
                return ResourceManager.GetString("GettingClientListShowLoading", resourceCulture);
            }
        }
        
        internal static string GettingColleagueShowLoading {
            get {
                return ResourceManager.GetString("GettingColleagueShowLoading", resourceCulture);
            }
        }
        
        internal static string Help {
            get {
                return ResourceManager.GetString("Help", resourceCulture);
            }
        }
        
        internal static string HotlineEmpty {
            get {
                return ResourceManager.GetString("HotlineEmpty", resourceCulture);
            }
        }
        
        internal static string LoadClientErrorMessage {
            get {
                return ResourceManager.GetString("LoadClientErrorMessage", resourceCulture);
            }
        }
        
        internal static string LoadDepartmentErrorMessage {
            get {
                return ResourceManager.GetString("LoadDepartmentErrorMessage", resourceCulture);
            }
        }
        
        internal static string LoginButton {
            get {
                return ResourceManager.GetString("LoginButton", resourceCulture);
            }
        }
        
        internal static string LoginTitle {
            get {
                return ResourceManager.GetString("LoginTitle", resourceCulture);
            }
        }
        
        internal static string LogoutConfirmMessage {
            get {
                return ResourceManager.GetString("LogoutConfirmMessage", resourceCulture);
            }
        }
        
        internal static string LogoutMenuItem {
            get {
                return ResourceManager.GetString("LogoutMenuItem", resourceCulture);
            }
        }
        
        internal static string NetworkIsUnreachableErrorMessage {
            get {
                return ResourceManager.GetString("NetworkIsUnreachableErrorMessage", resourceCulture);
            }
        }
        
        internal static string NoConferenceMember {
            get {
                return ResourceManager.GetString("NoConferenceMember", resourceCulture);
            }
        }
        
        internal static string NumberLabelDefaultText {
            get {
                return ResourceManager.GetString("NumberLabelDefaultText", resourceCulture);
            }
        }
        
        internal static string OKButtonText {
            get {
                return ResourceManager.GetString("OKButtonText", resourceCulture);
            }
        }
        
        internal static string OrderByDepartment {
            get {
                return ResourceManager.GetString("OrderByDepartment", resourceCulture);
            }
        }
        
        internal static string OrderByName {
            get {
                return ResourceManager.GetString("OrderByName", resourceCulture);
            }
        }
        
        internal static string PasswordEmpty {
            get {
                return ResourceManager.GetString("PasswordEmpty", resourceCulture);
            }
        }
        
        internal static string PasswordLabelText {
            get {
                return ResourceManager.GetString("PasswordLabelText", resourceCulture);
            }
        }
        
        internal static string PhoneNumberInvalid {
            get {
                return ResourceManager.GetString("PhoneNumberInvalid", resourceCulture);
            }
        }
        
        internal static string PhoneNumberRequired {
            get {
                return ResourceManager.GetString("PhoneNumberRequired", resourceCulture);
            }
        }
        
        internal static string RemoveMeetingMemberConfirm {
            get {
                return ResourceManager.GetString("RemoveMeetingMemberConfirm", resourceCulture);
            }
        }
        
        internal static string ScheduleMeetingFailed {
            get {
                return ResourceManager.GetString("ScheduleMeetingFailed", resourceCulture);
            }
        }
        
        internal static string ScheduleMeetingSuccess {
            get {
                return ResourceManager.GetString("ScheduleMeetingSuccess", resourceCulture);
            }
        }
        
        internal static string ScheduleShouldBe5MinLater {
            get {
                return ResourceManager.GetString("ScheduleShouldBe5MinLater", resourceCulture);
            }
        }
        
        internal static string SendSMSCheckBoxText {
            get {
                return ResourceManager.GetString("SendSMSCheckBoxText", resourceCulture);
            }
        }
        
        internal static string SettingCenterCallback {
            get {
                return ResourceManager.GetString("SettingCenterCallback", resourceCulture);
            }
        }
        
        internal static string SettingMenuItem {
            get {
                return ResourceManager.GetString("SettingMenuItem", resourceCulture);
            }
        }
        
        internal static string SettingTitle {
            get {
                return ResourceManager.GetString("SettingTitle", resourceCulture);
            }
        }
        
        internal static string SetupPasswordSuccessMessage {
            get {
                return ResourceManager.GetString("SetupPasswordSuccessMessage", resourceCulture);
            }
        }
        
        internal static string SetupPasswordTitle {
            get {
                return ResourceManager.GetString("SetupPasswordTitle", resourceCulture);
            }
        }
        
        internal static string SetupTimeTitle {
            get {
                return ResourceManager.GetString("SetupTimeTitle", resourceCulture);
            }
        }
        
        internal static string StartMeetingFailed {
            get {
                return ResourceManager.GetString("StartMeetingFailed", resourceCulture);
            }
        }
        
        internal static string StartMeetingSuccess {
            get {
                return ResourceManager.GetString("StartMeetingSuccess", resourceCulture);
            }
        }
        
        internal static string Success {
            get {
                return ResourceManager.GetString("Success", resourceCulture);
            }
        }
        
        internal static string TempMemberAddedMessage {
            get {
                return ResourceManager.GetString("TempMemberAddedMessage", resourceCulture);
            }
        }
        
        internal static string TimeLabelText {
            get {
                return ResourceManager.GetString("TimeLabelText", resourceCulture);
            }
        }
        
        internal static string ToolbarItemAddText {
            get {
                return ResourceManager.GetString("ToolbarItemAddText", resourceCulture);
            }
        }
        
        internal static string ToolbarItemCancelText {
            get {
                return ResourceManager.GetString("ToolbarItemCancelText", resourceCulture);
            }
        }
        
        internal static string ToolbarItemClearText {
            get {
                return ResourceManager.GetString("ToolbarItemClearText", resourceCulture);
            }
        }
        
        internal static string ToolbarItemOkText {
            get {
                return ResourceManager.GetString("ToolbarItemOkText", resourceCulture);
            }
        }
        
        internal static string UndefinedErrorMessage {
            get {
                return ResourceManager.GetString("UndefinedErrorMessage", resourceCulture);
            }
        }
        
        internal static string UserLimitExceeded {
            get {
                return ResourceManager.GetString("UserLimitExceeded", resourceCulture);
            }
        }
        
        internal static string VersionInfo {
            get {
                return ResourceManager.GetString("VersionInfo", resourceCulture);
            }
        }
        
        internal static string WaitForCallbackMessage {
            get {
                return ResourceManager.GetString("WaitForCallbackMessage", resourceCulture);
            }
        }
        
        internal static string WrongUserOrPasswordAlert {
            get {
                return ResourceManager.GetString("WrongUserOrPasswordAlert", resourceCulture);
            }
        }

        internal static string YourDeviceCantMakeCallMessage {
            get {
                return ResourceManager.GetString("YourDeviceCantMakeCallMessage", resourceCulture);
            }
        }
    }
}
