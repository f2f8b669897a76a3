namespace MyNetView.Properties {
    internal partial class Resources {
        internal static string About {
            get {
                return ResourceManager.GetString("About", resourceCulture);
            }
        }
        internal static string AboutVersion {
            get {
                return ResourceManager.GetString("AboutVersion", resourceCulture);
            }
        }
        internal static string btnDiagnose {
            get {
                return ResourceManager.GetString("btnDiagnose", resourceCulture);
            }
        }
        internal static string btnNext {
            get {
                return ResourceManager.GetString("btnNext", resourceCulture);
            }
        }
        internal static string btnOK {
            get {
                return ResourceManager.GetString("btnOK", resourceCulture);
            }
        }
        internal static string btnPrint {
            get {
                return ResourceManager.GetString("btnPrint", resourceCulture);
            }
        }
        internal static string btnUpdate {
            get {
                return ResourceManager.GetString("btnUpdate", resourceCulture);
            }
        }
        internal static string Copyright {
            get {
                return ResourceManager.GetString("Copyright", resourceCulture);
            }
        }
        internal static string CriticalErrors {
            get {
                return ResourceManager.GetString("CriticalErrors", resourceCulture);
            }
        }
        internal static string DeviceAttributeAdapterIPAddress {
            get {
                return ResourceManager.GetString("DeviceAttributeAdapterIPAddress", resourceCulture);
            }
        }
        internal static string DeviceAttributeAdapterIPAddressSelfAssigned {
            get {
                return ResourceManager.GetString("DeviceAttributeAdapterIPAddressSelfAssigned", resourceCulture);
            }
        }
        internal static string DeviceAttributeAdapterMACAddress {
            get {
                return ResourceManager.GetString("DeviceAttributeAdapterMACAddress", resourceCulture);
            }
        }
        internal static string DeviceAttributeAdapterSpeed {
            get {
                return ResourceManager.GetString("DeviceAttributeAdapterSpeed", resourceCulture);
            }
        }
        internal static string DeviceAttributeAntiVirus {
            get {
                return ResourceManager.GetString("DeviceAttributeAntiVirus", resourceCulture);
            }
        }
        internal static string DeviceAttributeCapacity {
            get {
                return ResourceManager.GetString("DeviceAttributeCapacity", resourceCulture);
            }
        }
        internal static string DeviceAttributeCategoryConfiguration {
            get {
                return ResourceManager.GetString("DeviceAttributeCategoryConfiguration", resourceCulture);
            }
        }
        internal static string DeviceAttributeCategoryGeneral {
            get {
                return ResourceManager.GetString("DeviceAttributeCategoryGeneral", resourceCulture);
            }
        }
        internal static string DeviceAttributeCategoryStatus {
            get {
                return ResourceManager.GetString("DeviceAttributeCategoryStatus", resourceCulture);
            }
        }
        internal static string DeviceAttributeConnectionType {
            get {
                return ResourceManager.GetString("DeviceAttributeConnectionType", resourceCulture);
            }
        }
        internal static string DeviceAttributeExtension {
            get {
                return ResourceManager.GetString("DeviceAttributeExtension", resourceCulture);
            }
        }
        internal static string DeviceAttributeHardwareMemoryDescription {
            get {
                return ResourceManager.GetString("DeviceAttributeHardwareMemoryDescription", resourceCulture);
            }
        }
        internal static string DeviceAttributeHardwareMemoryVendorName {
            get {
                return ResourceManager.GetString("DeviceAttributeHardwareMemoryVendorName", resourceCulture);
            }
        }
        internal static string DeviceAttributeHardwareProcessorDescription {
            get {
                return ResourceManager.GetString("DeviceAttributeHardwareProcessorDescription", resourceCulture);
            }
        }
        internal static string DeviceAttributeHardwareProcessorVendorName {
            get {
                return ResourceManager.GetString("DeviceAttributeHardwareProcessorVendorName", resourceCulture);
            }
        }
        internal static string DeviceAttributeHostName {
            get {
                return ResourceManager.GetString("DeviceAttributeHostName", resourceCulture);
            }
        }
        internal static string DeviceAttributeLocation {
            get {
                return ResourceManager.GetString("DeviceAttributeLocation", resourceCulture);
            }
        }
        internal static string DeviceAttributeLocationValueLocal {
            get {
                return ResourceManager.GetString("DeviceAttributeLocationValueLocal", resourceCulture);
            }
        }
        internal static string DeviceAttributeManufacturer {
            get {
                return ResourceManager.GetString("DeviceAttributeManufacturer", resourceCulture);
            }
        }
        internal static string DeviceAttributeModelDescription {
            get {
                return ResourceManager.GetString("DeviceAttributeModelDescription", resourceCulture);
            }
        }
        internal static string DeviceAttributeModelName {
            get {
                return ResourceManager.GetString("DeviceAttributeModelName", resourceCulture);
            }
        }
        internal static string DeviceAttributeModelNumber {
            get {
                return ResourceManager.GetString("DeviceAttributeModelNumber", resourceCulture);
            }
        }
        internal static string DeviceAttributeModelPresentationUrl {
            get {
                return ResourceManager.GetString("DeviceAttributeModelPresentationUrl", resourceCulture);
            }
        }
        internal static string DeviceAttributeModelRevision {
            get {
                return ResourceManager.GetString("DeviceAttributeModelRevision", resourceCulture);
            }
        }
        internal static string DeviceAttributeModelSerialNumber {
            get {
                return ResourceManager.GetString("DeviceAttributeModelSerialNumber", resourceCulture);
            }
        }
        internal static string DeviceAttributeNetBios {
            get {
                return ResourceManager.GetString("DeviceAttributeNetBios", resourceCulture);
            }
        }
        internal static string DeviceAttributeOperatingSystem {
            get {
                return ResourceManager.GetString("DeviceAttributeOperatingSystem", resourceCulture);
            }
        }
        internal static string DeviceAttributeOperatingSystemVendorName {
            get {
                return ResourceManager.GetString("DeviceAttributeOperatingSystemVendorName", resourceCulture);
            }
        }
        internal static string DeviceAttributeOperatingSystemVersion {
            get {
                return ResourceManager.GetString("DeviceAttributeOperatingSystemVersion", resourceCulture);
            }
        }
        internal static string DeviceAttributeSeq {
            get {
                return ResourceManager.GetString("DeviceAttributeSeq", resourceCulture);
            }
        }
        internal static string DeviceAttributeSerialNumber {
            get {
                return ResourceManager.GetString("DeviceAttributeSerialNumber", resourceCulture);
            }
        }
        internal static string DeviceAttributeStatusFreeSpace {
            get {
                return ResourceManager.GetString("DeviceAttributeStatusFreeSpace", resourceCulture);
            }
        }
        internal static string DeviceAttributeStatusSmart {
            get {
                return ResourceManager.GetString("DeviceAttributeStatusSmart", resourceCulture);
            }
        }
        internal static string DeviceAttributeStatusStatus {
            get {
                return ResourceManager.GetString("DeviceAttributeStatusStatus", resourceCulture);
            }
        }
        internal static string DeviceAttributeStatusTemperature {
            get {
                return ResourceManager.GetString("DeviceAttributeStatusTemperature", resourceCulture);
            }
        }
        internal static string DeviceAttributeStatusVolume {
            get {
                return ResourceManager.GetString("DeviceAttributeStatusVolume", resourceCulture);
            }
        }
        internal static string DeviceAttributeType {
            get {
                return ResourceManager.GetString("DeviceAttributeType", resourceCulture);
            }
        }
        internal static string DeviceAttributeUniqueIdentifier {
            get {
                return ResourceManager.GetString("DeviceAttributeUniqueIdentifier", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueConnectionTypeUNKNOWN {
            get {
                return ResourceManager.GetString("DeviceAttributeValueConnectionTypeUNKNOWN", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueConnectionTypeWIRED {
            get {
                return ResourceManager.GetString("DeviceAttributeValueConnectionTypeWIRED", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueConnectionTypeWIRELESS {
            get {
                return ResourceManager.GetString("DeviceAttributeValueConnectionTypeWIRELESS", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueIPAddressSelfAssignedFalse {
            get {
                return ResourceManager.GetString("DeviceAttributeValueIPAddressSelfAssignedFalse", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueIPAddressSelfAssignedTrue {
            get {
                return ResourceManager.GetString("DeviceAttributeValueIPAddressSelfAssignedTrue", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueStatusBAD {
            get {
                return ResourceManager.GetString("DeviceAttributeValueStatusBAD", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueStatusBADFreeSpace {
            get {
                return ResourceManager.GetString("DeviceAttributeValueStatusBADFreeSpace", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueStatusBADSmart {
            get {
                return ResourceManager.GetString("DeviceAttributeValueStatusBADSmart", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueStatusBADTemperature {
            get {
                return ResourceManager.GetString("DeviceAttributeValueStatusBADTemperature", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueStatusBADVolume {
            get {
                return ResourceManager.GetString("DeviceAttributeValueStatusBADVolume", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueStatusGOOD {
            get {
                return ResourceManager.GetString("DeviceAttributeValueStatusGOOD", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueStatusINITIALIZING {
            get {
                return ResourceManager.GetString("DeviceAttributeValueStatusINITIALIZING", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueStatusREADY {
            get {
                return ResourceManager.GetString("DeviceAttributeValueStatusREADY", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueStatusUNKNOWN {
            get {
                return ResourceManager.GetString("DeviceAttributeValueStatusUNKNOWN", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueTypeACCESSPOINTWIRELESS {
            get {
                return ResourceManager.GetString("DeviceAttributeValueTypeACCESSPOINTWIRELESS", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueTypeADAPTER {
            get {
                return ResourceManager.GetString("DeviceAttributeValueTypeADAPTER", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueTypeCAMERA {
            get {
                return ResourceManager.GetString("DeviceAttributeValueTypeCAMERA", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueTypeCOMPUTER {
            get {
                return ResourceManager.GetString("DeviceAttributeValueTypeCOMPUTER", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueTypeDIGITALJUKEBOX {
            get {
                return ResourceManager.GetString("DeviceAttributeValueTypeDIGITALJUKEBOX", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueTypeDVR {
            get {
                return ResourceManager.GetString("DeviceAttributeValueTypeDVR", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueTypeGAMECONSOLE {
            get {
                return ResourceManager.GetString("DeviceAttributeValueTypeGAMECONSOLE", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueTypeGATEWAY {
            get {
                return ResourceManager.GetString("DeviceAttributeValueTypeGATEWAY", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueTypeGATEWAYWIRELESS {
            get {
                return ResourceManager.GetString("DeviceAttributeValueTypeGATEWAYWIRELESS", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueTypeINTERNET {
            get {
                return ResourceManager.GetString("DeviceAttributeValueTypeINTERNET", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueTypeLAPTOP {
            get {
                return ResourceManager.GetString("DeviceAttributeValueTypeLAPTOP", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueTypeMASSSTORAGE {
            get {
                return ResourceManager.GetString("DeviceAttributeValueTypeMASSSTORAGE", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueTypeMEDIAADAPTER {
            get {
                return ResourceManager.GetString("DeviceAttributeValueTypeMEDIAADAPTER", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueTypeMEDIARENDERER {
            get {
                return ResourceManager.GetString("DeviceAttributeValueTypeMEDIARENDERER", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueTypeMEDIASERVER {
            get {
                return ResourceManager.GetString("DeviceAttributeValueTypeMEDIASERVER", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueTypeMODEM {
            get {
                return ResourceManager.GetString("DeviceAttributeValueTypeMODEM", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueTypeNETWORKBRIDGE {
            get {
                return ResourceManager.GetString("DeviceAttributeValueTypeNETWORKBRIDGE", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueTypeNETWORKDEVICE {
            get {
                return ResourceManager.GetString("DeviceAttributeValueTypeNETWORKDEVICE", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueTypeNETWORKDRIVE {
            get {
                return ResourceManager.GetString("DeviceAttributeValueTypeNETWORKDRIVE", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueTypePDA {
            get {
                return ResourceManager.GetString("DeviceAttributeValueTypePDA", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueTypePHOTOFRAME {
            get {
                return ResourceManager.GetString("DeviceAttributeValueTypePHOTOFRAME", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueTypePRINTER {
            get {
                return ResourceManager.GetString("DeviceAttributeValueTypePRINTER", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueTypePRINTSERVER {
            get {
                return ResourceManager.GetString("DeviceAttributeValueTypePRINTSERVER", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueTypeSERVER {
            get {
                return ResourceManager.GetString("DeviceAttributeValueTypeSERVER", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueTypeUNKNOWN {
            get {
                return ResourceManager.GetString("DeviceAttributeValueTypeUNKNOWN", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueTypeVOIP {
            get {
                return ResourceManager.GetString("DeviceAttributeValueTypeVOIP", resourceCulture);
            }
        }
        internal static string DeviceAttributeValueTypeWORKSTATION {
            get {
                return ResourceManager.GetString("DeviceAttributeValueTypeWORKSTATION", resourceCulture);
            }
        }
        internal static string DeviceAttributeVendorEMail {
            get {
                return ResourceManager.GetString("DeviceAttributeVendorEMail", resourceCulture);
            }
        }
        internal static string DeviceAttributeVendorId {
            get {
                return ResourceManager.GetString("DeviceAttributeVendorId", resourceCulture);
            }
        }
        internal static string DeviceAttributeVendorName {
            get {
                return ResourceManager.GetString("DeviceAttributeVendorName", resourceCulture);
            }
        }
        internal static string DeviceAttributeVendorPhone {
            get {
                return ResourceManager.GetString("DeviceAttributeVendorPhone", resourceCulture);
            }
        }
        internal static string DeviceAttributeVendorUrl {
            get {
                return ResourceManager.GetString("DeviceAttributeVendorUrl", resourceCulture);
            }
        }
        internal static string DeviceAttributeWirelessRadioType {
            get {
                return ResourceManager.GetString("DeviceAttributeWirelessRadioType", resourceCulture);
            }
        }
        internal static string DeviceAttributeWirelessSupportedRadioTypes {
            get {
                return ResourceManager.GetString("DeviceAttributeWirelessSupportedRadioTypes", resourceCulture);
            }
        }
        internal static string EULA {
            get {
                return ResourceManager.GetString("EULA", resourceCulture);
            }
        }
        internal static string FilePathEULA {
            get {
                return ResourceManager.GetString("FilePathEULA", resourceCulture);
            }
        }
        internal static string FilePathHELP {
            get {
                return ResourceManager.GetString("FilePathHELP", resourceCulture);
            }
        }
        internal static string FilePathLicense {
            get {
                return ResourceManager.GetString("FilePathLicense", resourceCulture);
            }
        }
        internal static string HeaderReport {
            get {
                return ResourceManager.GetString("HeaderReport", resourceCulture);
            }
        }
        internal static string NetworkUNKNOWN {
            get {
                return ResourceManager.GetString("NetworkUNKNOWN", resourceCulture);
            }
        }
        internal static string NetworkWIRED {
            get {
                return ResourceManager.GetString("NetworkWIRED", resourceCulture);
            }
        }
        internal static string NetworkWIRELESS {
            get {
                return ResourceManager.GetString("NetworkWIRELESS", resourceCulture);
            }
        }
        internal static string NotificationAntiVirus {
            get {
                return ResourceManager.GetString("NotificationAntiVirus", resourceCulture);
            }
        }
        internal static string NotificationAntiVirusResolution {
            get {
                return ResourceManager.GetString("NotificationAntiVirusResolution", resourceCulture);
            }
        }
        internal static string NotificationNoInternet {
            get {
                return ResourceManager.GetString("NotificationNoInternet", resourceCulture);
            }
        }
        internal static string NotificationNoInternetResolution {
            get {
                return ResourceManager.GetString("NotificationNoInternetResolution", resourceCulture);
            }
        }
        internal static string NotificationNoNetwork {
            get {
                return ResourceManager.GetString("NotificationNoNetwork", resourceCulture);
            }
        }
        internal static string NotificationNoNetworkResolution {
            get {
                return ResourceManager.GetString("NotificationNoNetworkResolution", resourceCulture);
            }
        }
        internal static string NotificationNoRouter {
            get {
                return ResourceManager.GetString("NotificationNoRouter", resourceCulture);
            }
        }
        internal static string NotificationNoRouterResolution {
            get {
                return ResourceManager.GetString("NotificationNoRouterResolution", resourceCulture);
            }
        }
        internal static string NotificationOffline {
            get {
                return ResourceManager.GetString("NotificationOffline", resourceCulture);
            }
        }
        internal static string NotificationOfflineResolution {
            get {
                return ResourceManager.GetString("NotificationOfflineResolution", resourceCulture);
            }
        }
        internal static string NotificationSelfAssignedIP {
            get {
                return ResourceManager.GetString("NotificationSelfAssignedIP", resourceCulture);
            }
        }
        internal static string NotificationSelfAssignedIPResolution {
            get {
                return ResourceManager.GetString("NotificationSelfAssignedIPResolution", resourceCulture);
            }
        }
        internal static string NotificationSlowNetwork {
            get {
                return ResourceManager.GetString("NotificationSlowNetwork", resourceCulture);
            }
        }
        internal static string NotificationSlowNetworkResolution {
            get {
                return ResourceManager.GetString("NotificationSlowNetworkResolution", resourceCulture);
            }
        }
        internal static string NotificationSystemCheck {
            get {
                return ResourceManager.GetString("NotificationSystemCheck", resourceCulture);
            }
        }
        internal static string NotificationSystemFailure {
            get {
                return ResourceManager.GetString("NotificationSystemFailure", resourceCulture);
            }
        }
        internal static string NotificationWIFIOld {
            get {
                return ResourceManager.GetString("NotificationWIFIOld", resourceCulture);
            }
        }
        internal static string NotificationWIFIOldResolution {
            get {
                return ResourceManager.GetString("NotificationWIFIOldResolution", resourceCulture);
            }
        }
        internal static string NotificationWIFISingleBand {
            get {
                return ResourceManager.GetString("NotificationWIFISingleBand", resourceCulture);
            }
        }
        internal static string NotificationWIFISingleBandResolution {
            get {
                return ResourceManager.GetString("NotificationWIFISingleBandResolution", resourceCulture);
            }
        }
        internal static string NotificationWirelessSignal {
            get {
                return ResourceManager.GetString("NotificationWirelessSignal", resourceCulture);
            }
        }
        internal static string NotificationWirelessSignalResolution {
            get {
                return ResourceManager.GetString("NotificationWirelessSignalResolution", resourceCulture);
            }
        }
        internal static string Page1Copy {
            get {
                return ResourceManager.GetString("Page1Copy", resourceCulture);
            }
        }
        internal static string Page1Header {
            get {
                return ResourceManager.GetString("Page1Header", resourceCulture);
            }
        }
        internal static string Page2Footer {
            get {
                return ResourceManager.GetString("Page2Footer", resourceCulture);
            }
        }
        internal static string Page2Header {
            get {
                return ResourceManager.GetString("Page2Header", resourceCulture);
            }
        }
        internal static string Page2NetworksFound {
            get {
                return ResourceManager.GetString("Page2NetworksFound", resourceCulture);
            }
        }
        internal static string Page2SubHeader {
            get {
                return ResourceManager.GetString("Page2SubHeader", resourceCulture);
            }
        }
        internal static string Page3Footer {
            get {
                return ResourceManager.GetString("Page3Footer", resourceCulture);
            }
        }
        internal static string Page3Header {
            get {
                return ResourceManager.GetString("Page3Header", resourceCulture);
            }
        }
        internal static string Page3ProgressBar {
            get {
                return ResourceManager.GetString("Page3ProgressBar", resourceCulture);
            }
        }
        internal static string Page4NotificationsCritical {
            get {
                return ResourceManager.GetString("Page4NotificationsCritical", resourceCulture);
            }
        }
        internal static string Page4NotificationsNonCritical {
            get {
                return ResourceManager.GetString("Page4NotificationsNonCritical", resourceCulture);
            }
        }
        internal static string Page4YourNetworkD1C1 {
            get {
                return ResourceManager.GetString("Page4YourNetworkD1C1", resourceCulture);
            }
        }
        internal static string Page4YourNetworkD1CX {
            get {
                return ResourceManager.GetString("Page4YourNetworkD1CX", resourceCulture);
            }
        }
        internal static string Page4YourNetworkDXC1 {
            get {
                return ResourceManager.GetString("Page4YourNetworkDXC1", resourceCulture);
            }
        }
        internal static string Page4YourNetworkDXCX {
            get {
                return ResourceManager.GetString("Page4YourNetworkDXCX", resourceCulture);
            }
        }
        internal static string Page4YourNetworkNoNetwork {
            get {
                return ResourceManager.GetString("Page4YourNetworkNoNetwork", resourceCulture);
            }
        }
        internal static string PageTitle {
            get {
                return ResourceManager.GetString("PageTitle", resourceCulture);
            }
        }
        internal static string PrivacyPolicy {
            get {
                return ResourceManager.GetString("PrivacyPolicy", resourceCulture);
            }
        }
        internal static string ReportDeviceListTitle {
            get {
                return ResourceManager.GetString("ReportDeviceListTitle", resourceCulture);
            }
        }
        internal static string ReportNetwork {
            get {
                return ResourceManager.GetString("ReportNetwork", resourceCulture);
            }
        }
        internal static string ReportNotificationErrorTitle {
            get {
                return ResourceManager.GetString("ReportNotificationErrorTitle", resourceCulture);
            }
        }
        internal static string ReportNotificationInfoTitle {
            get {
                return ResourceManager.GetString("ReportNotificationInfoTitle", resourceCulture);
            }
        }
        internal static string ReportNotificationListTitle {
            get {
                return ResourceManager.GetString("ReportNotificationListTitle", resourceCulture);
            }
        }
        internal static string ReportNotificationWarningTitle {
            get {
                return ResourceManager.GetString("ReportNotificationWarningTitle", resourceCulture);
            }
        }
        internal static string ReportPageTitle {
            get {
                return ResourceManager.GetString("ReportPageTitle", resourceCulture);
            }
        }
        internal static string ReportScanDate {
            get {
                return ResourceManager.GetString("ReportScanDate", resourceCulture);
            }
        }
        internal static string ReportScanId {
            get {
                return ResourceManager.GetString("ReportScanId", resourceCulture);
            }
        }
        internal static string ReportTitle {
            get {
                return ResourceManager.GetString("ReportTitle", resourceCulture);
            }
        }
        internal static string SaveLog {
            get {
                return ResourceManager.GetString("SaveLog", resourceCulture);
            }
        }
        internal static string UpdateExpanderHeader {
            get {
                return ResourceManager.GetString("UpdateExpanderHeader", resourceCulture);
            }
        }
        internal static string UpdateHeader {
            get {
                return ResourceManager.GetString("UpdateHeader", resourceCulture);
            }
        }
        internal static string UpdateNotAvailable {
            get {
                return ResourceManager.GetString("UpdateNotAvailable", resourceCulture);
            }
        }
        internal static string UpdateSub {
            get {
                return ResourceManager.GetString("UpdateSub", resourceCulture);
            }
        }
    }
}
