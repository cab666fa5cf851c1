namespace Rensatix.Resources {
    /// <summary>
    ///  Se podtriedy typované zdroje.  Na trieda je vygenerovaná nástrojom ako ResGen alebo Visual Studio.
    ///  Pre pridanie /edit alebo odobranie členov vymažte súbor .ResX a potom znova spustite nástroj ResGen,
    ///  alebo zostavte Váš projekt pomocou nástroja Visual Studio.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ConfigPropertyStrings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ConfigPropertyStrings() {
        }
        
        /// <summary>
        ///  Vráti v nástroji ResourceManager uložené zdroje.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Rensatix.Resources.ConfigPropertyStrings", typeof(ConfigPropertyStrings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///  Prepíšte vlastnosť CurrentUICulture aktuálneho vlákna pre všetky
        ///  vyhľadávania zdrojov pomocou tejto silne typovanej triedy zdrojov.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string AudioChV04Config_Codec {
            get {
                return ResourceManager.GetString("AudioChV04Config_Codec", resourceCulture);
            }
        }
        
        internal static string AudioChV04Config_Format {
            get {
                return ResourceManager.GetString("AudioChV04Config_Format", resourceCulture);
            }
        }
        
        internal static string AudioChV04Config_Level {
            get {
                return ResourceManager.GetString("AudioChV04Config_Level", resourceCulture);
            }
        }
        
        internal static string AudioChV04Config_Mode {
            get {
                return ResourceManager.GetString("AudioChV04Config_Mode", resourceCulture);
            }
        }
        
        internal static string AudioChV04Config_Volume {
            get {
                return ResourceManager.GetString("AudioChV04Config_Volume", resourceCulture);
            }
        }
        
        internal static string AudioEthV04Config_RxAddr {
            get {
                return ResourceManager.GetString("AudioEthV04Config_RxAddr", resourceCulture);
            }
        }
        
        internal static string AudioEthV04Config_RxPort {
            get {
                return ResourceManager.GetString("AudioEthV04Config_RxPort", resourceCulture);
            }
        }
        
        internal static string AudioEthV04Config_TxAddr {
            get {
                return ResourceManager.GetString("AudioEthV04Config_TxAddr", resourceCulture);
            }
        }
        
        internal static string AudioEthV04Config_TxPort {
            get {
                return ResourceManager.GetString("AudioEthV04Config_TxPort", resourceCulture);
            }
        }
        
        internal static string AudioFileV04Config_Files {
            get {
                return ResourceManager.GetString("AudioFileV04Config_Files", resourceCulture);
            }
        }
        
        internal static string AudioStreamConfig_BytesPerFrame {
            get {
                return ResourceManager.GetString("AudioStreamConfig_BytesPerFrame", resourceCulture);
            }
        }
        
        internal static string AudioStreamConfig_Codec {
            get {
                return ResourceManager.GetString("AudioStreamConfig_Codec", resourceCulture);
            }
        }
        
        internal static string AudioStreamConfig_Enabled {
            get {
                return ResourceManager.GetString("AudioStreamConfig_Enabled", resourceCulture);
            }
        }
        
        internal static string AudioStreamConfig_Mode {
            get {
                return ResourceManager.GetString("AudioStreamConfig_Mode", resourceCulture);
            }
        }
        
        internal static string AudioStreamConfig_MultiIp {
            get {
                return ResourceManager.GetString("AudioStreamConfig_MultiIp", resourceCulture);
            }
        }
        
        internal static string AudioStreamConfig_MultiPort {
            get {
                return ResourceManager.GetString("AudioStreamConfig_MultiPort", resourceCulture);
            }
        }
        
        internal static string AudioStreamV37Config_Codec {
            get {
                return ResourceManager.GetString("AudioStreamV37Config_Codec", resourceCulture);
            }
        }
        
        internal static string AudioStreamV37Config_Enabled {
            get {
                return ResourceManager.GetString("AudioStreamV37Config_Enabled", resourceCulture);
            }
        }
        
        internal static string AudioStreamV37Config_Mode {
            get {
                return ResourceManager.GetString("AudioStreamV37Config_Mode", resourceCulture);
            }
        }
        
        internal static string AudioStreamV37Config_MultiIp {
            get {
                return ResourceManager.GetString("AudioStreamV37Config_MultiIp", resourceCulture);
            }
        }
        
        internal static string AudioStreamV37Config_MultiPort {
            get {
                return ResourceManager.GetString("AudioStreamV37Config_MultiPort", resourceCulture);
            }
        }
        
        internal static string AudioStreamV38Config_Codec {
            get {
                return ResourceManager.GetString("AudioStreamV38Config_Codec", resourceCulture);
            }
        }
        
        internal static string AudioStreamV38Config_Enabled {
            get {
                return ResourceManager.GetString("AudioStreamV38Config_Enabled", resourceCulture);
            }
        }
        
        internal static string AudioStreamV38Config_Mode {
            get {
                return ResourceManager.GetString("AudioStreamV38Config_Mode", resourceCulture);
            }
        }
        
        internal static string AudioStreamV38Config_MultiIp {
            get {
                return ResourceManager.GetString("AudioStreamV38Config_MultiIp", resourceCulture);
            }
        }
        
        internal static string AudioStreamV38Config_MultiPort {
            get {
                return ResourceManager.GetString("AudioStreamV38Config_MultiPort", resourceCulture);
            }
        }
        
        internal static string AudioVolumeConfig_Gain {
            get {
                return ResourceManager.GetString("AudioVolumeConfig_Gain", resourceCulture);
            }
        }
        
        internal static string AudioVolumeConfig_MaxGain {
            get {
                return ResourceManager.GetString("AudioVolumeConfig_MaxGain", resourceCulture);
            }
        }
        
        internal static string AudioVolumeConfig_SciBass {
            get {
                return ResourceManager.GetString("AudioVolumeConfig_SciBass", resourceCulture);
            }
        }
        
        internal static string AudioVolumeConfig_VolumeLeft {
            get {
                return ResourceManager.GetString("AudioVolumeConfig_VolumeLeft", resourceCulture);
            }
        }
        
        internal static string AudioVolumeConfig_VolumeRight {
            get {
                return ResourceManager.GetString("AudioVolumeConfig_VolumeRight", resourceCulture);
            }
        }
        
        internal static string BasicIxnerenConfig_Description {
            get {
                return ResourceManager.GetString("BasicIxnerenConfig_Description", resourceCulture);
            }
        }
        
        internal static string BasicIxnerenConfig_Product {
            get {
                return ResourceManager.GetString("BasicIxnerenConfig_Product", resourceCulture);
            }
        }
        
        internal static string BasicIxnerenConfig_Serial {
            get {
                return ResourceManager.GetString("BasicIxnerenConfig_Serial", resourceCulture);
            }
        }
        
        internal static string BasicIxnerenConfig_Version {
            get {
                return ResourceManager.GetString("BasicIxnerenConfig_Version", resourceCulture);
            }
        }
        
        internal static string BusEipiConfig_DataBits {
            get {
                return ResourceManager.GetString("BusEipiConfig_DataBits", resourceCulture);
            }
        }
        
        internal static string BusEipiConfig_Speed {
            get {
                return ResourceManager.GetString("BusEipiConfig_Speed", resourceCulture);
            }
        }
        
        internal static string BusEipiConfig_StopBits {
            get {
                return ResourceManager.GetString("BusEipiConfig_StopBits", resourceCulture);
            }
        }
        
        internal static string BusEvaConfig_DataBits {
            get {
                return ResourceManager.GetString("BusEvaConfig_DataBits", resourceCulture);
            }
        }
        
        internal static string BusEvaConfig_FullDuplex {
            get {
                return ResourceManager.GetString("BusEvaConfig_FullDuplex", resourceCulture);
            }
        }
        
        internal static string BusEvaConfig_Speed {
            get {
                return ResourceManager.GetString("BusEvaConfig_Speed", resourceCulture);
            }
        }
        
        internal static string BusEvaConfig_StopBits {
            get {
                return ResourceManager.GetString("BusEvaConfig_StopBits", resourceCulture);
            }
        }
        
        internal static string BusLan485V20Config_DataBits {
            get {
                return ResourceManager.GetString("BusLan485V20Config_DataBits", resourceCulture);
            }
        }
        
        internal static string BusLan485V20Config_DevExpcMap {
            get {
                return ResourceManager.GetString("BusLan485V20Config_DevExpcMap", resourceCulture);
            }
        }
        
        internal static string BusLan485V20Config_Mode {
            get {
                return ResourceManager.GetString("BusLan485V20Config_Mode", resourceCulture);
            }
        }
        
        internal static string BusLan485V20Config_Speed {
            get {
                return ResourceManager.GetString("BusLan485V20Config_Speed", resourceCulture);
            }
        }
        
        internal static string BusLan485V9Config_DataBits {
            get {
                return ResourceManager.GetString("BusLan485V9Config_DataBits", resourceCulture);
            }
        }
        
        internal static string BusLan485V9Config_Mode {
            get {
                return ResourceManager.GetString("BusLan485V9Config_Mode", resourceCulture);
            }
        }
        
        internal static string BusLan485V9Config_Port {
            get {
                return ResourceManager.GetString("BusLan485V9Config_Port", resourceCulture);
            }
        }
        
        internal static string BusLan485V9Config_Speed {
            get {
                return ResourceManager.GetString("BusLan485V9Config_Speed", resourceCulture);
            }
        }
        
        internal static string BusMiniLan232V26Config_DataBits {
            get {
                return ResourceManager.GetString("BusMiniLan232V26Config_DataBits", resourceCulture);
            }
        }
        
        internal static string BusMiniLan232V26Config_Mode {
            get {
                return ResourceManager.GetString("BusMiniLan232V26Config_Mode", resourceCulture);
            }
        }
        
        internal static string BusMiniLan232V26Config_Speed {
            get {
                return ResourceManager.GetString("BusMiniLan232V26Config_Speed", resourceCulture);
            }
        }
        
        internal static string BusMiniLan232V32Config_DataBits {
            get {
                return ResourceManager.GetString("BusMiniLan232V32Config_DataBits", resourceCulture);
            }
        }
        
        internal static string BusMiniLan232V32Config_Mode {
            get {
                return ResourceManager.GetString("BusMiniLan232V32Config_Mode", resourceCulture);
            }
        }
        
        internal static string BusMiniLan232V32Config_Parity {
            get {
                return ResourceManager.GetString("BusMiniLan232V32Config_Parity", resourceCulture);
            }
        }
        
        internal static string BusMiniLan232V32Config_Speed {
            get {
                return ResourceManager.GetString("BusMiniLan232V32Config_Speed", resourceCulture);
            }
        }
        
        internal static string BusMiniLan232V32Config_StopBits {
            get {
                return ResourceManager.GetString("BusMiniLan232V32Config_StopBits", resourceCulture);
            }
        }
        
        internal static string BusMiniLan232V33Config_CheckTimeout {
            get {
                return ResourceManager.GetString("BusMiniLan232V33Config_CheckTimeout", resourceCulture);
            }
        }
        
        internal static string BusMiniLan232V33Config_DataBits {
            get {
                return ResourceManager.GetString("BusMiniLan232V33Config_DataBits", resourceCulture);
            }
        }
        
        internal static string BusMiniLan232V33Config_Mode {
            get {
                return ResourceManager.GetString("BusMiniLan232V33Config_Mode", resourceCulture);
            }
        }
        
        internal static string BusMiniLan232V33Config_Parity {
            get {
                return ResourceManager.GetString("BusMiniLan232V33Config_Parity", resourceCulture);
            }
        }
        
        internal static string BusMiniLan232V33Config_Speed {
            get {
                return ResourceManager.GetString("BusMiniLan232V33Config_Speed", resourceCulture);
            }
        }
        
        internal static string BusMiniLan232V33Config_StopBits {
            get {
                return ResourceManager.GetString("BusMiniLan232V33Config_StopBits", resourceCulture);
            }
        }
        
        internal static string BusMiniLan485V29Config_DataBits {
            get {
                return ResourceManager.GetString("BusMiniLan485V29Config_DataBits", resourceCulture);
            }
        }
        
        internal static string BusMiniLan485V29Config_DevExpcMap {
            get {
                return ResourceManager.GetString("BusMiniLan485V29Config_DevExpcMap", resourceCulture);
            }
        }
        
        internal static string BusMiniLan485V29Config_Mode {
            get {
                return ResourceManager.GetString("BusMiniLan485V29Config_Mode", resourceCulture);
            }
        }
        
        internal static string BusMiniLan485V29Config_Speed {
            get {
                return ResourceManager.GetString("BusMiniLan485V29Config_Speed", resourceCulture);
            }
        }
        
        internal static string BusMiniLan485V32Config_CheckTimeout {
            get {
                return ResourceManager.GetString("BusMiniLan485V32Config_CheckTimeout", resourceCulture);
            }
        }
        
        internal static string BusMiniLan485V32Config_DataBits {
            get {
                return ResourceManager.GetString("BusMiniLan485V32Config_DataBits", resourceCulture);
            }
        }
        
        internal static string BusMiniLan485V32Config_Mode {
            get {
                return ResourceManager.GetString("BusMiniLan485V32Config_Mode", resourceCulture);
            }
        }
        
        internal static string BusMiniLan485V32Config_Parity {
            get {
                return ResourceManager.GetString("BusMiniLan485V32Config_Parity", resourceCulture);
            }
        }
        
        internal static string BusMiniLan485V32Config_Speed {
            get {
                return ResourceManager.GetString("BusMiniLan485V32Config_Speed", resourceCulture);
            }
        }
        
        internal static string BusMiniLan485V32Config_StopBits {
            get {
                return ResourceManager.GetString("BusMiniLan485V32Config_StopBits", resourceCulture);
            }
        }
        
        internal static string BusMiniLan485V99Config_CheckTimeout {
            get {
                return ResourceManager.GetString("BusMiniLan485V99Config_CheckTimeout", resourceCulture);
            }
        }
        
        internal static string BusMiniLan485V99Config_DataBits {
            get {
                return ResourceManager.GetString("BusMiniLan485V99Config_DataBits", resourceCulture);
            }
        }
        
        internal static string BusMiniLan485V99Config_ManualSpeed {
            get {
                return ResourceManager.GetString("BusMiniLan485V99Config_ManualSpeed", resourceCulture);
            }
        }
        
        internal static string BusMiniLan485V99Config_Mode {
            get {
                return ResourceManager.GetString("BusMiniLan485V99Config_Mode", resourceCulture);
            }
        }
        
        internal static string BusMiniLan485V99Config_Parity {
            get {
                return ResourceManager.GetString("BusMiniLan485V99Config_Parity", resourceCulture);
            }
        }
        
        internal static string BusMiniLan485V99Config_Speed {
            get {
                return ResourceManager.GetString("BusMiniLan485V99Config_Speed", resourceCulture);
            }
        }
        
        internal static string BusMiniLan485V99Config_StopBits {
            get {
                return ResourceManager.GetString("BusMiniLan485V99Config_StopBits", resourceCulture);
            }
        }
        
        internal static string BusRingIoConfig_DataBits {
            get {
                return ResourceManager.GetString("BusRingIoConfig_DataBits", resourceCulture);
            }
        }
        
        internal static string BusRingIoConfig_Mode {
            get {
                return ResourceManager.GetString("BusRingIoConfig_Mode", resourceCulture);
            }
        }
        
        internal static string BusRingIoConfig_Port {
            get {
                return ResourceManager.GetString("BusRingIoConfig_Port", resourceCulture);
            }
        }
        
        internal static string BusRingIoConfig_Speed {
            get {
                return ResourceManager.GetString("BusRingIoConfig_Speed", resourceCulture);
            }
        }
        
        internal static string BusSwitchEcaV22Config_DataBits {
            get {
                return ResourceManager.GetString("BusSwitchEcaV22Config_DataBits", resourceCulture);
            }
        }
        
        internal static string BusSwitchEcaV22Config_DevExpcMap {
            get {
                return ResourceManager.GetString("BusSwitchEcaV22Config_DevExpcMap", resourceCulture);
            }
        }
        
        internal static string BusSwitchEcaV22Config_Mode {
            get {
                return ResourceManager.GetString("BusSwitchEcaV22Config_Mode", resourceCulture);
            }
        }
        
        internal static string BusSwitchEcaV22Config_Speed {
            get {
                return ResourceManager.GetString("BusSwitchEcaV22Config_Speed", resourceCulture);
            }
        }
        
        internal static string BusSwitchEcaV24Config_DataBits {
            get {
                return ResourceManager.GetString("BusSwitchEcaV24Config_DataBits", resourceCulture);
            }
        }
        
        internal static string BusSwitchEcaV24Config_DevExpcMap {
            get {
                return ResourceManager.GetString("BusSwitchEcaV24Config_DevExpcMap", resourceCulture);
            }
        }
        
        internal static string BusSwitchEcaV24Config_Mode {
            get {
                return ResourceManager.GetString("BusSwitchEcaV24Config_Mode", resourceCulture);
            }
        }
        
        internal static string BusSwitchEcaV24Config_Speed {
            get {
                return ResourceManager.GetString("BusSwitchEcaV24Config_Speed", resourceCulture);
            }
        }
        
        internal static string BusSwitchEV20Config_DataBits {
            get {
                return ResourceManager.GetString("BusSwitchEV20Config_DataBits", resourceCulture);
            }
        }
        
        internal static string BusSwitchEV20Config_DevExpcMap {
            get {
                return ResourceManager.GetString("BusSwitchEV20Config_DevExpcMap", resourceCulture);
            }
        }
        
        internal static string BusSwitchEV20Config_Mode {
            get {
                return ResourceManager.GetString("BusSwitchEV20Config_Mode", resourceCulture);
            }
        }
        
        internal static string BusSwitchEV20Config_Speed {
            get {
                return ResourceManager.GetString("BusSwitchEV20Config_Speed", resourceCulture);
            }
        }
        
        internal static string BusSwitchEV22Config_DataBits {
            get {
                return ResourceManager.GetString("BusSwitchEV22Config_DataBits", resourceCulture);
            }
        }
        
        internal static string BusSwitchEV22Config_DevExpcMap {
            get {
                return ResourceManager.GetString("BusSwitchEV22Config_DevExpcMap", resourceCulture);
            }
        }
        
        internal static string BusSwitchEV22Config_Mode {
            get {
                return ResourceManager.GetString("BusSwitchEV22Config_Mode", resourceCulture);
            }
        }
        
        internal static string BusSwitchEV22Config_Speed {
            get {
                return ResourceManager.GetString("BusSwitchEV22Config_Speed", resourceCulture);
            }
        }
        
        internal static string BusSwitchEV41Config_DataBits {
            get {
                return ResourceManager.GetString("BusSwitchEV41Config_DataBits", resourceCulture);
            }
        }
        
        internal static string BusSwitchEV41Config_Mode {
            get {
                return ResourceManager.GetString("BusSwitchEV41Config_Mode", resourceCulture);
            }
        }
        
        internal static string BusSwitchEV41Config_Speed {
            get {
                return ResourceManager.GetString("BusSwitchEV41Config_Speed", resourceCulture);
            }
        }
        
        internal static string BusSwitchEV50Config_CheckTimeout {
            get {
                return ResourceManager.GetString("BusSwitchEV50Config_CheckTimeout", resourceCulture);
            }
        }
        
        internal static string BusSwitchEV50Config_DataBits {
            get {
                return ResourceManager.GetString("BusSwitchEV50Config_DataBits", resourceCulture);
            }
        }
        
        internal static string BusSwitchEV50Config_Mode {
            get {
                return ResourceManager.GetString("BusSwitchEV50Config_Mode", resourceCulture);
            }
        }
        
        internal static string BusSwitchEV50Config_Speed {
            get {
                return ResourceManager.GetString("BusSwitchEV50Config_Speed", resourceCulture);
            }
        }
        
        internal static string BusSwitchRseV20Config_DataBits {
            get {
                return ResourceManager.GetString("BusSwitchRseV20Config_DataBits", resourceCulture);
            }
        }
        
        internal static string BusSwitchRseV20Config_DevExpcMap {
            get {
                return ResourceManager.GetString("BusSwitchRseV20Config_DevExpcMap", resourceCulture);
            }
        }
        
        internal static string BusSwitchRseV20Config_Mode {
            get {
                return ResourceManager.GetString("BusSwitchRseV20Config_Mode", resourceCulture);
            }
        }
        
        internal static string BusSwitchRseV20Config_Speed {
            get {
                return ResourceManager.GetString("BusSwitchRseV20Config_Speed", resourceCulture);
            }
        }
        
        internal static string BusSwitchRseV21Config_DataBits {
            get {
                return ResourceManager.GetString("BusSwitchRseV21Config_DataBits", resourceCulture);
            }
        }
        
        internal static string BusSwitchRseV21Config_DevExpcMap {
            get {
                return ResourceManager.GetString("BusSwitchRseV21Config_DevExpcMap", resourceCulture);
            }
        }
        
        internal static string BusSwitchRseV21Config_Mode {
            get {
                return ResourceManager.GetString("BusSwitchRseV21Config_Mode", resourceCulture);
            }
        }
        
        internal static string BusSwitchRseV21Config_Speed {
            get {
                return ResourceManager.GetString("BusSwitchRseV21Config_Speed", resourceCulture);
            }
        }
        
        internal static string BusSwitchRseV22Config_DataBits {
            get {
                return ResourceManager.GetString("BusSwitchRseV22Config_DataBits", resourceCulture);
            }
        }
        
        internal static string BusSwitchRseV22Config_DevExpcMap {
            get {
                return ResourceManager.GetString("BusSwitchRseV22Config_DevExpcMap", resourceCulture);
            }
        }
        
        internal static string BusSwitchRseV22Config_Mode {
            get {
                return ResourceManager.GetString("BusSwitchRseV22Config_Mode", resourceCulture);
            }
        }
        
        internal static string BusSwitchRseV22Config_Speed {
            get {
                return ResourceManager.GetString("BusSwitchRseV22Config_Speed", resourceCulture);
            }
        }
        
        internal static string BusSwitchRseV41Config_DataBits {
            get {
                return ResourceManager.GetString("BusSwitchRseV41Config_DataBits", resourceCulture);
            }
        }
        
        internal static string BusSwitchRseV41Config_Mode {
            get {
                return ResourceManager.GetString("BusSwitchRseV41Config_Mode", resourceCulture);
            }
        }
        
        internal static string BusSwitchRseV41Config_Speed {
            get {
                return ResourceManager.GetString("BusSwitchRseV41Config_Speed", resourceCulture);
            }
        }
        
        internal static string BusSwitchRseV50Config_CheckTimeout {
            get {
                return ResourceManager.GetString("BusSwitchRseV50Config_CheckTimeout", resourceCulture);
            }
        }
        
        internal static string BusSwitchRseV50Config_DataBits {
            get {
                return ResourceManager.GetString("BusSwitchRseV50Config_DataBits", resourceCulture);
            }
        }
        
        internal static string BusSwitchRseV50Config_Mode {
            get {
                return ResourceManager.GetString("BusSwitchRseV50Config_Mode", resourceCulture);
            }
        }
        
        internal static string BusSwitchRseV50Config_Speed {
            get {
                return ResourceManager.GetString("BusSwitchRseV50Config_Speed", resourceCulture);
            }
        }
        
        internal static string CameraBasicTableConfig_Ip {
            get {
                return ResourceManager.GetString("CameraBasicTableConfig_Ip", resourceCulture);
            }
        }
        
        internal static string CameraBasicTableConfig_Model {
            get {
                return ResourceManager.GetString("CameraBasicTableConfig_Model", resourceCulture);
            }
        }
        
        internal static string CameraBasicTableConfig_Password {
            get {
                return ResourceManager.GetString("CameraBasicTableConfig_Password", resourceCulture);
            }
        }
        
        internal static string CameraBasicTableConfig_Username {
            get {
                return ResourceManager.GetString("CameraBasicTableConfig_Username", resourceCulture);
            }
        }
        
        internal static string CameraTextTableConfig_Label {
            get {
                return ResourceManager.GetString("CameraTextTableConfig_Label", resourceCulture);
            }
        }
        
        internal static string CameraUrlTableConfig_UrlString {
            get {
                return ResourceManager.GetString("CameraUrlTableConfig_UrlString", resourceCulture);
            }
        }
        
        internal static string Cm4Config_CmHost {
            get {
                return ResourceManager.GetString("Cm4Config_CmHost", resourceCulture);
            }
        }
        
        internal static string Cm4Config_CmName {
            get {
                return ResourceManager.GetString("Cm4Config_CmName", resourceCulture);
            }
        }
        
        internal static string Cm4Config_CmNumber {
            get {
                return ResourceManager.GetString("Cm4Config_CmNumber", resourceCulture);
            }
        }
        
        internal static string Cm4Config_LoopIp {
            get {
                return ResourceManager.GetString("Cm4Config_LoopIp", resourceCulture);
            }
        }
        
        internal static string Cm4Config_LoopName {
            get {
                return ResourceManager.GetString("Cm4Config_LoopName", resourceCulture);
            }
        }
        
        internal static string Cm4Config_LoopNumber {
            get {
                return ResourceManager.GetString("Cm4Config_LoopNumber", resourceCulture);
            }
        }
        
        internal static string Cm4Config_Phone1Direct {
            get {
                return ResourceManager.GetString("Cm4Config_Phone1Direct", resourceCulture);
            }
        }
        
        internal static string Cm4Config_Phone1Ip {
            get {
                return ResourceManager.GetString("Cm4Config_Phone1Ip", resourceCulture);
            }
        }
        
        internal static string Cm4Config_Phone1Name {
            get {
                return ResourceManager.GetString("Cm4Config_Phone1Name", resourceCulture);
            }
        }
        
        internal static string Cm4Config_Phone1Number {
            get {
                return ResourceManager.GetString("Cm4Config_Phone1Number", resourceCulture);
            }
        }
        
        internal static string Cm4Config_Phone2Direct {
            get {
                return ResourceManager.GetString("Cm4Config_Phone2Direct", resourceCulture);
            }
        }
        
        internal static string Cm4Config_Phone2Ip {
            get {
                return ResourceManager.GetString("Cm4Config_Phone2Ip", resourceCulture);
            }
        }
        
        internal static string Cm4Config_Phone2Name {
            get {
                return ResourceManager.GetString("Cm4Config_Phone2Name", resourceCulture);
            }
        }
        
        internal static string Cm4Config_Phone2Number {
            get {
                return ResourceManager.GetString("Cm4Config_Phone2Number", resourceCulture);
            }
        }
        
        internal static string Cm4Config_RdHost {
            get {
                return ResourceManager.GetString("Cm4Config_RdHost", resourceCulture);
            }
        }
        
        internal static string Cm4Config_RdName {
            get {
                return ResourceManager.GetString("Cm4Config_RdName", resourceCulture);
            }
        }
        
        internal static string Cm4Config_RdNumber {
            get {
                return ResourceManager.GetString("Cm4Config_RdNumber", resourceCulture);
            }
        }
        
        internal static string Cm4Config_SipPassword {
            get {
                return ResourceManager.GetString("Cm4Config_SipPassword", resourceCulture);
            }
        }
        
        internal static string Cm4Config_SipUser {
            get {
                return ResourceManager.GetString("Cm4Config_SipUser", resourceCulture);
            }
        }
        
        internal static string DiginTrapTableConfig_Enabled {
            get {
                return ResourceManager.GetString("DiginTrapTableConfig_Enabled", resourceCulture);
            }
        }
        
        internal static string DnsIxnerenConfig_Dns1 {
            get {
                return ResourceManager.GetString("DnsIxnerenConfig_Dns1", resourceCulture);
            }
        }
        
        internal static string DstIpTrapConfig_DstIp {
            get {
                return ResourceManager.GetString("DstIpTrapConfig_DstIp", resourceCulture);
            }
        }
        
        internal static string DstIpTrapConfig_DstPort {
            get {
                return ResourceManager.GetString("DstIpTrapConfig_DstPort", resourceCulture);
            }
        }
        
        internal static string DstIpTrapConfig_Enabled {
            get {
                return ResourceManager.GetString("DstIpTrapConfig_Enabled", resourceCulture);
            }
        }
        
        internal static string DstIpTrapConfig_Username {
            get {
                return ResourceManager.GetString("DstIpTrapConfig_Username", resourceCulture);
            }
        }
        
        internal static string DynamicMac6097Status_Age {
            get {
                return ResourceManager.GetString("DynamicMac6097Status_Age", resourceCulture);
            }
        }
        
        internal static string DynamicMac6097Status_Mac {
            get {
                return ResourceManager.GetString("DynamicMac6097Status_Mac", resourceCulture);
            }
        }
        
        internal static string DynamicMac6097Status_Ports {
            get {
                return ResourceManager.GetString("DynamicMac6097Status_Ports", resourceCulture);
            }
        }
        
        internal static string DynamicMacBbStatus_Age {
            get {
                return ResourceManager.GetString("DynamicMacBbStatus_Age", resourceCulture);
            }
        }
        
        internal static string DynamicMacBbStatus_Mac {
            get {
                return ResourceManager.GetString("DynamicMacBbStatus_Mac", resourceCulture);
            }
        }
        
        internal static string DynamicMacBbStatus_Ports {
            get {
                return ResourceManager.GetString("DynamicMacBbStatus_Ports", resourceCulture);
            }
        }
        
        internal static string DynamicMacBbStatus_Slot {
            get {
                return ResourceManager.GetString("DynamicMacBbStatus_Slot", resourceCulture);
            }
        }
        
        internal static string DynamicMacListStatus_Items {
            get {
                return ResourceManager.GetString("DynamicMacListStatus_Items", resourceCulture);
            }
        }
        
        internal static string EipiBackTestConfig_Enabled {
            get {
                return ResourceManager.GetString("EipiBackTestConfig_Enabled", resourceCulture);
            }
        }
        
        internal static string EipiBackTestConfig_MultiPartD {
            get {
                return ResourceManager.GetString("EipiBackTestConfig_MultiPartD", resourceCulture);
            }
        }
        
        internal static string EipiBackTestConfig_OffsetMinute {
            get {
                return ResourceManager.GetString("EipiBackTestConfig_OffsetMinute", resourceCulture);
            }
        }
        
        internal static string EipiBackTestConfig_StartHour {
            get {
                return ResourceManager.GetString("EipiBackTestConfig_StartHour", resourceCulture);
            }
        }
        
        internal static string EipiCommTimeConfig_CallConnectionMax {
            get {
                return ResourceManager.GetString("EipiCommTimeConfig_CallConnectionMax", resourceCulture);
            }
        }
        
        internal static string EipiCommTimeConfig_CallManagerResponse {
            get {
                return ResourceManager.GetString("EipiCommTimeConfig_CallManagerResponse", resourceCulture);
            }
        }
        
        internal static string EipiCommTimeConfig_IncommingCallResponse {
            get {
                return ResourceManager.GetString("EipiCommTimeConfig_IncommingCallResponse", resourceCulture);
            }
        }
        
        internal static string EipiCommTimeConfig_MaxCmTimeout {
            get {
                return ResourceManager.GetString("EipiCommTimeConfig_MaxCmTimeout", resourceCulture);
            }
        }
        
        internal static string EipiCommTimeConfig_Redial {
            get {
                return ResourceManager.GetString("EipiCommTimeConfig_Redial", resourceCulture);
            }
        }
        
        internal static string EipiCommTimeConfig_RingingMax {
            get {
                return ResourceManager.GetString("EipiCommTimeConfig_RingingMax", resourceCulture);
            }
        }
        
        internal static string EipiCommTimeConfig_VoiceTimeout {
            get {
                return ResourceManager.GetString("EipiCommTimeConfig_VoiceTimeout", resourceCulture);
            }
        }
        
        internal static string EipiIecBasicConfig_AreaNumber {
            get {
                return ResourceManager.GetString("EipiIecBasicConfig_AreaNumber", resourceCulture);
            }
        }
        
        internal static string EipiIecBasicConfig_ComponentNumber {
            get {
                return ResourceManager.GetString("EipiIecBasicConfig_ComponentNumber", resourceCulture);
            }
        }
        
        internal static string EipiIecBasicConfig_Enabled {
            get {
                return ResourceManager.GetString("EipiIecBasicConfig_Enabled", resourceCulture);
            }
        }
        
        internal static string EipiIecBasicConfig_Partner1 {
            get {
                return ResourceManager.GetString("EipiIecBasicConfig_Partner1", resourceCulture);
            }
        }
        
        internal static string EipiIecBasicConfig_Partner2 {
            get {
                return ResourceManager.GetString("EipiIecBasicConfig_Partner2", resourceCulture);
            }
        }
        
        internal static string EipiIecBasicConfig_Partner3 {
            get {
                return ResourceManager.GetString("EipiIecBasicConfig_Partner3", resourceCulture);
            }
        }
        
        internal static string EipiIecBasicConfig_Partner4 {
            get {
                return ResourceManager.GetString("EipiIecBasicConfig_Partner4", resourceCulture);
            }
        }
        
        internal static string EipiIecBasicConfig_Partner5 {
            get {
                return ResourceManager.GetString("EipiIecBasicConfig_Partner5", resourceCulture);
            }
        }
        
        internal static string EipiIecBasicConfig_Partner6 {
            get {
                return ResourceManager.GetString("EipiIecBasicConfig_Partner6", resourceCulture);
            }
        }
        
        internal static string EipiIecBasicConfig_TimeResend {
            get {
                return ResourceManager.GetString("EipiIecBasicConfig_TimeResend", resourceCulture);
            }
        }
        
        internal static string EipiIoExpanderConfig_Address {
            get {
                return ResourceManager.GetString("EipiIoExpanderConfig_Address", resourceCulture);
            }
        }
        
        internal static string EipiIoExpanderConfig_Enabled {
            get {
                return ResourceManager.GetString("EipiIoExpanderConfig_Enabled", resourceCulture);
            }
        }
        
        internal static string EipiIoExpanderConfig_InputNegation {
            get {
                return ResourceManager.GetString("EipiIoExpanderConfig_InputNegation", resourceCulture);
            }
        }
        
        internal static string EipiIoExpanderConfig_OutputNegation {
            get {
                return ResourceManager.GetString("EipiIoExpanderConfig_OutputNegation", resourceCulture);
            }
        }
        
        internal static string EipiIoExpanderConfig_TimeRead {
            get {
                return ResourceManager.GetString("EipiIoExpanderConfig_TimeRead", resourceCulture);
            }
        }
        
        internal static string EipiIoExpanderConfig_TimeSave {
            get {
                return ResourceManager.GetString("EipiIoExpanderConfig_TimeSave", resourceCulture);
            }
        }
        
        internal static string EipiIoExpanderConfig_TotalInputs {
            get {
                return ResourceManager.GetString("EipiIoExpanderConfig_TotalInputs", resourceCulture);
            }
        }
        
        internal static string EipiIoExpanderConfig_TotalOutputs {
            get {
                return ResourceManager.GetString("EipiIoExpanderConfig_TotalOutputs", resourceCulture);
            }
        }
        
        internal static string EipiLampConfig_StartTestTime {
            get {
                return ResourceManager.GetString("EipiLampConfig_StartTestTime", resourceCulture);
            }
        }
        
        internal static string EipiLampConfig_TestLength {
            get {
                return ResourceManager.GetString("EipiLampConfig_TestLength", resourceCulture);
            }
        }
        
        internal static string EipiOpModeConfig_CallAutoResponse {
            get {
                return ResourceManager.GetString("EipiOpModeConfig_CallAutoResponse", resourceCulture);
            }
        }
        
        internal static string EipiOpModeConfig_CallTerminated {
            get {
                return ResourceManager.GetString("EipiOpModeConfig_CallTerminated", resourceCulture);
            }
        }
        
        internal static string EipiPhoneConfig_ActiveManager {
            get {
                return ResourceManager.GetString("EipiPhoneConfig_ActiveManager", resourceCulture);
            }
        }
        
        internal static string EipiPhoneConfig_Enabled {
            get {
                return ResourceManager.GetString("EipiPhoneConfig_Enabled", resourceCulture);
            }
        }
        
        internal static string EipiPhoneConfig_Gain {
            get {
                return ResourceManager.GetString("EipiPhoneConfig_Gain", resourceCulture);
            }
        }
        
        internal static string EipiPhoneConfig_OutputChannel {
            get {
                return ResourceManager.GetString("EipiPhoneConfig_OutputChannel", resourceCulture);
            }
        }
        
        internal static string EipiPhoneConfig_PhoneName {
            get {
                return ResourceManager.GetString("EipiPhoneConfig_PhoneName", resourceCulture);
            }
        }
        
        internal static string EipiPhoneConfig_RtpPort {
            get {
                return ResourceManager.GetString("EipiPhoneConfig_RtpPort", resourceCulture);
            }
        }
        
        internal static string EipiPhoneConfig_Volume {
            get {
                return ResourceManager.GetString("EipiPhoneConfig_Volume", resourceCulture);
            }
        }
        
        internal static string EipiRadioConfig_Enabled {
            get {
                return ResourceManager.GetString("EipiRadioConfig_Enabled", resourceCulture);
            }
        }
        
        internal static string EipiRadioConfig_IpMulticast {
            get {
                return ResourceManager.GetString("EipiRadioConfig_IpMulticast", resourceCulture);
            }
        }
        
        internal static string EipiRadioConfig_OutputChannel {
            get {
                return ResourceManager.GetString("EipiRadioConfig_OutputChannel", resourceCulture);
            }
        }
        
        internal static string EipiRadioConfig_RtpPort1 {
            get {
                return ResourceManager.GetString("EipiRadioConfig_RtpPort1", resourceCulture);
            }
        }
        
        internal static string EipiRadioConfig_RtpPort2 {
            get {
                return ResourceManager.GetString("EipiRadioConfig_RtpPort2", resourceCulture);
            }
        }
        
        internal static string EipiRadioConfig_RtpPort3 {
            get {
                return ResourceManager.GetString("EipiRadioConfig_RtpPort3", resourceCulture);
            }
        }
        
        internal static string EipiRadioConfig_RtpPort4 {
            get {
                return ResourceManager.GetString("EipiRadioConfig_RtpPort4", resourceCulture);
            }
        }
        
        internal static string EipiRadioConfig_Volume {
            get {
                return ResourceManager.GetString("EipiRadioConfig_Volume", resourceCulture);
            }
        }
        
        internal static string EipiVoicePromptConfig_ConnFailEnabled {
            get {
                return ResourceManager.GetString("EipiVoicePromptConfig_ConnFailEnabled", resourceCulture);
            }
        }
        
        internal static string EipiVoicePromptConfig_ConnSetupEnabled {
            get {
                return ResourceManager.GetString("EipiVoicePromptConfig_ConnSetupEnabled", resourceCulture);
            }
        }
        
        internal static string EipiVoicePromptConfig_Enabled {
            get {
                return ResourceManager.GetString("EipiVoicePromptConfig_Enabled", resourceCulture);
            }
        }
        
        internal static string EthernetBbBusV22Config_TcpPortBus {
            get {
                return ResourceManager.GetString("EthernetBbBusV22Config_TcpPortBus", resourceCulture);
            }
        }
        
        internal static string EthernetBbBusV28Config_RxAddr {
            get {
                return ResourceManager.GetString("EthernetBbBusV28Config_RxAddr", resourceCulture);
            }
        }
        
        internal static string EthernetBbBusV28Config_SegmentId {
            get {
                return ResourceManager.GetString("EthernetBbBusV28Config_SegmentId", resourceCulture);
            }
        }
        
        internal static string EthernetBbBusV28Config_TcpPortBus {
            get {
                return ResourceManager.GetString("EthernetBbBusV28Config_TcpPortBus", resourceCulture);
            }
        }
        
        internal static string EthernetBbBusV28Config_TxAddr1 {
            get {
                return ResourceManager.GetString("EthernetBbBusV28Config_TxAddr1", resourceCulture);
            }
        }
        
        internal static string EthernetBbBusV28Config_TxAddr2 {
            get {
                return ResourceManager.GetString("EthernetBbBusV28Config_TxAddr2", resourceCulture);
            }
        }
        
        internal static string EthernetBbBusV28Config_TxAddr3 {
            get {
                return ResourceManager.GetString("EthernetBbBusV28Config_TxAddr3", resourceCulture);
            }
        }
        
        internal static string EthernetBbBusV28Config_TxAddr4 {
            get {
                return ResourceManager.GetString("EthernetBbBusV28Config_TxAddr4", resourceCulture);
            }
        }
        
        internal static string EthernetEvaConfig_RxAddr {
            get {
                return ResourceManager.GetString("EthernetEvaConfig_RxAddr", resourceCulture);
            }
        }
        
        internal static string EthernetEvaConfig_TxAddr {
            get {
                return ResourceManager.GetString("EthernetEvaConfig_TxAddr", resourceCulture);
            }
        }
        
        internal static string EthernetLan485V21Config_EnableVoltageTx {
            get {
                return ResourceManager.GetString("EthernetLan485V21Config_EnableVoltageTx", resourceCulture);
            }
        }
        
        internal static string EthernetLan485V21Config_RingIoCompatibility {
            get {
                return ResourceManager.GetString("EthernetLan485V21Config_RingIoCompatibility", resourceCulture);
            }
        }
        
        internal static string EthernetLan485V21Config_RxAddr {
            get {
                return ResourceManager.GetString("EthernetLan485V21Config_RxAddr", resourceCulture);
            }
        }
        
        internal static string EthernetLan485V21Config_SegmentId {
            get {
                return ResourceManager.GetString("EthernetLan485V21Config_SegmentId", resourceCulture);
            }
        }
        
        internal static string EthernetLan485V21Config_TcpPortBus {
            get {
                return ResourceManager.GetString("EthernetLan485V21Config_TcpPortBus", resourceCulture);
            }
        }
        
        internal static string EthernetLan485V21Config_TxAddr1 {
            get {
                return ResourceManager.GetString("EthernetLan485V21Config_TxAddr1", resourceCulture);
            }
        }
        
        internal static string EthernetLan485V21Config_TxAddr2 {
            get {
                return ResourceManager.GetString("EthernetLan485V21Config_TxAddr2", resourceCulture);
            }
        }
        
        internal static string EthernetLan485V21Config_TxAddr3 {
            get {
                return ResourceManager.GetString("EthernetLan485V21Config_TxAddr3", resourceCulture);
            }
        }
        
        internal static string EthernetLan485V21Config_TxAddr4 {
            get {
                return ResourceManager.GetString("EthernetLan485V21Config_TxAddr4", resourceCulture);
            }
        }
        
        internal static string EthernetLan485V21Config_TxAddr5 {
            get {
                return ResourceManager.GetString("EthernetLan485V21Config_TxAddr5", resourceCulture);
            }
        }
        
        internal static string EthernetLan485V21Config_TxAddr6 {
            get {
                return ResourceManager.GetString("EthernetLan485V21Config_TxAddr6", resourceCulture);
            }
        }
        
        internal static string EthernetLan485V21Config_TxAddr7 {
            get {
                return ResourceManager.GetString("EthernetLan485V21Config_TxAddr7", resourceCulture);
            }
        }
        
        internal static string EthernetLan485V21Config_TxAddr8 {
            get {
                return ResourceManager.GetString("EthernetLan485V21Config_TxAddr8", resourceCulture);
            }
        }
        
        internal static string EthernetLan485V21Config_TxAddr9 {
            get {
                return ResourceManager.GetString("EthernetLan485V21Config_TxAddr9", resourceCulture);
            }
        }
        
        internal static string EthernetLan485V9Config_EnableVoltageTx {
            get {
                return ResourceManager.GetString("EthernetLan485V9Config_EnableVoltageTx", resourceCulture);
            }
        }
        
        internal static string EthernetLan485V9Config_RingIoCompatibility {
            get {
                return ResourceManager.GetString("EthernetLan485V9Config_RingIoCompatibility", resourceCulture);
            }
        }
        
        internal static string EthernetLan485V9Config_RxAddr {
            get {
                return ResourceManager.GetString("EthernetLan485V9Config_RxAddr", resourceCulture);
            }
        }
        
        internal static string EthernetLan485V9Config_SegmentId {
            get {
                return ResourceManager.GetString("EthernetLan485V9Config_SegmentId", resourceCulture);
            }
        }
        
        internal static string EthernetLan485V9Config_TxAddr1 {
            get {
                return ResourceManager.GetString("EthernetLan485V9Config_TxAddr1", resourceCulture);
            }
        }
        
        internal static string EthernetLan485V9Config_TxAddr2 {
            get {
                return ResourceManager.GetString("EthernetLan485V9Config_TxAddr2", resourceCulture);
            }
        }
        
        internal static string EthernetLan485V9Config_TxAddr3 {
            get {
                return ResourceManager.GetString("EthernetLan485V9Config_TxAddr3", resourceCulture);
            }
        }
        
        internal static string EthernetLan485V9Config_TxAddr4 {
            get {
                return ResourceManager.GetString("EthernetLan485V9Config_TxAddr4", resourceCulture);
            }
        }
        
        internal static string EthernetLan485V9Config_TxAddr5 {
            get {
                return ResourceManager.GetString("EthernetLan485V9Config_TxAddr5", resourceCulture);
            }
        }
        
        internal static string EthernetLan485V9Config_TxAddr6 {
            get {
                return ResourceManager.GetString("EthernetLan485V9Config_TxAddr6", resourceCulture);
            }
        }
        
        internal static string EthernetLan485V9Config_TxAddr7 {
            get {
                return ResourceManager.GetString("EthernetLan485V9Config_TxAddr7", resourceCulture);
            }
        }
        
        internal static string EthernetLan485V9Config_TxAddr8 {
            get {
                return ResourceManager.GetString("EthernetLan485V9Config_TxAddr8", resourceCulture);
            }
        }
        
        internal static string EthernetLan485V9Config_TxAddr9 {
            get {
                return ResourceManager.GetString("EthernetLan485V9Config_TxAddr9", resourceCulture);
            }
        }
        
        internal static string EthernetMiniLan232V26Config_TcpClientIp {
            get {
                return ResourceManager.GetString("EthernetMiniLan232V26Config_TcpClientIp", resourceCulture);
            }
        }
        
        internal static string EthernetMiniLan232V26Config_TcpClientPort {
            get {
                return ResourceManager.GetString("EthernetMiniLan232V26Config_TcpClientPort", resourceCulture);
            }
        }
        
        internal static string EthernetMiniLan232V26Config_TcpPortBus {
            get {
                return ResourceManager.GetString("EthernetMiniLan232V26Config_TcpPortBus", resourceCulture);
            }
        }
        
        internal static string EthernetMiniLan232V31Config_TcpClientIp {
            get {
                return ResourceManager.GetString("EthernetMiniLan232V31Config_TcpClientIp", resourceCulture);
            }
        }
        
        internal static string EthernetMiniLan232V31Config_TcpClientPort {
            get {
                return ResourceManager.GetString("EthernetMiniLan232V31Config_TcpClientPort", resourceCulture);
            }
        }
        
        internal static string EthernetMiniLan232V31Config_TcpPortBus {
            get {
                return ResourceManager.GetString("EthernetMiniLan232V31Config_TcpPortBus", resourceCulture);
            }
        }
        
        internal static string EthernetMiniLan485V26Config_EnableVoltageTx {
            get {
                return ResourceManager.GetString("EthernetMiniLan485V26Config_EnableVoltageTx", resourceCulture);
            }
        }
        
        internal static string EthernetMiniLan485V26Config_RingIoCompatibility {
            get {
                return ResourceManager.GetString("EthernetMiniLan485V26Config_RingIoCompatibility", resourceCulture);
            }
        }
        
        internal static string EthernetMiniLan485V26Config_RxAddr {
            get {
                return ResourceManager.GetString("EthernetMiniLan485V26Config_RxAddr", resourceCulture);
            }
        }
        
        internal static string EthernetMiniLan485V26Config_SegmentId {
            get {
                return ResourceManager.GetString("EthernetMiniLan485V26Config_SegmentId", resourceCulture);
            }
        }
        
        internal static string EthernetMiniLan485V26Config_TcpClientIp {
            get {
                return ResourceManager.GetString("EthernetMiniLan485V26Config_TcpClientIp", resourceCulture);
            }
        }
        
        internal static string EthernetMiniLan485V26Config_TcpClientPort {
            get {
                return ResourceManager.GetString("EthernetMiniLan485V26Config_TcpClientPort", resourceCulture);
            }
        }
        
        internal static string EthernetMiniLan485V26Config_TcpPortBus {
            get {
                return ResourceManager.GetString("EthernetMiniLan485V26Config_TcpPortBus", resourceCulture);
            }
        }
        
        internal static string EthernetMiniLan485V26Config_TxAddr1 {
            get {
                return ResourceManager.GetString("EthernetMiniLan485V26Config_TxAddr1", resourceCulture);
            }
        }
        
        internal static string EthernetMiniLan485V26Config_TxAddr2 {
            get {
                return ResourceManager.GetString("EthernetMiniLan485V26Config_TxAddr2", resourceCulture);
            }
        }
        
        internal static string EthernetMiniLan485V26Config_TxAddr3 {
            get {
                return ResourceManager.GetString("EthernetMiniLan485V26Config_TxAddr3", resourceCulture);
            }
        }
        
        internal static string EthernetMiniLan485V26Config_TxAddr4 {
            get {
                return ResourceManager.GetString("EthernetMiniLan485V26Config_TxAddr4", resourceCulture);
            }
        }
        
        internal static string EthernetMiniLan485V26Config_TxAddr5 {
            get {
                return ResourceManager.GetString("EthernetMiniLan485V26Config_TxAddr5", resourceCulture);
            }
        }
        
        internal static string EthernetMiniLan485V26Config_TxAddr6 {
            get {
                return ResourceManager.GetString("EthernetMiniLan485V26Config_TxAddr6", resourceCulture);
            }
        }
        
        internal static string EthernetMiniLan485V26Config_TxAddr7 {
            get {
                return ResourceManager.GetString("EthernetMiniLan485V26Config_TxAddr7", resourceCulture);
            }
        }
        
        internal static string EthernetMiniLan485V26Config_TxAddr8 {
            get {
                return ResourceManager.GetString("EthernetMiniLan485V26Config_TxAddr8", resourceCulture);
            }
        }
        
        internal static string EthernetMiniLan485V26Config_TxAddr9 {
            get {
                return ResourceManager.GetString("EthernetMiniLan485V26Config_TxAddr9", resourceCulture);
            }
        }
        
        internal static string EthernetMiniLan485V31Config_RxBusAddr {
            get {
                return ResourceManager.GetString("EthernetMiniLan485V31Config_RxBusAddr", resourceCulture);
            }
        }
        
        internal static string EthernetMiniLan485V31Config_TcpClientIp {
            get {
                return ResourceManager.GetString("EthernetMiniLan485V31Config_TcpClientIp", resourceCulture);
            }
        }
        
        internal static string EthernetMiniLan485V31Config_TcpClientPort {
            get {
                return ResourceManager.GetString("EthernetMiniLan485V31Config_TcpClientPort", resourceCulture);
            }
        }
        
        internal static string EthernetMiniLan485V31Config_TcpPortBus {
            get {
                return ResourceManager.GetString("EthernetMiniLan485V31Config_TcpPortBus", resourceCulture);
            }
        }
        
        internal static string EthernetMiniLan485V31Config_TxBusAddr1 {
            get {
                return ResourceManager.GetString("EthernetMiniLan485V31Config_TxBusAddr1", resourceCulture);
            }
        }
        
        internal static string EthernetMiniLan485V31Config_TxBusAddr2 {
            get {
                return ResourceManager.GetString("EthernetMiniLan485V31Config_TxBusAddr2", resourceCulture);
            }
        }
        
        internal static string EthernetMiniLan485V31Config_TxBusAddr3 {
            get {
                return ResourceManager.GetString("EthernetMiniLan485V31Config_TxBusAddr3", resourceCulture);
            }
        }
        
        internal static string EthernetMiniLan485V31Config_TxBusAddr4 {
            get {
                return ResourceManager.GetString("EthernetMiniLan485V31Config_TxBusAddr4", resourceCulture);
            }
        }
        
        internal static string EthernetMiniLan485V31Config_TxBusAddr5 {
            get {
                return ResourceManager.GetString("EthernetMiniLan485V31Config_TxBusAddr5", resourceCulture);
            }
        }
        
        internal static string EthernetPinEvaConfig_TxAddr {
            get {
                return ResourceManager.GetString("EthernetPinEvaConfig_TxAddr", resourceCulture);
            }
        }
        
        internal static string EthernetRingIoV3Config_EnableVoltageTx {
            get {
                return ResourceManager.GetString("EthernetRingIoV3Config_EnableVoltageTx", resourceCulture);
            }
        }
        
        internal static string EthernetRingIoV3Config_RingIoCompatibility {
            get {
                return ResourceManager.GetString("EthernetRingIoV3Config_RingIoCompatibility", resourceCulture);
            }
        }
        
        internal static string EthernetRingIoV3Config_RxAddr {
            get {
                return ResourceManager.GetString("EthernetRingIoV3Config_RxAddr", resourceCulture);
            }
        }
        
        internal static string EthernetRingIoV3Config_SegmentId {
            get {
                return ResourceManager.GetString("EthernetRingIoV3Config_SegmentId", resourceCulture);
            }
        }
        
        internal static string EthernetRingIoV3Config_TxAddr1 {
            get {
                return ResourceManager.GetString("EthernetRingIoV3Config_TxAddr1", resourceCulture);
            }
        }
        
        internal static string EthernetRingIoV3Config_TxAddr2 {
            get {
                return ResourceManager.GetString("EthernetRingIoV3Config_TxAddr2", resourceCulture);
            }
        }
        
        internal static string EthernetRingIoV3Config_TxAddr3 {
            get {
                return ResourceManager.GetString("EthernetRingIoV3Config_TxAddr3", resourceCulture);
            }
        }
        
        internal static string EthernetRingIoV3Config_TxAddr4 {
            get {
                return ResourceManager.GetString("EthernetRingIoV3Config_TxAddr4", resourceCulture);
            }
        }
        
        internal static string EthernetRingIoV3Config_TxAddr5 {
            get {
                return ResourceManager.GetString("EthernetRingIoV3Config_TxAddr5", resourceCulture);
            }
        }
        
        internal static string EthernetRingIoV3Config_TxAddr6 {
            get {
                return ResourceManager.GetString("EthernetRingIoV3Config_TxAddr6", resourceCulture);
            }
        }
        
        internal static string EthernetRingIoV3Config_TxAddr7 {
            get {
                return ResourceManager.GetString("EthernetRingIoV3Config_TxAddr7", resourceCulture);
            }
        }
        
        internal static string EthernetRingIoV3Config_TxAddr8 {
            get {
                return ResourceManager.GetString("EthernetRingIoV3Config_TxAddr8", resourceCulture);
            }
        }
        
        internal static string EthernetRingIoV3Config_TxAddr9 {
            get {
                return ResourceManager.GetString("EthernetRingIoV3Config_TxAddr9", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchBusV25Config_RxBusAddr {
            get {
                return ResourceManager.GetString("EthernetSwitchBusV25Config_RxBusAddr", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchBusV25Config_TcpPortBus {
            get {
                return ResourceManager.GetString("EthernetSwitchBusV25Config_TcpPortBus", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchBusV25Config_TxBusAddr1 {
            get {
                return ResourceManager.GetString("EthernetSwitchBusV25Config_TxBusAddr1", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchBusV25Config_TxBusAddr2 {
            get {
                return ResourceManager.GetString("EthernetSwitchBusV25Config_TxBusAddr2", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchBusV25Config_TxBusAddr3 {
            get {
                return ResourceManager.GetString("EthernetSwitchBusV25Config_TxBusAddr3", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchBusV25Config_TxBusAddr4 {
            get {
                return ResourceManager.GetString("EthernetSwitchBusV25Config_TxBusAddr4", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchBusV25Config_TxBusAddr5 {
            get {
                return ResourceManager.GetString("EthernetSwitchBusV25Config_TxBusAddr5", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchIoV25Config_EnableVoltageTx {
            get {
                return ResourceManager.GetString("EthernetSwitchIoV25Config_EnableVoltageTx", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchIoV25Config_RingIoCompatibility {
            get {
                return ResourceManager.GetString("EthernetSwitchIoV25Config_RingIoCompatibility", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchIoV25Config_RxIoAddr {
            get {
                return ResourceManager.GetString("EthernetSwitchIoV25Config_RxIoAddr", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchIoV25Config_SegmentId {
            get {
                return ResourceManager.GetString("EthernetSwitchIoV25Config_SegmentId", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchIoV25Config_TxIoAddr1 {
            get {
                return ResourceManager.GetString("EthernetSwitchIoV25Config_TxIoAddr1", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchIoV25Config_TxIoAddr2 {
            get {
                return ResourceManager.GetString("EthernetSwitchIoV25Config_TxIoAddr2", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchIoV25Config_TxIoAddr3 {
            get {
                return ResourceManager.GetString("EthernetSwitchIoV25Config_TxIoAddr3", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchIoV25Config_TxIoAddr4 {
            get {
                return ResourceManager.GetString("EthernetSwitchIoV25Config_TxIoAddr4", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchIoV25Config_TxIoAddr5 {
            get {
                return ResourceManager.GetString("EthernetSwitchIoV25Config_TxIoAddr5", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchIoV41Config_RxIoAddr {
            get {
                return ResourceManager.GetString("EthernetSwitchIoV41Config_RxIoAddr", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchIoV41Config_TxIoAddr1 {
            get {
                return ResourceManager.GetString("EthernetSwitchIoV41Config_TxIoAddr1", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchIoV41Config_TxIoAddr2 {
            get {
                return ResourceManager.GetString("EthernetSwitchIoV41Config_TxIoAddr2", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchIoV41Config_TxIoAddr3 {
            get {
                return ResourceManager.GetString("EthernetSwitchIoV41Config_TxIoAddr3", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchIoV41Config_TxIoAddr4 {
            get {
                return ResourceManager.GetString("EthernetSwitchIoV41Config_TxIoAddr4", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchIoV41Config_TxIoAddr5 {
            get {
                return ResourceManager.GetString("EthernetSwitchIoV41Config_TxIoAddr5", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchV25Config_EnableVoltageTx {
            get {
                return ResourceManager.GetString("EthernetSwitchV25Config_EnableVoltageTx", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchV25Config_RingIoCompatibility {
            get {
                return ResourceManager.GetString("EthernetSwitchV25Config_RingIoCompatibility", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchV25Config_RxBusAddr {
            get {
                return ResourceManager.GetString("EthernetSwitchV25Config_RxBusAddr", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchV25Config_RxIoAddr {
            get {
                return ResourceManager.GetString("EthernetSwitchV25Config_RxIoAddr", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchV25Config_SegmentId {
            get {
                return ResourceManager.GetString("EthernetSwitchV25Config_SegmentId", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchV25Config_TcpPortBus {
            get {
                return ResourceManager.GetString("EthernetSwitchV25Config_TcpPortBus", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchV25Config_TxBusAddr1 {
            get {
                return ResourceManager.GetString("EthernetSwitchV25Config_TxBusAddr1", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchV25Config_TxBusAddr2 {
            get {
                return ResourceManager.GetString("EthernetSwitchV25Config_TxBusAddr2", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchV25Config_TxBusAddr3 {
            get {
                return ResourceManager.GetString("EthernetSwitchV25Config_TxBusAddr3", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchV25Config_TxBusAddr4 {
            get {
                return ResourceManager.GetString("EthernetSwitchV25Config_TxBusAddr4", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchV25Config_TxBusAddr5 {
            get {
                return ResourceManager.GetString("EthernetSwitchV25Config_TxBusAddr5", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchV25Config_TxIoAddr1 {
            get {
                return ResourceManager.GetString("EthernetSwitchV25Config_TxIoAddr1", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchV25Config_TxIoAddr2 {
            get {
                return ResourceManager.GetString("EthernetSwitchV25Config_TxIoAddr2", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchV25Config_TxIoAddr3 {
            get {
                return ResourceManager.GetString("EthernetSwitchV25Config_TxIoAddr3", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchV25Config_TxIoAddr4 {
            get {
                return ResourceManager.GetString("EthernetSwitchV25Config_TxIoAddr4", resourceCulture);
            }
        }
        
        internal static string EthernetSwitchV25Config_TxIoAddr5 {
            get {
                return ResourceManager.GetString("EthernetSwitchV25Config_TxIoAddr5", resourceCulture);
            }
        }
        
        internal static string EzsinAllTrapTableConfig_Enabled {
            get {
                return ResourceManager.GetString("EzsinAllTrapTableConfig_Enabled", resourceCulture);
            }
        }
        
        internal static string EzsinTrapTableConfig_Alarm {
            get {
                return ResourceManager.GetString("EzsinTrapTableConfig_Alarm", resourceCulture);
            }
        }
        
        internal static string EzsinTrapTableConfig_Enabled {
            get {
                return ResourceManager.GetString("EzsinTrapTableConfig_Enabled", resourceCulture);
            }
        }
        
        internal static string EzsinTrapTableConfig_Failure {
            get {
                return ResourceManager.GetString("EzsinTrapTableConfig_Failure", resourceCulture);
            }
        }
        
        internal static string EzsinTrapTableConfig_HighResistance {
            get {
                return ResourceManager.GetString("EzsinTrapTableConfig_HighResistance", resourceCulture);
            }
        }
        
        internal static string EzsinTrapTableConfig_LowResistance {
            get {
                return ResourceManager.GetString("EzsinTrapTableConfig_LowResistance", resourceCulture);
            }
        }
        
        internal static string EzsinTrapTableConfig_Masking {
            get {
                return ResourceManager.GetString("EzsinTrapTableConfig_Masking", resourceCulture);
            }
        }
        
        internal static string EzsinTrapTableConfig_NormalState {
            get {
                return ResourceManager.GetString("EzsinTrapTableConfig_NormalState", resourceCulture);
            }
        }
        
        internal static string EzsinTrapTableConfig_SabotageGround {
            get {
                return ResourceManager.GetString("EzsinTrapTableConfig_SabotageGround", resourceCulture);
            }
        }
        
        internal static string EzsinTrapTableConfig_SabotageShort {
            get {
                return ResourceManager.GetString("EzsinTrapTableConfig_SabotageShort", resourceCulture);
            }
        }
        
        internal static string IgmpV24Config_Enabled {
            get {
                return ResourceManager.GetString("IgmpV24Config_Enabled", resourceCulture);
            }
        }
        
        internal static string InputDigConfig_Label {
            get {
                return ResourceManager.GetString("InputDigConfig_Label", resourceCulture);
            }
        }
        
        internal static string InputDigConfig_Negation {
            get {
                return ResourceManager.GetString("InputDigConfig_Negation", resourceCulture);
            }
        }
        
        internal static string InputDigConfig_PulseDurationMin {
            get {
                return ResourceManager.GetString("InputDigConfig_PulseDurationMin", resourceCulture);
            }
        }
        
        internal static string InputEzsConfig_Alarm {
            get {
                return ResourceManager.GetString("InputEzsConfig_Alarm", resourceCulture);
            }
        }
        
        internal static string InputEzsConfig_Enabled {
            get {
                return ResourceManager.GetString("InputEzsConfig_Enabled", resourceCulture);
            }
        }
        
        internal static string InputEzsConfig_Failure {
            get {
                return ResourceManager.GetString("InputEzsConfig_Failure", resourceCulture);
            }
        }
        
        internal static string InputEzsConfig_HighResistance {
            get {
                return ResourceManager.GetString("InputEzsConfig_HighResistance", resourceCulture);
            }
        }
        
        internal static string InputEzsConfig_Label {
            get {
                return ResourceManager.GetString("InputEzsConfig_Label", resourceCulture);
            }
        }
        
        internal static string InputEzsConfig_LowResistance {
            get {
                return ResourceManager.GetString("InputEzsConfig_LowResistance", resourceCulture);
            }
        }
        
        internal static string InputEzsConfig_Masking {
            get {
                return ResourceManager.GetString("InputEzsConfig_Masking", resourceCulture);
            }
        }
        
        internal static string InputEzsConfig_Mode {
            get {
                return ResourceManager.GetString("InputEzsConfig_Mode", resourceCulture);
            }
        }
        
        internal static string InputEzsConfig_NormalState {
            get {
                return ResourceManager.GetString("InputEzsConfig_NormalState", resourceCulture);
            }
        }
        
        internal static string InputEzsConfig_SabotageGround {
            get {
                return ResourceManager.GetString("InputEzsConfig_SabotageGround", resourceCulture);
            }
        }
        
        internal static string InputEzsConfig_SabotageShort {
            get {
                return ResourceManager.GetString("InputEzsConfig_SabotageShort", resourceCulture);
            }
        }
        
        internal static string InputPinEvaConfig_Index {
            get {
                return ResourceManager.GetString("InputPinEvaConfig_Index", resourceCulture);
            }
        }
        
        internal static string InputPinEvaConfig_Negation {
            get {
                return ResourceManager.GetString("InputPinEvaConfig_Negation", resourceCulture);
            }
        }
        
        internal static string InputPinEvaConfig_PinDevice {
            get {
                return ResourceManager.GetString("InputPinEvaConfig_PinDevice", resourceCulture);
            }
        }
        
        internal static string InputPinEvaConfig_PinName {
            get {
                return ResourceManager.GetString("InputPinEvaConfig_PinName", resourceCulture);
            }
        }
        
        internal static string InputPinRingIoConfig_Description {
            get {
                return ResourceManager.GetString("InputPinRingIoConfig_Description", resourceCulture);
            }
        }
        
        internal static string InputPinRingIoConfig_Index {
            get {
                return ResourceManager.GetString("InputPinRingIoConfig_Index", resourceCulture);
            }
        }
        
        internal static string InputPinRingIoConfig_Key {
            get {
                return ResourceManager.GetString("InputPinRingIoConfig_Key", resourceCulture);
            }
        }
        
        internal static string InputPinRingIoConfig_Negation {
            get {
                return ResourceManager.GetString("InputPinRingIoConfig_Negation", resourceCulture);
            }
        }
        
        internal static string InputPinRingIoConfig_PinDevice {
            get {
                return ResourceManager.GetString("InputPinRingIoConfig_PinDevice", resourceCulture);
            }
        }
        
        internal static string InputPinRingIoConfig_PinName {
            get {
                return ResourceManager.GetString("InputPinRingIoConfig_PinName", resourceCulture);
            }
        }
        
        internal static string InputPinRingIoConfig_PulseDurationMin {
            get {
                return ResourceManager.GetString("InputPinRingIoConfig_PulseDurationMin", resourceCulture);
            }
        }
        
        internal static string IpIxnerenConfig_Gw {
            get {
                return ResourceManager.GetString("IpIxnerenConfig_Gw", resourceCulture);
            }
        }
        
        internal static string IpIxnerenConfig_IcmpReply {
            get {
                return ResourceManager.GetString("IpIxnerenConfig_IcmpReply", resourceCulture);
            }
        }
        
        internal static string IpIxnerenConfig_Ip {
            get {
                return ResourceManager.GetString("IpIxnerenConfig_Ip", resourceCulture);
            }
        }
        
        internal static string IpIxnerenConfig_IpManagement {
            get {
                return ResourceManager.GetString("IpIxnerenConfig_IpManagement", resourceCulture);
            }
        }
        
        internal static string IpIxnerenConfig_Mac {
            get {
                return ResourceManager.GetString("IpIxnerenConfig_Mac", resourceCulture);
            }
        }
        
        internal static string IpIxnerenConfig_Mask {
            get {
                return ResourceManager.GetString("IpIxnerenConfig_Mask", resourceCulture);
            }
        }
        
        internal static string IpIxnerenConfigV50_Gw {
            get {
                return ResourceManager.GetString("IpIxnerenConfigV50_Gw", resourceCulture);
            }
        }
        
        internal static string IpIxnerenConfigV50_IcmpReply {
            get {
                return ResourceManager.GetString("IpIxnerenConfigV50_IcmpReply", resourceCulture);
            }
        }
        
        internal static string IpIxnerenConfigV50_Ip {
            get {
                return ResourceManager.GetString("IpIxnerenConfigV50_Ip", resourceCulture);
            }
        }
        
        internal static string IpIxnerenConfigV50_IpManagement {
            get {
                return ResourceManager.GetString("IpIxnerenConfigV50_IpManagement", resourceCulture);
            }
        }
        
        internal static string IpIxnerenConfigV50_Mac {
            get {
                return ResourceManager.GetString("IpIxnerenConfigV50_Mac", resourceCulture);
            }
        }
        
        internal static string IpIxnerenConfigV50_Mask {
            get {
                return ResourceManager.GetString("IpIxnerenConfigV50_Mask", resourceCulture);
            }
        }
        
        internal static string IpIxnerenEipiConfig_Gw {
            get {
                return ResourceManager.GetString("IpIxnerenEipiConfig_Gw", resourceCulture);
            }
        }
        
        internal static string IpIxnerenEipiConfig_IcmpReply {
            get {
                return ResourceManager.GetString("IpIxnerenEipiConfig_IcmpReply", resourceCulture);
            }
        }
        
        internal static string IpIxnerenEipiConfig_Ip {
            get {
                return ResourceManager.GetString("IpIxnerenEipiConfig_Ip", resourceCulture);
            }
        }
        
        internal static string IpIxnerenEipiConfig_IpManagement {
            get {
                return ResourceManager.GetString("IpIxnerenEipiConfig_IpManagement", resourceCulture);
            }
        }
        
        internal static string IpIxnerenEipiConfig_Mask {
            get {
                return ResourceManager.GetString("IpIxnerenEipiConfig_Mask", resourceCulture);
            }
        }
        
        internal static string IpIxnerenEipiConfig_UseDhcp {
            get {
                return ResourceManager.GetString("IpIxnerenEipiConfig_UseDhcp", resourceCulture);
            }
        }
        
        internal static string IpIxnerenEipiConfig_VlanEnabled {
            get {
                return ResourceManager.GetString("IpIxnerenEipiConfig_VlanEnabled", resourceCulture);
            }
        }
        
        internal static string IpIxnerenEipiConfig_VlanId {
            get {
                return ResourceManager.GetString("IpIxnerenEipiConfig_VlanId", resourceCulture);
            }
        }
        
        internal static string IpIxnerenEipiConfig_VlanPriority {
            get {
                return ResourceManager.GetString("IpIxnerenEipiConfig_VlanPriority", resourceCulture);
            }
        }
        
        internal static string IpIxnerenEvaConfig_Gw {
            get {
                return ResourceManager.GetString("IpIxnerenEvaConfig_Gw", resourceCulture);
            }
        }
        
        internal static string IpIxnerenEvaConfig_IcmpReply {
            get {
                return ResourceManager.GetString("IpIxnerenEvaConfig_IcmpReply", resourceCulture);
            }
        }
        
        internal static string IpIxnerenEvaConfig_Ip {
            get {
                return ResourceManager.GetString("IpIxnerenEvaConfig_Ip", resourceCulture);
            }
        }
        
        internal static string IpIxnerenEvaConfig_IpManagement {
            get {
                return ResourceManager.GetString("IpIxnerenEvaConfig_IpManagement", resourceCulture);
            }
        }
        
        internal static string IpIxnerenEvaConfig_Mask {
            get {
                return ResourceManager.GetString("IpIxnerenEvaConfig_Mask", resourceCulture);
            }
        }
        
        internal static string IpIxnerenEvaConfig_UseDhcp {
            get {
                return ResourceManager.GetString("IpIxnerenEvaConfig_UseDhcp", resourceCulture);
            }
        }
        
        internal static string IpWatchSwitchConfig_Index {
            get {
                return ResourceManager.GetString("IpWatchSwitchConfig_Index", resourceCulture);
            }
        }
        
        internal static string IpWatchSwitchConfig_Ip {
            get {
                return ResourceManager.GetString("IpWatchSwitchConfig_Ip", resourceCulture);
            }
        }
        
        internal static string IpWatchSwitchConfig_Retry {
            get {
                return ResourceManager.GetString("IpWatchSwitchConfig_Retry", resourceCulture);
            }
        }
        
        internal static string IpWatchSwitchPoeConfig_Index {
            get {
                return ResourceManager.GetString("IpWatchSwitchPoeConfig_Index", resourceCulture);
            }
        }
        
        internal static string IpWatchSwitchPoeConfig_Ip {
            get {
                return ResourceManager.GetString("IpWatchSwitchPoeConfig_Ip", resourceCulture);
            }
        }
        
        internal static string IpWatchSwitchPoeConfig_RestartPoe {
            get {
                return ResourceManager.GetString("IpWatchSwitchPoeConfig_RestartPoe", resourceCulture);
            }
        }
        
        internal static string IpWatchSwitchPoeConfig_Retry {
            get {
                return ResourceManager.GetString("IpWatchSwitchPoeConfig_Retry", resourceCulture);
            }
        }
        
        internal static string IpWatchTrapTableConfig_StatusChanged {
            get {
                return ResourceManager.GetString("IpWatchTrapTableConfig_StatusChanged", resourceCulture);
            }
        }
        
        internal static string SelrovoActionTableConfig_Bit {
            get {
                return ResourceManager.GetString("SelrovoActionTableConfig_Bit", resourceCulture);
            }
        }
        
        internal static string SelrovoActionTableConfig_IdDev {
            get {
                return ResourceManager.GetString("SelrovoActionTableConfig_IdDev", resourceCulture);
            }
        }
        
        internal static string SelrovoActionTableConfig_Reg {
            get {
                return ResourceManager.GetString("SelrovoActionTableConfig_Reg", resourceCulture);
            }
        }
        
        internal static string SelrovoDevicesV01Config_DeviceList {
            get {
                return ResourceManager.GetString("SelrovoDevicesV01Config_DeviceList", resourceCulture);
            }
        }
        
        internal static string SelrovoEventTableConfig_Bit {
            get {
                return ResourceManager.GetString("SelrovoEventTableConfig_Bit", resourceCulture);
            }
        }
        
        internal static string SelrovoEventTableConfig_IdDev {
            get {
                return ResourceManager.GetString("SelrovoEventTableConfig_IdDev", resourceCulture);
            }
        }
        
        internal static string SelrovoEventTableConfig_Reg {
            get {
                return ResourceManager.GetString("SelrovoEventTableConfig_Reg", resourceCulture);
            }
        }
        
        internal static string SelrovoGeneralV04Config_AutostartEnabled {
            get {
                return ResourceManager.GetString("SelrovoGeneralV04Config_AutostartEnabled", resourceCulture);
            }
        }
        
        internal static string SelrovoGeneralV04Config_DeviceList {
            get {
                return ResourceManager.GetString("SelrovoGeneralV04Config_DeviceList", resourceCulture);
            }
        }
        
        internal static string SelrovoGeneralV04Config_Enabled {
            get {
                return ResourceManager.GetString("SelrovoGeneralV04Config_Enabled", resourceCulture);
            }
        }
        
        internal static string SelrovoGeneralV04Config_EventWrite {
            get {
                return ResourceManager.GetString("SelrovoGeneralV04Config_EventWrite", resourceCulture);
            }
        }
        
        internal static string SelrovoGeneralV04Config_Scan {
            get {
                return ResourceManager.GetString("SelrovoGeneralV04Config_Scan", resourceCulture);
            }
        }
        
        internal static string SelrovoGeneralV04Config_Start {
            get {
                return ResourceManager.GetString("SelrovoGeneralV04Config_Start", resourceCulture);
            }
        }
        
        internal static string SelrovoGeneralV04Config_Stop {
            get {
                return ResourceManager.GetString("SelrovoGeneralV04Config_Stop", resourceCulture);
            }
        }
        
        internal static string SelrovoGeneralV04Config_SyslogEnabled {
            get {
                return ResourceManager.GetString("SelrovoGeneralV04Config_SyslogEnabled", resourceCulture);
            }
        }
        
        internal static string SelrovoGeneralV50ConfigBus1_EnabledBUS1 {
            get {
                return ResourceManager.GetString("SelrovoGeneralV50ConfigBus1_EnabledBUS1", resourceCulture);
            }
        }
        
        internal static string SelrovoGeneralV50ConfigBus1_EventWrite {
            get {
                return ResourceManager.GetString("SelrovoGeneralV50ConfigBus1_EventWrite", resourceCulture);
            }
        }
        
        internal static string SelrovoGeneralV50ConfigBus1_SyslogEnabled {
            get {
                return ResourceManager.GetString("SelrovoGeneralV50ConfigBus1_SyslogEnabled", resourceCulture);
            }
        }
        
        internal static string SelrovoGeneralV50ConfigBus12_EnabledBUS1 {
            get {
                return ResourceManager.GetString("SelrovoGeneralV50ConfigBus12_EnabledBUS1", resourceCulture);
            }
        }
        
        internal static string SelrovoGeneralV50ConfigBus12_EnabledBUS2 {
            get {
                return ResourceManager.GetString("SelrovoGeneralV50ConfigBus12_EnabledBUS2", resourceCulture);
            }
        }
        
        internal static string SelrovoGeneralV50ConfigBus12_EventWrite {
            get {
                return ResourceManager.GetString("SelrovoGeneralV50ConfigBus12_EventWrite", resourceCulture);
            }
        }
        
        internal static string SelrovoGeneralV50ConfigBus12_SyslogEnabled {
            get {
                return ResourceManager.GetString("SelrovoGeneralV50ConfigBus12_SyslogEnabled", resourceCulture);
            }
        }
        
        internal static string SelrovoGeneralV50ConfigBus2_EnabledBUS2 {
            get {
                return ResourceManager.GetString("SelrovoGeneralV50ConfigBus2_EnabledBUS2", resourceCulture);
            }
        }
        
        internal static string SelrovoGeneralV50ConfigBus2_EventWrite {
            get {
                return ResourceManager.GetString("SelrovoGeneralV50ConfigBus2_EventWrite", resourceCulture);
            }
        }
        
        internal static string SelrovoGeneralV50ConfigBus2_SyslogEnabled {
            get {
                return ResourceManager.GetString("SelrovoGeneralV50ConfigBus2_SyslogEnabled", resourceCulture);
            }
        }
        
        internal static string OutputDigConfig_Label {
            get {
                return ResourceManager.GetString("OutputDigConfig_Label", resourceCulture);
            }
        }
        
        internal static string OutputDigConfig_Negation {
            get {
                return ResourceManager.GetString("OutputDigConfig_Negation", resourceCulture);
            }
        }
        
        internal static string OutputDigConfig_Override {
            get {
                return ResourceManager.GetString("OutputDigConfig_Override", resourceCulture);
            }
        }
        
        internal static string OutputDigConfig_PulseDuration {
            get {
                return ResourceManager.GetString("OutputDigConfig_PulseDuration", resourceCulture);
            }
        }
        
        internal static string OutputDigConfig_ValueOverride {
            get {
                return ResourceManager.GetString("OutputDigConfig_ValueOverride", resourceCulture);
            }
        }
        
        internal static string OutputPinEva2Config_FromIp {
            get {
                return ResourceManager.GetString("OutputPinEva2Config_FromIp", resourceCulture);
            }
        }
        
        internal static string OutputPinEva2Config_FromPin {
            get {
                return ResourceManager.GetString("OutputPinEva2Config_FromPin", resourceCulture);
            }
        }
        
        internal static string OutputPinEva2Config_Index {
            get {
                return ResourceManager.GetString("OutputPinEva2Config_Index", resourceCulture);
            }
        }
        
        internal static string OutputPinEva2Config_Negation {
            get {
                return ResourceManager.GetString("OutputPinEva2Config_Negation", resourceCulture);
            }
        }
        
        internal static string OutputPinEva2Config_PinDevice {
            get {
                return ResourceManager.GetString("OutputPinEva2Config_PinDevice", resourceCulture);
            }
        }
        
        internal static string OutputPinEva2Config_PinName {
            get {
                return ResourceManager.GetString("OutputPinEva2Config_PinName", resourceCulture);
            }
        }
        
        internal static string OutputPinEvaConfig_FromInput {
            get {
                return ResourceManager.GetString("OutputPinEvaConfig_FromInput", resourceCulture);
            }
        }
        
        internal static string OutputPinEvaConfig_Index {
            get {
                return ResourceManager.GetString("OutputPinEvaConfig_Index", resourceCulture);
            }
        }
        
        internal static string OutputPinEvaConfig_Negation {
            get {
                return ResourceManager.GetString("OutputPinEvaConfig_Negation", resourceCulture);
            }
        }
        
        internal static string OutputPinEvaConfig_PinDevice {
            get {
                return ResourceManager.GetString("OutputPinEvaConfig_PinDevice", resourceCulture);
            }
        }
        
        internal static string OutputPinEvaConfig_PinName {
            get {
                return ResourceManager.GetString("OutputPinEvaConfig_PinName", resourceCulture);
            }
        }
        
        internal static string OutputPinRingIoConfig_Description {
            get {
                return ResourceManager.GetString("OutputPinRingIoConfig_Description", resourceCulture);
            }
        }
        
        internal static string OutputPinRingIoConfig_Index {
            get {
                return ResourceManager.GetString("OutputPinRingIoConfig_Index", resourceCulture);
            }
        }
        
        internal static string OutputPinRingIoConfig_Key {
            get {
                return ResourceManager.GetString("OutputPinRingIoConfig_Key", resourceCulture);
            }
        }
        
        internal static string OutputPinRingIoConfig_Negation {
            get {
                return ResourceManager.GetString("OutputPinRingIoConfig_Negation", resourceCulture);
            }
        }
        
        internal static string OutputPinRingIoConfig_Override {
            get {
                return ResourceManager.GetString("OutputPinRingIoConfig_Override", resourceCulture);
            }
        }
        
        internal static string OutputPinRingIoConfig_PinDevice {
            get {
                return ResourceManager.GetString("OutputPinRingIoConfig_PinDevice", resourceCulture);
            }
        }
        
        internal static string OutputPinRingIoConfig_PinName {
            get {
                return ResourceManager.GetString("OutputPinRingIoConfig_PinName", resourceCulture);
            }
        }
        
        internal static string OutputPinRingIoConfig_PulseDuration {
            get {
                return ResourceManager.GetString("OutputPinRingIoConfig_PulseDuration", resourceCulture);
            }
        }
        
        internal static string OutputPinRingIoConfig_ValueOverride {
            get {
                return ResourceManager.GetString("OutputPinRingIoConfig_ValueOverride", resourceCulture);
            }
        }
        
        internal static string OutputRemapEvaConfig_Negation {
            get {
                return ResourceManager.GetString("OutputRemapEvaConfig_Negation", resourceCulture);
            }
        }
        
        internal static string OutputRemapEvaConfig_ReceiveTimeout {
            get {
                return ResourceManager.GetString("OutputRemapEvaConfig_ReceiveTimeout", resourceCulture);
            }
        }
        
        internal static string OutputRemapSwitchConfig_IpWatchdog {
            get {
                return ResourceManager.GetString("OutputRemapSwitchConfig_IpWatchdog", resourceCulture);
            }
        }
        
        internal static string OutputRemapSwitchConfig_PortActive {
            get {
                return ResourceManager.GetString("OutputRemapSwitchConfig_PortActive", resourceCulture);
            }
        }
        
        internal static string PortAtu6097Config_EgressMode {
            get {
                return ResourceManager.GetString("PortAtu6097Config_EgressMode", resourceCulture);
            }
        }
        
        internal static string PortAtu6097Config_LearnDisable {
            get {
                return ResourceManager.GetString("PortAtu6097Config_LearnDisable", resourceCulture);
            }
        }
        
        internal static string PortAtu6097Config_MapUsingDa {
            get {
                return ResourceManager.GetString("PortAtu6097Config_MapUsingDa", resourceCulture);
            }
        }
        
        internal static string PortAtu6097Config_PortAssociation {
            get {
                return ResourceManager.GetString("PortAtu6097Config_PortAssociation", resourceCulture);
            }
        }
        
        internal static string PortAtuBbConfig_EgressMode {
            get {
                return ResourceManager.GetString("PortAtuBbConfig_EgressMode", resourceCulture);
            }
        }
        
        internal static string PortAtuBbConfig_LearnDisable {
            get {
                return ResourceManager.GetString("PortAtuBbConfig_LearnDisable", resourceCulture);
            }
        }
        
        internal static string PortAtuBbConfig_MapUsingDa {
            get {
                return ResourceManager.GetString("PortAtuBbConfig_MapUsingDa", resourceCulture);
            }
        }
        
        internal static string PortAtuBbConfig_PortAssociation {
            get {
                return ResourceManager.GetString("PortAtuBbConfig_PortAssociation", resourceCulture);
            }
        }
        
        internal static string PortControl1000TBbConfig_Advertise1000Fdx {
            get {
                return ResourceManager.GetString("PortControl1000TBbConfig_Advertise1000Fdx", resourceCulture);
            }
        }
        
        internal static string PortControl1000TBbConfig_Advertise1000Hdx {
            get {
                return ResourceManager.GetString("PortControl1000TBbConfig_Advertise1000Hdx", resourceCulture);
            }
        }
        
        internal static string PortControl1000TBbConfig_Advertise100Fdx {
            get {
                return ResourceManager.GetString("PortControl1000TBbConfig_Advertise100Fdx", resourceCulture);
            }
        }
        
        internal static string PortControl1000TBbConfig_Advertise100Hdx {
            get {
                return ResourceManager.GetString("PortControl1000TBbConfig_Advertise100Hdx", resourceCulture);
            }
        }
        
        internal static string PortControl1000TBbConfig_Advertise10Fdx {
            get {
                return ResourceManager.GetString("PortControl1000TBbConfig_Advertise10Fdx", resourceCulture);
            }
        }
        
        internal static string PortControl1000TBbConfig_Advertise10Hdx {
            get {
                return ResourceManager.GetString("PortControl1000TBbConfig_Advertise10Hdx", resourceCulture);
            }
        }
        
        internal static string PortControl1000TBbConfig_AutoMdi {
            get {
                return ResourceManager.GetString("PortControl1000TBbConfig_AutoMdi", resourceCulture);
            }
        }
        
        internal static string PortControl1000TBbConfig_AutoNeg {
            get {
                return ResourceManager.GetString("PortControl1000TBbConfig_AutoNeg", resourceCulture);
            }
        }
        
        internal static string PortControl1000TBbConfig_ForcedMdi {
            get {
                return ResourceManager.GetString("PortControl1000TBbConfig_ForcedMdi", resourceCulture);
            }
        }
        
        internal static string PortControl1000TBbConfig_ForcedSpeed {
            get {
                return ResourceManager.GetString("PortControl1000TBbConfig_ForcedSpeed", resourceCulture);
            }
        }
        
        internal static string PortControl1000TBbConfig_PowerDown {
            get {
                return ResourceManager.GetString("PortControl1000TBbConfig_PowerDown", resourceCulture);
            }
        }
        
        internal static string PortControl1000TConfig_Advertise1000Fdx {
            get {
                return ResourceManager.GetString("PortControl1000TConfig_Advertise1000Fdx", resourceCulture);
            }
        }
        
        internal static string PortControl1000TConfig_Advertise1000Hdx {
            get {
                return ResourceManager.GetString("PortControl1000TConfig_Advertise1000Hdx", resourceCulture);
            }
        }
        
        internal static string PortControl1000TConfig_Advertise100Fdx {
            get {
                return ResourceManager.GetString("PortControl1000TConfig_Advertise100Fdx", resourceCulture);
            }
        }
        
        internal static string PortControl1000TConfig_Advertise100Hdx {
            get {
                return ResourceManager.GetString("PortControl1000TConfig_Advertise100Hdx", resourceCulture);
            }
        }
        
        internal static string PortControl1000TConfig_Advertise10Fdx {
            get {
                return ResourceManager.GetString("PortControl1000TConfig_Advertise10Fdx", resourceCulture);
            }
        }
        
        internal static string PortControl1000TConfig_Advertise10Hdx {
            get {
                return ResourceManager.GetString("PortControl1000TConfig_Advertise10Hdx", resourceCulture);
            }
        }
        
        internal static string PortControl1000TConfig_AutoMdi {
            get {
                return ResourceManager.GetString("PortControl1000TConfig_AutoMdi", resourceCulture);
            }
        }
        
        internal static string PortControl1000TConfig_AutoNeg {
            get {
                return ResourceManager.GetString("PortControl1000TConfig_AutoNeg", resourceCulture);
            }
        }
        
        internal static string PortControl1000TConfig_ForcedMdi {
            get {
                return ResourceManager.GetString("PortControl1000TConfig_ForcedMdi", resourceCulture);
            }
        }
        
        internal static string PortControl1000TConfig_ForcedSpeed {
            get {
                return ResourceManager.GetString("PortControl1000TConfig_ForcedSpeed", resourceCulture);
            }
        }
        
        internal static string PortControl1000TConfig_PowerDown {
            get {
                return ResourceManager.GetString("PortControl1000TConfig_PowerDown", resourceCulture);
            }
        }
        
        internal static string PortControl1000TJumboConfig_Advertise1000Fdx {
            get {
                return ResourceManager.GetString("PortControl1000TJumboConfig_Advertise1000Fdx", resourceCulture);
            }
        }
        
        internal static string PortControl1000TJumboConfig_Advertise1000Hdx {
            get {
                return ResourceManager.GetString("PortControl1000TJumboConfig_Advertise1000Hdx", resourceCulture);
            }
        }
        
        internal static string PortControl1000TJumboConfig_Advertise100Fdx {
            get {
                return ResourceManager.GetString("PortControl1000TJumboConfig_Advertise100Fdx", resourceCulture);
            }
        }
        
        internal static string PortControl1000TJumboConfig_Advertise100Hdx {
            get {
                return ResourceManager.GetString("PortControl1000TJumboConfig_Advertise100Hdx", resourceCulture);
            }
        }
        
        internal static string PortControl1000TJumboConfig_Advertise10Fdx {
            get {
                return ResourceManager.GetString("PortControl1000TJumboConfig_Advertise10Fdx", resourceCulture);
            }
        }
        
        internal static string PortControl1000TJumboConfig_Advertise10Hdx {
            get {
                return ResourceManager.GetString("PortControl1000TJumboConfig_Advertise10Hdx", resourceCulture);
            }
        }
        
        internal static string PortControl1000TJumboConfig_AutoMdi {
            get {
                return ResourceManager.GetString("PortControl1000TJumboConfig_AutoMdi", resourceCulture);
            }
        }
        
        internal static string PortControl1000TJumboConfig_AutoNeg {
            get {
                return ResourceManager.GetString("PortControl1000TJumboConfig_AutoNeg", resourceCulture);
            }
        }
        
        internal static string PortControl1000TJumboConfig_ForcedMdi {
            get {
                return ResourceManager.GetString("PortControl1000TJumboConfig_ForcedMdi", resourceCulture);
            }
        }
        
        internal static string PortControl1000TJumboConfig_ForcedSpeed {
            get {
                return ResourceManager.GetString("PortControl1000TJumboConfig_ForcedSpeed", resourceCulture);
            }
        }
        
        internal static string PortControl1000TJumboConfig_Jumbo {
            get {
                return ResourceManager.GetString("PortControl1000TJumboConfig_Jumbo", resourceCulture);
            }
        }
        
        internal static string PortControl1000TJumboConfig_PowerDown {
            get {
                return ResourceManager.GetString("PortControl1000TJumboConfig_PowerDown", resourceCulture);
            }
        }
        
        internal static string PortControl100TxConfig_Advertise100Fdx {
            get {
                return ResourceManager.GetString("PortControl100TxConfig_Advertise100Fdx", resourceCulture);
            }
        }
        
        internal static string PortControl100TxConfig_Advertise100Hdx {
            get {
                return ResourceManager.GetString("PortControl100TxConfig_Advertise100Hdx", resourceCulture);
            }
        }
        
        internal static string PortControl100TxConfig_Advertise10Fdx {
            get {
                return ResourceManager.GetString("PortControl100TxConfig_Advertise10Fdx", resourceCulture);
            }
        }
        
        internal static string PortControl100TxConfig_Advertise10Hdx {
            get {
                return ResourceManager.GetString("PortControl100TxConfig_Advertise10Hdx", resourceCulture);
            }
        }
        
        internal static string PortControl100TxConfig_AutoMdi {
            get {
                return ResourceManager.GetString("PortControl100TxConfig_AutoMdi", resourceCulture);
            }
        }
        
        internal static string PortControl100TxConfig_AutoNeg {
            get {
                return ResourceManager.GetString("PortControl100TxConfig_AutoNeg", resourceCulture);
            }
        }
        
        internal static string PortControl100TxConfig_ForcedMdi {
            get {
                return ResourceManager.GetString("PortControl100TxConfig_ForcedMdi", resourceCulture);
            }
        }
        
        internal static string PortControl100TxConfig_ForcedSpeed {
            get {
                return ResourceManager.GetString("PortControl100TxConfig_ForcedSpeed", resourceCulture);
            }
        }
        
        internal static string PortControl100TxConfig_PowerDown {
            get {
                return ResourceManager.GetString("PortControl100TxConfig_PowerDown", resourceCulture);
            }
        }
        
        internal static string PortPoe2384Status_Active {
            get {
                return ResourceManager.GetString("PortPoe2384Status_Active", resourceCulture);
            }
        }
        
        internal static string PortPoe2384Status_Current {
            get {
                return ResourceManager.GetString("PortPoe2384Status_Current", resourceCulture);
            }
        }
        
        internal static string PortPoe2384Status_Temperature {
            get {
                return ResourceManager.GetString("PortPoe2384Status_Temperature", resourceCulture);
            }
        }
        
        internal static string PortPoe2384Status_Voltage {
            get {
                return ResourceManager.GetString("PortPoe2384Status_Voltage", resourceCulture);
            }
        }
        
        internal static string PortPoe2384V14Config_Enabled {
            get {
                return ResourceManager.GetString("PortPoe2384V14Config_Enabled", resourceCulture);
            }
        }
        
        internal static string PortPoe2384V20Config_Enabled {
            get {
                return ResourceManager.GetString("PortPoe2384V20Config_Enabled", resourceCulture);
            }
        }
        
        internal static string PortPoe2384V20Config_IgnoreDiscovery {
            get {
                return ResourceManager.GetString("PortPoe2384V20Config_IgnoreDiscovery", resourceCulture);
            }
        }
        
        internal static string PortPoe2384V24Config_Enabled {
            get {
                return ResourceManager.GetString("PortPoe2384V24Config_Enabled", resourceCulture);
            }
        }
        
        internal static string PortPoe2384V24Config_EnabledPoePlus {
            get {
                return ResourceManager.GetString("PortPoe2384V24Config_EnabledPoePlus", resourceCulture);
            }
        }
        
        internal static string PortPoe2384V24Config_IgnoreDiscovery {
            get {
                return ResourceManager.GetString("PortPoe2384V24Config_IgnoreDiscovery", resourceCulture);
            }
        }
        
        internal static string PortRateIn6097Config_Limit {
            get {
                return ResourceManager.GetString("PortRateIn6097Config_Limit", resourceCulture);
            }
        }
        
        internal static string PortRateIn6097Config_RateLimit {
            get {
                return ResourceManager.GetString("PortRateIn6097Config_RateLimit", resourceCulture);
            }
        }
        
        internal static string PortRateOut6097Config_Limit {
            get {
                return ResourceManager.GetString("PortRateOut6097Config_Limit", resourceCulture);
            }
        }
        
        internal static string PortStats6097Status_BroadcastIn {
            get {
                return ResourceManager.GetString("PortStats6097Status_BroadcastIn", resourceCulture);
            }
        }
        
        internal static string PortStats6097Status_BroadcastOut {
            get {
                return ResourceManager.GetString("PortStats6097Status_BroadcastOut", resourceCulture);
            }
        }
        
        internal static string PortStats6097Status_MulticastIn {
            get {
                return ResourceManager.GetString("PortStats6097Status_MulticastIn", resourceCulture);
            }
        }
        
        internal static string PortStats6097Status_MulticastOut {
            get {
                return ResourceManager.GetString("PortStats6097Status_MulticastOut", resourceCulture);
            }
        }
        
        internal static string PortStats6097Status_TotalIn {
            get {
                return ResourceManager.GetString("PortStats6097Status_TotalIn", resourceCulture);
            }
        }
        
        internal static string PortStats6097Status_TotalOut {
            get {
                return ResourceManager.GetString("PortStats6097Status_TotalOut", resourceCulture);
            }
        }
        
        internal static string PortStats6097Status_UnicastIn {
            get {
                return ResourceManager.GetString("PortStats6097Status_UnicastIn", resourceCulture);
            }
        }
        
        internal static string PortStats6097Status_UnicastOut {
            get {
                return ResourceManager.GetString("PortStats6097Status_UnicastOut", resourceCulture);
            }
        }
        
        internal static string PortStatus1000T_AnDone {
            get {
                return ResourceManager.GetString("PortStatus1000T_AnDone", resourceCulture);
            }
        }
        
        internal static string PortStatus1000T_Link {
            get {
                return ResourceManager.GetString("PortStatus1000T_Link", resourceCulture);
            }
        }
        
        internal static string PortStatus1000T_Mdi {
            get {
                return ResourceManager.GetString("PortStatus1000T_Mdi", resourceCulture);
            }
        }
        
        internal static string PortStatus1000T_Speed {
            get {
                return ResourceManager.GetString("PortStatus1000T_Speed", resourceCulture);
            }
        }
        
        internal static string PortStatus1000T6S_AnDone {
            get {
                return ResourceManager.GetString("PortStatus1000T6S_AnDone", resourceCulture);
            }
        }
        
        internal static string PortStatus1000T6S_Link {
            get {
                return ResourceManager.GetString("PortStatus1000T6S_Link", resourceCulture);
            }
        }
        
        internal static string PortStatus1000T6S_Mdi {
            get {
                return ResourceManager.GetString("PortStatus1000T6S_Mdi", resourceCulture);
            }
        }
        
        internal static string PortStatus1000T6S_Speed {
            get {
                return ResourceManager.GetString("PortStatus1000T6S_Speed", resourceCulture);
            }
        }
        
        internal static string PortStatus1000TSfp6S_AnDone {
            get {
                return ResourceManager.GetString("PortStatus1000TSfp6S_AnDone", resourceCulture);
            }
        }
        
        internal static string PortStatus1000TSfp6S_Link {
            get {
                return ResourceManager.GetString("PortStatus1000TSfp6S_Link", resourceCulture);
            }
        }
        
        internal static string PortStatus1000TSfp6S_Mdi {
            get {
                return ResourceManager.GetString("PortStatus1000TSfp6S_Mdi", resourceCulture);
            }
        }
        
        internal static string PortStatus1000TSfp6S_SfpModule {
            get {
                return ResourceManager.GetString("PortStatus1000TSfp6S_SfpModule", resourceCulture);
            }
        }
        
        internal static string PortStatus1000TSfp6S_Speed {
            get {
                return ResourceManager.GetString("PortStatus1000TSfp6S_Speed", resourceCulture);
            }
        }
        
        internal static string PortStatus1000X_Link {
            get {
                return ResourceManager.GetString("PortStatus1000X_Link", resourceCulture);
            }
        }
        
        internal static string PortStatus100Fx_Link {
            get {
                return ResourceManager.GetString("PortStatus100Fx_Link", resourceCulture);
            }
        }
        
        internal static string PortStatus100Tx_AnDone {
            get {
                return ResourceManager.GetString("PortStatus100Tx_AnDone", resourceCulture);
            }
        }
        
        internal static string PortStatus100Tx_Link {
            get {
                return ResourceManager.GetString("PortStatus100Tx_Link", resourceCulture);
            }
        }
        
        internal static string PortStatus100Tx_Mdi {
            get {
                return ResourceManager.GetString("PortStatus100Tx_Mdi", resourceCulture);
            }
        }
        
        internal static string PortStatus100Tx_Speed {
            get {
                return ResourceManager.GetString("PortStatus100Tx_Speed", resourceCulture);
            }
        }
        
        internal static string PortStatus100Tx6S_AnDone {
            get {
                return ResourceManager.GetString("PortStatus100Tx6S_AnDone", resourceCulture);
            }
        }
        
        internal static string PortStatus100Tx6S_Link {
            get {
                return ResourceManager.GetString("PortStatus100Tx6S_Link", resourceCulture);
            }
        }
        
        internal static string PortStatus100Tx6S_Mdi {
            get {
                return ResourceManager.GetString("PortStatus100Tx6S_Mdi", resourceCulture);
            }
        }
        
        internal static string PortStatus100Tx6S_Speed {
            get {
                return ResourceManager.GetString("PortStatus100Tx6S_Speed", resourceCulture);
            }
        }
        
        internal static string PortStatusSfp6S_Link {
            get {
                return ResourceManager.GetString("PortStatusSfp6S_Link", resourceCulture);
            }
        }
        
        internal static string PortStatusSfp6S_SfpModule {
            get {
                return ResourceManager.GetString("PortStatusSfp6S_SfpModule", resourceCulture);
            }
        }
        
        internal static string PortStatusSfp6S_Speed {
            get {
                return ResourceManager.GetString("PortStatusSfp6S_Speed", resourceCulture);
            }
        }
        
        internal static string PortTrapTableConfig_Link {
            get {
                return ResourceManager.GetString("PortTrapTableConfig_Link", resourceCulture);
            }
        }
        
        internal static string PortTrapTableConfig_TotalEgress {
            get {
                return ResourceManager.GetString("PortTrapTableConfig_TotalEgress", resourceCulture);
            }
        }
        
        internal static string PortTrapTableConfig_TotalEgressLimit {
            get {
                return ResourceManager.GetString("PortTrapTableConfig_TotalEgressLimit", resourceCulture);
            }
        }
        
        internal static string PortTrapTableConfig_TotalIngress {
            get {
                return ResourceManager.GetString("PortTrapTableConfig_TotalIngress", resourceCulture);
            }
        }
        
        internal static string PortTrapTableConfig_TotalIngressLimit {
            get {
                return ResourceManager.GetString("PortTrapTableConfig_TotalIngressLimit", resourceCulture);
            }
        }
        
        internal static string PortTrapTableConfigV50_Link {
            get {
                return ResourceManager.GetString("PortTrapTableConfigV50_Link", resourceCulture);
            }
        }
        
        internal static string PortTrapTableConfigV50_TotalEgressLimit {
            get {
                return ResourceManager.GetString("PortTrapTableConfigV50_TotalEgressLimit", resourceCulture);
            }
        }
        
        internal static string PortTrapTableConfigV50_TotalEgressOverLimit {
            get {
                return ResourceManager.GetString("PortTrapTableConfigV50_TotalEgressOverLimit", resourceCulture);
            }
        }
        
        internal static string PortTrapTableConfigV50_TotalEgressUnderLimit {
            get {
                return ResourceManager.GetString("PortTrapTableConfigV50_TotalEgressUnderLimit", resourceCulture);
            }
        }
        
        internal static string PortTrapTableConfigV50_TotalIngressLimit {
            get {
                return ResourceManager.GetString("PortTrapTableConfigV50_TotalIngressLimit", resourceCulture);
            }
        }
        
        internal static string PortTrapTableConfigV50_TotalIngressOverLimit {
            get {
                return ResourceManager.GetString("PortTrapTableConfigV50_TotalIngressOverLimit", resourceCulture);
            }
        }
        
        internal static string PortTrapTableConfigV50_TotalIngressUnderLimit {
            get {
                return ResourceManager.GetString("PortTrapTableConfigV50_TotalIngressUnderLimit", resourceCulture);
            }
        }
        
        internal static string PortVlan6097Config_DefaultVid {
            get {
                return ResourceManager.GetString("PortVlan6097Config_DefaultVid", resourceCulture);
            }
        }
        
        internal static string PortVlan6097Config_DiscardTag {
            get {
                return ResourceManager.GetString("PortVlan6097Config_DiscardTag", resourceCulture);
            }
        }
        
        internal static string PortVlan6097Config_DiscardUnTag {
            get {
                return ResourceManager.GetString("PortVlan6097Config_DiscardUnTag", resourceCulture);
            }
        }
        
        internal static string PortVlan6097Config_ForceVid {
            get {
                return ResourceManager.GetString("PortVlan6097Config_ForceVid", resourceCulture);
            }
        }
        
        internal static string PortVlan6097Config_Membership {
            get {
                return ResourceManager.GetString("PortVlan6097Config_Membership", resourceCulture);
            }
        }
        
        internal static string PortVlan6097Config_Mode {
            get {
                return ResourceManager.GetString("PortVlan6097Config_Mode", resourceCulture);
            }
        }
        
        internal static string PortVlan6097Config_Priority {
            get {
                return ResourceManager.GetString("PortVlan6097Config_Priority", resourceCulture);
            }
        }
        
        internal static string PortVlanBbV25Config_DefaultVid {
            get {
                return ResourceManager.GetString("PortVlanBbV25Config_DefaultVid", resourceCulture);
            }
        }
        
        internal static string PortVlanBbV25Config_DiscardTag {
            get {
                return ResourceManager.GetString("PortVlanBbV25Config_DiscardTag", resourceCulture);
            }
        }
        
        internal static string PortVlanBbV25Config_DiscardUnTag {
            get {
                return ResourceManager.GetString("PortVlanBbV25Config_DiscardUnTag", resourceCulture);
            }
        }
        
        internal static string PortVlanBbV25Config_ForceVid {
            get {
                return ResourceManager.GetString("PortVlanBbV25Config_ForceVid", resourceCulture);
            }
        }
        
        internal static string PortVlanBbV25Config_Membership {
            get {
                return ResourceManager.GetString("PortVlanBbV25Config_Membership", resourceCulture);
            }
        }
        
        internal static string PortVlanBbV25Config_Mode {
            get {
                return ResourceManager.GetString("PortVlanBbV25Config_Mode", resourceCulture);
            }
        }
        
        internal static string PortVlanBbV25Config_Priority {
            get {
                return ResourceManager.GetString("PortVlanBbV25Config_Priority", resourceCulture);
            }
        }
        
        internal static string RadiusIxnerenConfig_Enabled {
            get {
                return ResourceManager.GetString("RadiusIxnerenConfig_Enabled", resourceCulture);
            }
        }
        
        internal static string RadiusIxnerenConfig_Ip {
            get {
                return ResourceManager.GetString("RadiusIxnerenConfig_Ip", resourceCulture);
            }
        }
        
        internal static string RadiusIxnerenConfig_Port {
            get {
                return ResourceManager.GetString("RadiusIxnerenConfig_Port", resourceCulture);
            }
        }
        
        internal static string RadiusIxnerenConfig_Secret {
            get {
                return ResourceManager.GetString("RadiusIxnerenConfig_Secret", resourceCulture);
            }
        }
        
        internal static string RAIpV01Config_Enabled {
            get {
                return ResourceManager.GetString("RAIpV01Config_Enabled", resourceCulture);
            }
        }
        
        internal static string RAIpV01Config_Ip {
            get {
                return ResourceManager.GetString("RAIpV01Config_Ip", resourceCulture);
            }
        }
        
        internal static string RemapRingIo2Config_Index {
            get {
                return ResourceManager.GetString("RemapRingIo2Config_Index", resourceCulture);
            }
        }
        
        internal static string RemapRingIo2Config_InputSegments {
            get {
                return ResourceManager.GetString("RemapRingIo2Config_InputSegments", resourceCulture);
            }
        }
        
        internal static string RemapRingIo2Config_Mode {
            get {
                return ResourceManager.GetString("RemapRingIo2Config_Mode", resourceCulture);
            }
        }
        
        internal static string RemapRingIo2Config_Negation {
            get {
                return ResourceManager.GetString("RemapRingIo2Config_Negation", resourceCulture);
            }
        }
        
        internal static string RemapRingIo2Config_OutputDevices {
            get {
                return ResourceManager.GetString("RemapRingIo2Config_OutputDevices", resourceCulture);
            }
        }
        
        internal static string RemapRingIo2Config_OutputPins {
            get {
                return ResourceManager.GetString("RemapRingIo2Config_OutputPins", resourceCulture);
            }
        }
        
        internal static string RemapRingIo2Config_PinDevice {
            get {
                return ResourceManager.GetString("RemapRingIo2Config_PinDevice", resourceCulture);
            }
        }
        
        internal static string RemapRingIo2Config_PinName {
            get {
                return ResourceManager.GetString("RemapRingIo2Config_PinName", resourceCulture);
            }
        }
        
        internal static string RemapRingIoConfig_Index {
            get {
                return ResourceManager.GetString("RemapRingIoConfig_Index", resourceCulture);
            }
        }
        
        internal static string RemapRingIoConfig_InputSegments {
            get {
                return ResourceManager.GetString("RemapRingIoConfig_InputSegments", resourceCulture);
            }
        }
        
        internal static string RemapRingIoConfig_Key {
            get {
                return ResourceManager.GetString("RemapRingIoConfig_Key", resourceCulture);
            }
        }
        
        internal static string RemapRingIoConfig_Mode {
            get {
                return ResourceManager.GetString("RemapRingIoConfig_Mode", resourceCulture);
            }
        }
        
        internal static string RemapRingIoConfig_Negation {
            get {
                return ResourceManager.GetString("RemapRingIoConfig_Negation", resourceCulture);
            }
        }
        
        internal static string RemapRingIoConfig_OutputDevices {
            get {
                return ResourceManager.GetString("RemapRingIoConfig_OutputDevices", resourceCulture);
            }
        }
        
        internal static string RemapRingIoConfig_OutputPins {
            get {
                return ResourceManager.GetString("RemapRingIoConfig_OutputPins", resourceCulture);
            }
        }
        
        internal static string RemapRingIoConfig_PinDevice {
            get {
                return ResourceManager.GetString("RemapRingIoConfig_PinDevice", resourceCulture);
            }
        }
        
        internal static string RemapRingIoConfig_PinName {
            get {
                return ResourceManager.GetString("RemapRingIoConfig_PinName", resourceCulture);
            }
        }
        
        internal static string RemapTable2Config_Remap {
            get {
                return ResourceManager.GetString("RemapTable2Config_Remap", resourceCulture);
            }
        }
        
        internal static string RemapTable2ParamConfig_Remap {
            get {
                return ResourceManager.GetString("RemapTable2ParamConfig_Remap", resourceCulture);
            }
        }
        
        internal static string RingIxnerenConfig_Enabled {
            get {
                return ResourceManager.GetString("RingIxnerenConfig_Enabled", resourceCulture);
            }
        }
        
        internal static string RingIxnerenConfig_Master {
            get {
                return ResourceManager.GetString("RingIxnerenConfig_Master", resourceCulture);
            }
        }
        
        internal static string RingIxnerenConfig_RingId {
            get {
                return ResourceManager.GetString("RingIxnerenConfig_RingId", resourceCulture);
            }
        }
        
        internal static string RingIxnerenIdxStatus_Status {
            get {
                return ResourceManager.GetString("RingIxnerenIdxStatus_Status", resourceCulture);
            }
        }
        
        internal static string RingIxnerenStatus_Status {
            get {
                return ResourceManager.GetString("RingIxnerenStatus_Status", resourceCulture);
            }
        }
        
        internal static string RingTrapTableConfig_StatusChanged {
            get {
                return ResourceManager.GetString("RingTrapTableConfig_StatusChanged", resourceCulture);
            }
        }
        
        internal static string SecurityIxnerenConfig_ActualLevel {
            get {
                return ResourceManager.GetString("SecurityIxnerenConfig_ActualLevel", resourceCulture);
            }
        }
        
        internal static string SegmentRingIoConfig_Index {
            get {
                return ResourceManager.GetString("SegmentRingIoConfig_Index", resourceCulture);
            }
        }
        
        internal static string SegmentRingIoConfig_Key {
            get {
                return ResourceManager.GetString("SegmentRingIoConfig_Key", resourceCulture);
            }
        }
        
        internal static string SegmentRingIoConfig_Mode {
            get {
                return ResourceManager.GetString("SegmentRingIoConfig_Mode", resourceCulture);
            }
        }
        
        internal static string SegmentRingIoConfig_Negation {
            get {
                return ResourceManager.GetString("SegmentRingIoConfig_Negation", resourceCulture);
            }
        }
        
        internal static string SegmentRingIoConfig_OutputDevices {
            get {
                return ResourceManager.GetString("SegmentRingIoConfig_OutputDevices", resourceCulture);
            }
        }
        
        internal static string SegmentRingIoConfig_OutputPins {
            get {
                return ResourceManager.GetString("SegmentRingIoConfig_OutputPins", resourceCulture);
            }
        }
        
        internal static string SegmentRingIoConfig_PinDevice {
            get {
                return ResourceManager.GetString("SegmentRingIoConfig_PinDevice", resourceCulture);
            }
        }
        
        internal static string SegmentRingIoConfig_PinName {
            get {
                return ResourceManager.GetString("SegmentRingIoConfig_PinName", resourceCulture);
            }
        }
        
        internal static string SegmentRingIoConfig_Segment {
            get {
                return ResourceManager.GetString("SegmentRingIoConfig_Segment", resourceCulture);
            }
        }
        
        internal static string SlotBbConfig_Index {
            get {
                return ResourceManager.GetString("SlotBbConfig_Index", resourceCulture);
            }
        }
        
        internal static string SlotBbConfig_Serial {
            get {
                return ResourceManager.GetString("SlotBbConfig_Serial", resourceCulture);
            }
        }
        
        internal static string SmtpAddressesConfigV12_MailTo {
            get {
                return ResourceManager.GetString("SmtpAddressesConfigV12_MailTo", resourceCulture);
            }
        }
        
        internal static string SmtpConfig_Enabled {
            get {
                return ResourceManager.GetString("SmtpConfig_Enabled", resourceCulture);
            }
        }
        
        internal static string SmtpConfig_MailCc {
            get {
                return ResourceManager.GetString("SmtpConfig_MailCc", resourceCulture);
            }
        }
        
        internal static string SmtpConfig_MailFrom {
            get {
                return ResourceManager.GetString("SmtpConfig_MailFrom", resourceCulture);
            }
        }
        
        internal static string SmtpConfig_MailSubject {
            get {
                return ResourceManager.GetString("SmtpConfig_MailSubject", resourceCulture);
            }
        }
        
        internal static string SmtpConfig_MailTo {
            get {
                return ResourceManager.GetString("SmtpConfig_MailTo", resourceCulture);
            }
        }
        
        internal static string SmtpConfig_Password {
            get {
                return ResourceManager.GetString("SmtpConfig_Password", resourceCulture);
            }
        }
        
        internal static string SmtpConfig_SrvHostName {
            get {
                return ResourceManager.GetString("SmtpConfig_SrvHostName", resourceCulture);
            }
        }
        
        internal static string SmtpConfig_UserName {
            get {
                return ResourceManager.GetString("SmtpConfig_UserName", resourceCulture);
            }
        }
        
        internal static string SmtpConfigV12_MailFrom {
            get {
                return ResourceManager.GetString("SmtpConfigV12_MailFrom", resourceCulture);
            }
        }
        
        internal static string SmtpConfigV12_Password {
            get {
                return ResourceManager.GetString("SmtpConfigV12_Password", resourceCulture);
            }
        }
        
        internal static string SmtpConfigV12_SrvHostName {
            get {
                return ResourceManager.GetString("SmtpConfigV12_SrvHostName", resourceCulture);
            }
        }
        
        internal static string SmtpConfigV12_UserName {
            get {
                return ResourceManager.GetString("SmtpConfigV12_UserName", resourceCulture);
            }
        }
        
        internal static string SmtpLineConfig_Header {
            get {
                return ResourceManager.GetString("SmtpLineConfig_Header", resourceCulture);
            }
        }
        
        internal static string SmtpLoggerConfigV12_Enabled {
            get {
                return ResourceManager.GetString("SmtpLoggerConfigV12_Enabled", resourceCulture);
            }
        }
        
        internal static string SmtpLoggerConfigV12_MailSubject {
            get {
                return ResourceManager.GetString("SmtpLoggerConfigV12_MailSubject", resourceCulture);
            }
        }
        
        internal static string SnmpIxnerenConfig_CommunityRo {
            get {
                return ResourceManager.GetString("SnmpIxnerenConfig_CommunityRo", resourceCulture);
            }
        }
        
        internal static string SnmpIxnerenConfig_CommunityRw {
            get {
                return ResourceManager.GetString("SnmpIxnerenConfig_CommunityRw", resourceCulture);
            }
        }
        
        internal static string SnmpIxnerenConfig_Enabled {
            get {
                return ResourceManager.GetString("SnmpIxnerenConfig_Enabled", resourceCulture);
            }
        }
        
        internal static string SnmpSwitchConfig_Version {
            get {
                return ResourceManager.GetString("SnmpSwitchConfig_Version", resourceCulture);
            }
        }
        
        internal static string SntpConfig_DaylightSaving {
            get {
                return ResourceManager.GetString("SntpConfig_DaylightSaving", resourceCulture);
            }
        }
        
        internal static string SntpConfig_Enabled {
            get {
                return ResourceManager.GetString("SntpConfig_Enabled", resourceCulture);
            }
        }
        
        internal static string SntpConfig_NtpAddress1 {
            get {
                return ResourceManager.GetString("SntpConfig_NtpAddress1", resourceCulture);
            }
        }
        
        internal static string SntpConfig_NtpAddress2 {
            get {
                return ResourceManager.GetString("SntpConfig_NtpAddress2", resourceCulture);
            }
        }
        
        internal static string SntpConfig_TimeReqInterval {
            get {
                return ResourceManager.GetString("SntpConfig_TimeReqInterval", resourceCulture);
            }
        }
        
        internal static string SntpConfig_TimeZoneOffset {
            get {
                return ResourceManager.GetString("SntpConfig_TimeZoneOffset", resourceCulture);
            }
        }
        
        internal static string SntpConfigV49_DaylightSaving {
            get {
                return ResourceManager.GetString("SntpConfigV49_DaylightSaving", resourceCulture);
            }
        }
        
        internal static string SntpConfigV49_Enabled {
            get {
                return ResourceManager.GetString("SntpConfigV49_Enabled", resourceCulture);
            }
        }
        
        internal static string SntpConfigV49_NtpAddress1 {
            get {
                return ResourceManager.GetString("SntpConfigV49_NtpAddress1", resourceCulture);
            }
        }
        
        internal static string SntpConfigV49_NtpAddress2 {
            get {
                return ResourceManager.GetString("SntpConfigV49_NtpAddress2", resourceCulture);
            }
        }
        
        internal static string SntpConfigV49_NtpAddress3 {
            get {
                return ResourceManager.GetString("SntpConfigV49_NtpAddress3", resourceCulture);
            }
        }
        
        internal static string SntpConfigV49_TimeReqInterval {
            get {
                return ResourceManager.GetString("SntpConfigV49_TimeReqInterval", resourceCulture);
            }
        }
        
        internal static string SntpConfigV49_TimeZoneOffset {
            get {
                return ResourceManager.GetString("SntpConfigV49_TimeZoneOffset", resourceCulture);
            }
        }
        
        internal static string StaticMac6097Config_Enabled {
            get {
                return ResourceManager.GetString("StaticMac6097Config_Enabled", resourceCulture);
            }
        }
        
        internal static string StaticMac6097Config_Index {
            get {
                return ResourceManager.GetString("StaticMac6097Config_Index", resourceCulture);
            }
        }
        
        internal static string StaticMac6097Config_Mac {
            get {
                return ResourceManager.GetString("StaticMac6097Config_Mac", resourceCulture);
            }
        }
        
        internal static string StaticMac6097Config_Memberships {
            get {
                return ResourceManager.GetString("StaticMac6097Config_Memberships", resourceCulture);
            }
        }
        
        internal static string SupplyPriSecStatus_PrimaryAvg {
            get {
                return ResourceManager.GetString("SupplyPriSecStatus_PrimaryAvg", resourceCulture);
            }
        }
        
        internal static string SupplyPriSecStatus_PrimaryMax {
            get {
                return ResourceManager.GetString("SupplyPriSecStatus_PrimaryMax", resourceCulture);
            }
        }
        
        internal static string SupplyPriSecStatus_PrimaryMin {
            get {
                return ResourceManager.GetString("SupplyPriSecStatus_PrimaryMin", resourceCulture);
            }
        }
        
        internal static string SupplyPriSecStatus_SecondaryAvg {
            get {
                return ResourceManager.GetString("SupplyPriSecStatus_SecondaryAvg", resourceCulture);
            }
        }
        
        internal static string SupplyPriSecStatus_SecondaryMax {
            get {
                return ResourceManager.GetString("SupplyPriSecStatus_SecondaryMax", resourceCulture);
            }
        }
        
        internal static string SupplyPriSecStatus_SecondaryMin {
            get {
                return ResourceManager.GetString("SupplyPriSecStatus_SecondaryMin", resourceCulture);
            }
        }
        
        internal static string SyslogV01Config_Enabled {
            get {
                return ResourceManager.GetString("SyslogV01Config_Enabled", resourceCulture);
            }
        }
        
        internal static string TamperTableConfig_Enabled {
            get {
                return ResourceManager.GetString("TamperTableConfig_Enabled", resourceCulture);
            }
        }
        
        internal static string TcpConnEventGlobalV01Config_ListenPort {
            get {
                return ResourceManager.GetString("TcpConnEventGlobalV01Config_ListenPort", resourceCulture);
            }
        }
        
        internal static string TcpConnEventPatternV01Config_Pattern {
            get {
                return ResourceManager.GetString("TcpConnEventPatternV01Config_Pattern", resourceCulture);
            }
        }
        
        internal static string TemperatureBoardStatus_Board {
            get {
                return ResourceManager.GetString("TemperatureBoardStatus_Board", resourceCulture);
            }
        }
        
        internal static string TemperatureTrapConfig_Enabled {
            get {
                return ResourceManager.GetString("TemperatureTrapConfig_Enabled", resourceCulture);
            }
        }
        
        internal static string TemperatureTrapConfig_Limit {
            get {
                return ResourceManager.GetString("TemperatureTrapConfig_Limit", resourceCulture);
            }
        }
        
        internal static string TemperatureTrapConfigV49_Limit {
            get {
                return ResourceManager.GetString("TemperatureTrapConfigV49_Limit", resourceCulture);
            }
        }
        
        internal static string TemperatureTrapConfigV49_OverLimitEnabled {
            get {
                return ResourceManager.GetString("TemperatureTrapConfigV49_OverLimitEnabled", resourceCulture);
            }
        }
        
        internal static string TemperatureTrapConfigV49_UnderLimitEnabled {
            get {
                return ResourceManager.GetString("TemperatureTrapConfigV49_UnderLimitEnabled", resourceCulture);
            }
        }
        
        internal static string UsbStatusTrapConfig_Enabled {
            get {
                return ResourceManager.GetString("UsbStatusTrapConfig_Enabled", resourceCulture);
            }
        }
        
        internal static string Vlan6097Config_Enabled {
            get {
                return ResourceManager.GetString("Vlan6097Config_Enabled", resourceCulture);
            }
        }
        
        internal static string Vlan6097Config_Index {
            get {
                return ResourceManager.GetString("Vlan6097Config_Index", resourceCulture);
            }
        }
        
        internal static string Vlan6097Config_Memberships {
            get {
                return ResourceManager.GetString("Vlan6097Config_Memberships", resourceCulture);
            }
        }
        
        internal static string Vlan6097Config_OverridePriority {
            get {
                return ResourceManager.GetString("Vlan6097Config_OverridePriority", resourceCulture);
            }
        }
        
        internal static string Vlan6097Config_Priority {
            get {
                return ResourceManager.GetString("Vlan6097Config_Priority", resourceCulture);
            }
        }
        
        internal static string Vlan6097Config_Vid {
            get {
                return ResourceManager.GetString("Vlan6097Config_Vid", resourceCulture);
            }
        }
        
        internal static string VoltageTrapConfig_BackupOver {
            get {
                return ResourceManager.GetString("VoltageTrapConfig_BackupOver", resourceCulture);
            }
        }
        
        internal static string VoltageTrapConfig_BackupOverLimit {
            get {
                return ResourceManager.GetString("VoltageTrapConfig_BackupOverLimit", resourceCulture);
            }
        }
        
        internal static string VoltageTrapConfig_BackupUnder {
            get {
                return ResourceManager.GetString("VoltageTrapConfig_BackupUnder", resourceCulture);
            }
        }
        
        internal static string VoltageTrapConfig_BackupUnderLimit {
            get {
                return ResourceManager.GetString("VoltageTrapConfig_BackupUnderLimit", resourceCulture);
            }
        }
        
        internal static string VoltageTrapConfig_PrimaryOver {
            get {
                return ResourceManager.GetString("VoltageTrapConfig_PrimaryOver", resourceCulture);
            }
        }
        
        internal static string VoltageTrapConfig_PrimaryOverLimit {
            get {
                return ResourceManager.GetString("VoltageTrapConfig_PrimaryOverLimit", resourceCulture);
            }
        }
        
        internal static string VoltageTrapConfig_PrimaryUnder {
            get {
                return ResourceManager.GetString("VoltageTrapConfig_PrimaryUnder", resourceCulture);
            }
        }
        
        internal static string VoltageTrapConfig_PrimaryUnderLimit {
            get {
                return ResourceManager.GetString("VoltageTrapConfig_PrimaryUnderLimit", resourceCulture);
            }
        }
        
        internal static string VoltageTrapConfigV49_BackupOverLimit {
            get {
                return ResourceManager.GetString("VoltageTrapConfigV49_BackupOverLimit", resourceCulture);
            }
        }
        
        internal static string VoltageTrapConfigV49_BackupUnderLimit {
            get {
                return ResourceManager.GetString("VoltageTrapConfigV49_BackupUnderLimit", resourceCulture);
            }
        }
        
        internal static string VoltageTrapConfigV49_OverBackupOverLimit {
            get {
                return ResourceManager.GetString("VoltageTrapConfigV49_OverBackupOverLimit", resourceCulture);
            }
        }
        
        internal static string VoltageTrapConfigV49_OverBackupUnderLimit {
            get {
                return ResourceManager.GetString("VoltageTrapConfigV49_OverBackupUnderLimit", resourceCulture);
            }
        }
        
        internal static string VoltageTrapConfigV49_OverPrimaryOverLimit {
            get {
                return ResourceManager.GetString("VoltageTrapConfigV49_OverPrimaryOverLimit", resourceCulture);
            }
        }
        
        internal static string VoltageTrapConfigV49_OverPrimaryUnderLimit {
            get {
                return ResourceManager.GetString("VoltageTrapConfigV49_OverPrimaryUnderLimit", resourceCulture);
            }
        }
        
        internal static string VoltageTrapConfigV49_PrimaryOverLimit {
            get {
                return ResourceManager.GetString("VoltageTrapConfigV49_PrimaryOverLimit", resourceCulture);
            }
        }
        
        internal static string VoltageTrapConfigV49_PrimaryUnderLimit {
            get {
                return ResourceManager.GetString("VoltageTrapConfigV49_PrimaryUnderLimit", resourceCulture);
            }
        }
        
        internal static string VoltageTrapConfigV49_UnderBackupOverLimit {
            get {
                return ResourceManager.GetString("VoltageTrapConfigV49_UnderBackupOverLimit", resourceCulture);
            }
        }
        
        internal static string VoltageTrapConfigV49_UnderBackupUnderLimit {
            get {
                return ResourceManager.GetString("VoltageTrapConfigV49_UnderBackupUnderLimit", resourceCulture);
            }
        }
        
        internal static string VoltageTrapConfigV49_UnderPrimaryOverLimit {
            get {
                return ResourceManager.GetString("VoltageTrapConfigV49_UnderPrimaryOverLimit", resourceCulture);
            }
        }
        
        internal static string VoltageTrapConfigV49_UnderPrimaryUnderLimit {
            get {
                return ResourceManager.GetString("VoltageTrapConfigV49_UnderPrimaryUnderLimit", resourceCulture);
            }
        }
    }
}
