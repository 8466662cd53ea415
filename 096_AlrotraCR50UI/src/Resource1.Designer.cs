namespace Alrotra.CR50UI {
    /// <summary>
    ///   A strongly-typed resource class for the labels of the configuration controls.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resource1 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resource1() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Alrotra.CR50UI.Resource1", typeof(Resource1).Assembly);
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

        internal static string ack_nak_response_time {
            get {
                return ResourceManager.GetString("ack_nak_response_time", resourceCulture);
            }
        }

        internal static string add_postfix_data {
            get {
                return ResourceManager.GetString("add_postfix_data", resourceCulture);
            }
        }

        internal static string add_prefix_data {
            get {
                return ResourceManager.GetString("add_prefix_data", resourceCulture);
            }
        }

        internal static string baud_rate {
            get {
                return ResourceManager.GetString("baud_rate", resourceCulture);
            }
        }

        internal static string beep_on_bel {
            get {
                return ResourceManager.GetString("beep_on_bel", resourceCulture);
            }
        }

        internal static string beeper_sound_duration {
            get {
                return ResourceManager.GetString("beeper_sound_duration", resourceCulture);
            }
        }

        internal static string beeper_voluem {
            get {
                return ResourceManager.GetString("beeper_voluem", resourceCulture);
            }
        }

        internal static string checkDigit {
            get {
                return ResourceManager.GetString("checkDigit", resourceCulture);
            }
        }

        internal static string codabar_concatenation {
            get {
                return ResourceManager.GetString("codabar_concatenation", resourceCulture);
            }
        }

        internal static string codabar_decoder_settings {
            get {
                return ResourceManager.GetString("codabar_decoder_settings", resourceCulture);
            }
        }

        internal static string codabar_enabled {
            get {
                return ResourceManager.GetString("codabar_enabled", resourceCulture);
            }
        }

        internal static string codabar_identifier {
            get {
                return ResourceManager.GetString("codabar_identifier", resourceCulture);
            }
        }

        internal static string codabar_startStopCharTrans {
            get {
                return ResourceManager.GetString("codabar_startStopCharTrans", resourceCulture);
            }
        }

        internal static string code128_decoder_settings {
            get {
                return ResourceManager.GetString("code128_decoder_settings", resourceCulture);
            }
        }

        internal static string code128_enabled {
            get {
                return ResourceManager.GetString("code128_enabled", resourceCulture);
            }
        }

        internal static string code128_fnc2concatenation {
            get {
                return ResourceManager.GetString("code128_fnc2concatenation", resourceCulture);
            }
        }

        internal static string code128_identifier {
            get {
                return ResourceManager.GetString("code128_identifier", resourceCulture);
            }
        }

        internal static string code128_transEan128fnc1Char {
            get {
                return ResourceManager.GetString("code128_transEan128fnc1Char", resourceCulture);
            }
        }

        internal static string code32_decoder_settings {
            get {
                return ResourceManager.GetString("code32_decoder_settings", resourceCulture);
            }
        }

        internal static string code32_enabled {
            get {
                return ResourceManager.GetString("code32_enabled", resourceCulture);
            }
        }

        internal static string code32_transmitAChar {
            get {
                return ResourceManager.GetString("code32_transmitAChar", resourceCulture);
            }
        }

        internal static string code39_concatenation {
            get {
                return ResourceManager.GetString("code39_concatenation", resourceCulture);
            }
        }

        internal static string code39_conversionMethod {
            get {
                return ResourceManager.GetString("code39_conversionMethod", resourceCulture);
            }
        }

        internal static string code39_decoder_settings {
            get {
                return ResourceManager.GetString("code39_decoder_settings", resourceCulture);
            }
        }

        internal static string code39_enabled {
            get {
                return ResourceManager.GetString("code39_enabled", resourceCulture);
            }
        }

        internal static string code39_identifier {
            get {
                return ResourceManager.GetString("code39_identifier", resourceCulture);
            }
        }

        internal static string code39_transmitStartStop {
            get {
                return ResourceManager.GetString("code39_transmitStartStop", resourceCulture);
            }
        }

        internal static string code93_decoder_settings {
            get {
                return ResourceManager.GetString("code93_decoder_settings", resourceCulture);
            }
        }

        internal static string code93_enabled {
            get {
                return ResourceManager.GetString("code93_enabled", resourceCulture);
            }
        }

        internal static string code93_identifier {
            get {
                return ResourceManager.GetString("code93_identifier", resourceCulture);
            }
        }

        internal static string codeEan128_decoder_settings {
            get {
                return ResourceManager.GetString("codeEan128_decoder_settings", resourceCulture);
            }
        }

        internal static string codeEan128_enabled {
            get {
                return ResourceManager.GetString("codeEan128_enabled", resourceCulture);
            }
        }

        internal static string codeUpcEan_Ean13enabled {
            get {
                return ResourceManager.GetString("codeUpcEan_Ean13enabled", resourceCulture);
            }
        }

        internal static string codeUpcEan_Ean8enabled {
            get {
                return ResourceManager.GetString("codeUpcEan_Ean8enabled", resourceCulture);
            }
        }

        internal static string codeUpcEan_UpcAenabled {
            get {
                return ResourceManager.GetString("codeUpcEan_UpcAenabled", resourceCulture);
            }
        }

        internal static string codeUpcEan_UpcEenabled {
            get {
                return ResourceManager.GetString("codeUpcEan_UpcEenabled", resourceCulture);
            }
        }

        internal static string codeUpcEan_addendum {
            get {
                return ResourceManager.GetString("codeUpcEan_addendum", resourceCulture);
            }
        }

        internal static string codeUpcEan_addendumFormat {
            get {
                return ResourceManager.GetString("codeUpcEan_addendumFormat", resourceCulture);
            }
        }

        internal static string codeUpcEan_decoder_settings {
            get {
                return ResourceManager.GetString("codeUpcEan_decoder_settings", resourceCulture);
            }
        }

        internal static string codeUpcEan_ean13Identifier {
            get {
                return ResourceManager.GetString("codeUpcEan_ean13Identifier", resourceCulture);
            }
        }

        internal static string codeUpcEan_ean13Options {
            get {
                return ResourceManager.GetString("codeUpcEan_ean13Options", resourceCulture);
            }
        }

        internal static string codeUpcEan_ean13TransmitFirstNull {
            get {
                return ResourceManager.GetString("codeUpcEan_ean13TransmitFirstNull", resourceCulture);
            }
        }

        internal static string codeUpcEan_ean8Identifier {
            get {
                return ResourceManager.GetString("codeUpcEan_ean8Identifier", resourceCulture);
            }
        }

        internal static string codeUpcEan_ean8Options {
            get {
                return ResourceManager.GetString("codeUpcEan_ean8Options", resourceCulture);
            }
        }

        internal static string codeUpcEan_enabled {
            get {
                return ResourceManager.GetString("codeUpcEan_enabled", resourceCulture);
            }
        }

        internal static string codeUpcEan_forceEan8toEan13 {
            get {
                return ResourceManager.GetString("codeUpcEan_forceEan8toEan13", resourceCulture);
            }
        }

        internal static string codeUpcEan_forceUpcA_Ean13firstNull {
            get {
                return ResourceManager.GetString("codeUpcEan_forceUpcA_Ean13firstNull", resourceCulture);
            }
        }

        internal static string codeUpcEan_forceUpcAtoEan13 {
            get {
                return ResourceManager.GetString("codeUpcEan_forceUpcAtoEan13", resourceCulture);
            }
        }

        internal static string codeUpcEan_forceUpcEtUpcA {
            get {
                return ResourceManager.GetString("codeUpcEan_forceUpcEtUpcA", resourceCulture);
            }
        }

        internal static string codeUpcEan_transmitEan13CheckDigit {
            get {
                return ResourceManager.GetString("codeUpcEan_transmitEan13CheckDigit", resourceCulture);
            }
        }

        internal static string codeUpcEan_transmitEan8CheckDigit {
            get {
                return ResourceManager.GetString("codeUpcEan_transmitEan8CheckDigit", resourceCulture);
            }
        }

        internal static string codeUpcEan_transmitUpcACheckDigit {
            get {
                return ResourceManager.GetString("codeUpcEan_transmitUpcACheckDigit", resourceCulture);
            }
        }

        internal static string codeUpcEan_transmitUpcALeadingChar {
            get {
                return ResourceManager.GetString("codeUpcEan_transmitUpcALeadingChar", resourceCulture);
            }
        }

        internal static string codeUpcEan_transmitUpcECheckDigit {
            get {
                return ResourceManager.GetString("codeUpcEan_transmitUpcECheckDigit", resourceCulture);
            }
        }

        internal static string codeUpcEan_transmitUpcELeadingChar {
            get {
                return ResourceManager.GetString("codeUpcEan_transmitUpcELeadingChar", resourceCulture);
            }
        }

        internal static string codeUpcEan_upcAIdentifier {
            get {
                return ResourceManager.GetString("codeUpcEan_upcAIdentifier", resourceCulture);
            }
        }

        internal static string codeUpcEan_upcAOptions {
            get {
                return ResourceManager.GetString("codeUpcEan_upcAOptions", resourceCulture);
            }
        }

        internal static string codeUpcEan_upcEIdentifier {
            get {
                return ResourceManager.GetString("codeUpcEan_upcEIdentifier", resourceCulture);
            }
        }

        internal static string codeUpcEan_upcEOptions {
            get {
                return ResourceManager.GetString("codeUpcEan_upcEOptions", resourceCulture);
            }
        }

        internal static string code_id_characters {
            get {
                return ResourceManager.GetString("code_id_characters", resourceCulture);
            }
        }

        internal static string code_id_enabled {
            get {
                return ResourceManager.GetString("code_id_enabled", resourceCulture);
            }
        }

        internal static string complete_mode {
            get {
                return ResourceManager.GetString("complete_mode", resourceCulture);
            }
        }

        internal static string data_bit {
            get {
                return ResourceManager.GetString("data_bit", resourceCulture);
            }
        }

        internal static string decoder_overview {
            get {
                return ResourceManager.GetString("decoder_overview", resourceCulture);
            }
        }

        internal static string fast_mode_enabled {
            get {
                return ResourceManager.GetString("fast_mode_enabled", resourceCulture);
            }
        }

        internal static string general_settings {
            get {
                return ResourceManager.GetString("general_settings", resourceCulture);
            }
        }

        internal static string good_read_beeper_tone {
            get {
                return ResourceManager.GetString("good_read_beeper_tone", resourceCulture);
            }
        }

        internal static string handshake_settings {
            get {
                return ResourceManager.GetString("handshake_settings", resourceCulture);
            }
        }

        internal static string handshaking {
            get {
                return ResourceManager.GetString("handshaking", resourceCulture);
            }
        }

        internal static string ift2of5_enabled {
            get {
                return ResourceManager.GetString("ift2of5_enabled", resourceCulture);
            }
        }

        internal static string inter_character_delay {
            get {
                return ResourceManager.GetString("inter_character_delay", resourceCulture);
            }
        }

        internal static string inter_message_delay {
            get {
                return ResourceManager.GetString("inter_message_delay", resourceCulture);
            }
        }

        internal static string inverse_code_enabled {
            get {
                return ResourceManager.GetString("inverse_code_enabled", resourceCulture);
            }
        }

        internal static string itf2of5_decoder_settings {
            get {
                return ResourceManager.GetString("itf2of5_decoder_settings", resourceCulture);
            }
        }

        internal static string itf2of5_identifier {
            get {
                return ResourceManager.GetString("itf2of5_identifier", resourceCulture);
            }
        }

        internal static string led_sleep_time {
            get {
                return ResourceManager.GetString("led_sleep_time", resourceCulture);
            }
        }

        internal static string maximum_length {
            get {
                return ResourceManager.GetString("maximum_length", resourceCulture);
            }
        }

        internal static string message_terminator {
            get {
                return ResourceManager.GetString("message_terminator", resourceCulture);
            }
        }

        internal static string minimum_length {
            get {
                return ResourceManager.GetString("minimum_length", resourceCulture);
            }
        }

        internal static string msiPlessey_decoder_settings {
            get {
                return ResourceManager.GetString("msiPlessey_decoder_settings", resourceCulture);
            }
        }

        internal static string msiPlessey_enabled {
            get {
                return ResourceManager.GetString("msiPlessey_enabled", resourceCulture);
            }
        }

        internal static string msiPlessey_identifier {
            get {
                return ResourceManager.GetString("msiPlessey_identifier", resourceCulture);
            }
        }

        internal static string no_read_string {
            get {
                return ResourceManager.GetString("no_read_string", resourceCulture);
            }
        }

        internal static string no_read_string_enabled {
            get {
                return ResourceManager.GetString("no_read_string_enabled", resourceCulture);
            }
        }

        internal static string parity_bit {
            get {
                return ResourceManager.GetString("parity_bit", resourceCulture);
            }
        }

        internal static string power_save_time {
            get {
                return ResourceManager.GetString("power_save_time", resourceCulture);
            }
        }

        internal static string power_up_beeper {
            get {
                return ResourceManager.GetString("power_up_beeper", resourceCulture);
            }
        }

        internal static string prefix_postfix_settings {
            get {
                return ResourceManager.GetString("prefix_postfix_settings", resourceCulture);
            }
        }

        internal static string redundantDataCheck {
            get {
                return ResourceManager.GetString("redundantDataCheck", resourceCulture);
            }
        }

        internal static string rs232_parameter {
            get {
                return ResourceManager.GetString("rs232_parameter", resourceCulture);
            }
        }

        internal static string rss14_appIdTransmit {
            get {
                return ResourceManager.GetString("rss14_appIdTransmit", resourceCulture);
            }
        }

        internal static string rss14_checkDigitTransmit {
            get {
                return ResourceManager.GetString("rss14_checkDigitTransmit", resourceCulture);
            }
        }

        internal static string rss14_decoder_settings {
            get {
                return ResourceManager.GetString("rss14_decoder_settings", resourceCulture);
            }
        }

        internal static string rss14_ean128_emulation {
            get {
                return ResourceManager.GetString("rss14_ean128_emulation", resourceCulture);
            }
        }

        internal static string rss14_enabled {
            get {
                return ResourceManager.GetString("rss14_enabled", resourceCulture);
            }
        }

        internal static string rss14_identifier {
            get {
                return ResourceManager.GetString("rss14_identifier", resourceCulture);
            }
        }

        internal static string rssExpanded_appIdTransmit {
            get {
                return ResourceManager.GetString("rssExpanded_appIdTransmit", resourceCulture);
            }
        }

        internal static string rssExpanded_checkDigitTransmit {
            get {
                return ResourceManager.GetString("rssExpanded_checkDigitTransmit", resourceCulture);
            }
        }

        internal static string rssExpanded_decoder_settings {
            get {
                return ResourceManager.GetString("rssExpanded_decoder_settings", resourceCulture);
            }
        }

        internal static string rssExpanded_ean128_emulation {
            get {
                return ResourceManager.GetString("rssExpanded_ean128_emulation", resourceCulture);
            }
        }

        internal static string rssExpanded_enabled {
            get {
                return ResourceManager.GetString("rssExpanded_enabled", resourceCulture);
            }
        }

        internal static string rssExpanded_identifier {
            get {
                return ResourceManager.GetString("rssExpanded_identifier", resourceCulture);
            }
        }

        internal static string rssExpanded_stacked {
            get {
                return ResourceManager.GetString("rssExpanded_stacked", resourceCulture);
            }
        }

        internal static string rssLimited_appIdTransmit {
            get {
                return ResourceManager.GetString("rssLimited_appIdTransmit", resourceCulture);
            }
        }

        internal static string rssLimited_checkDigitTransmit {
            get {
                return ResourceManager.GetString("rssLimited_checkDigitTransmit", resourceCulture);
            }
        }

        internal static string rssLimited_decoder_settings {
            get {
                return ResourceManager.GetString("rssLimited_decoder_settings", resourceCulture);
            }
        }

        internal static string rssLimited_enabled {
            get {
                return ResourceManager.GetString("rssLimited_enabled", resourceCulture);
            }
        }

        internal static string rssLimited_identifier {
            get {
                return ResourceManager.GetString("rssLimited_identifier", resourceCulture);
            }
        }

        internal static string rss_standard_stacked {
            get {
                return ResourceManager.GetString("rss_standard_stacked", resourceCulture);
            }
        }

        internal static string same_code_delay {
            get {
                return ResourceManager.GetString("same_code_delay", resourceCulture);
            }
        }

        internal static string scan_operation {
            get {
                return ResourceManager.GetString("scan_operation", resourceCulture);
            }
        }

        internal static string scan_options {
            get {
                return ResourceManager.GetString("scan_options", resourceCulture);
            }
        }

        internal static string stop_bit {
            get {
                return ResourceManager.GetString("stop_bit", resourceCulture);
            }
        }

        internal static string timing_framing {
            get {
                return ResourceManager.GetString("timing_framing", resourceCulture);
            }
        }

        internal static string transmission_signal {
            get {
                return ResourceManager.GetString("transmission_signal", resourceCulture);
            }
        }

        internal static string transmit_code_length_prefix {
            get {
                return ResourceManager.GetString("transmit_code_length_prefix", resourceCulture);
            }
        }

        internal static string transmit_length_first_null {
            get {
                return ResourceManager.GetString("transmit_length_first_null", resourceCulture);
            }
        }
    }
}
