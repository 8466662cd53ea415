namespace Alrotra.FDT.DCR80DTM {
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    internal class DCR80ParameterResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal DCR80ParameterResources() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Le.FDT.DCR80DTM.DCR80ParameterResources", typeof(DCR80ParameterResources).Assembly);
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
        
        internal static string AIM_id_in_prefix {
            get {
                return ResourceManager.GetString("AIM_id_in_prefix", resourceCulture);
            }
        }
        
        internal static string baud_rate_115200 {
            get {
                return ResourceManager.GetString("baud_rate_115200", resourceCulture);
            }
        }
        
        internal static string baud_rate_19200 {
            get {
                return ResourceManager.GetString("baud_rate_19200", resourceCulture);
            }
        }
        
        internal static string baud_rate_38400 {
            get {
                return ResourceManager.GetString("baud_rate_38400", resourceCulture);
            }
        }
        
        internal static string baud_rate_57600 {
            get {
                return ResourceManager.GetString("baud_rate_57600", resourceCulture);
            }
        }
        
        internal static string baud_rate_9600 {
            get {
                return ResourceManager.GetString("baud_rate_9600", resourceCulture);
            }
        }
        
        internal static string both_fields {
            get {
                return ResourceManager.GetString("both_fields", resourceCulture);
            }
        }
        
        internal static string checksum_disabled {
            get {
                return ResourceManager.GetString("checksum_disabled", resourceCulture);
            }
        }
        
        internal static string contiuous_read_high_density_field {
            get {
                return ResourceManager.GetString("contiuous_read_high_density_field", resourceCulture);
            }
        }
        
        internal static string contiuous_read_in_both_fields {
            get {
                return ResourceManager.GetString("contiuous_read_in_both_fields", resourceCulture);
            }
        }
        
        internal static string contiuous_read_wide_range_field {
            get {
                return ResourceManager.GetString("contiuous_read_wide_range_field", resourceCulture);
            }
        }
        
        internal static string control___general_options___beep_volume {
            get {
                return ResourceManager.GetString("control___general_options___beep_volume", resourceCulture);
            }
        }
        
        internal static string control___roi_settings___hd_roi_height {
            get {
                return ResourceManager.GetString("control___roi_settings___hd_roi_height", resourceCulture);
            }
        }
        
        internal static string control___roi_settings___hd_roi_width {
            get {
                return ResourceManager.GetString("control___roi_settings___hd_roi_width", resourceCulture);
            }
        }
        
        internal static string control___roi_settings___hd_x_offset {
            get {
                return ResourceManager.GetString("control___roi_settings___hd_x_offset", resourceCulture);
            }
        }
        
        internal static string control___roi_settings___hd_y_offset {
            get {
                return ResourceManager.GetString("control___roi_settings___hd_y_offset", resourceCulture);
            }
        }
        
        internal static string control___roi_settings___wide_roi_height {
            get {
                return ResourceManager.GetString("control___roi_settings___wide_roi_height", resourceCulture);
            }
        }
        
        internal static string control___roi_settings___wide_roi_width {
            get {
                return ResourceManager.GetString("control___roi_settings___wide_roi_width", resourceCulture);
            }
        }
        
        internal static string control___roi_settings___wide_x_offset {
            get {
                return ResourceManager.GetString("control___roi_settings___wide_x_offset", resourceCulture);
            }
        }
        
        internal static string control___roi_settings___wide_y_offset {
            get {
                return ResourceManager.GetString("control___roi_settings___wide_y_offset", resourceCulture);
            }
        }
        
        internal static string control___scan_options___button_stay_down_time {
            get {
                return ResourceManager.GetString("control___scan_options___button_stay_down_time", resourceCulture);
            }
        }
        
        internal static string control___scan_options___default_event {
            get {
                return ResourceManager.GetString("control___scan_options___default_event", resourceCulture);
            }
        }
        
        internal static string control___scan_options___glare_detection {
            get {
                return ResourceManager.GetString("control___scan_options___glare_detection", resourceCulture);
            }
        }
        
        internal static string control___scan_options___illumination_during_read {
            get {
                return ResourceManager.GetString("control___scan_options___illumination_during_read", resourceCulture);
            }
        }
        
        internal static string control___scan_options___target_control {
            get {
                return ResourceManager.GetString("control___scan_options___target_control", resourceCulture);
            }
        }
        
        internal static string control___scan_options___target_time_before_decode {
            get {
                return ResourceManager.GetString("control___scan_options___target_time_before_decode", resourceCulture);
            }
        }
        
        internal static string control___scan_options___trigger_event_1 {
            get {
                return ResourceManager.GetString("control___scan_options___trigger_event_1", resourceCulture);
            }
        }
        
        internal static string data_bits_7 {
            get {
                return ResourceManager.GetString("data_bits_7", resourceCulture);
            }
        }
        
        internal static string data_bits_8 {
            get {
                return ResourceManager.GetString("data_bits_8", resourceCulture);
            }
        }
        
        internal static string decode {
            get {
                return ResourceManager.GetString("decode", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___codabar___codabar_checksum_enable {
            get {
                return ResourceManager.GetString("decode___group1DCodes___codabar___codabar_checksum_enable", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___codabar___codabar_checksum_strip_from_output {
            get {
                return ResourceManager.GetString("decode___group1DCodes___codabar___codabar_checksum_strip_from_output", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___codabar___codabar_remove_start_stop_delimiter {
            get {
                return ResourceManager.GetString("decode___group1DCodes___codabar___codabar_remove_start_stop_delimiter", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___codabar___codabar_symbology_enable {
            get {
                return ResourceManager.GetString("decode___group1DCodes___codabar___codabar_symbology_enable", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___code_128___code_128_symbology_enable {
            get {
                return ResourceManager.GetString("decode___group1DCodes___code_128___code_128_symbology_enable", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___code_32___code_32_symbology_enable {
            get {
                return ResourceManager.GetString("decode___group1DCodes___code_32___code_32_symbology_enable", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___code_39___code_39_checksum_enable {
            get {
                return ResourceManager.GetString("decode___group1DCodes___code_39___code_39_checksum_enable", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___code_39___code_39_checksum_strip_from_output {
            get {
                return ResourceManager.GetString("decode___group1DCodes___code_39___code_39_checksum_strip_from_output", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___code_39___code_39_full_ascii {
            get {
                return ResourceManager.GetString("decode___group1DCodes___code_39___code_39_full_ascii", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___code_39___code_39_send_start_stop_delimiter {
            get {
                return ResourceManager.GetString("decode___group1DCodes___code_39___code_39_send_start_stop_delimiter", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___code_39___code_39_symbology_enable {
            get {
                return ResourceManager.GetString("decode___group1DCodes___code_39___code_39_symbology_enable", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___code_93___code_93_symbology_enable {
            get {
                return ResourceManager.GetString("decode___group1DCodes___code_93___code_93_symbology_enable", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___gs1_databar___gs1_databar_expanded_stacked_symbology_enable {
            get {
                return ResourceManager.GetString("decode___group1DCodes___gs1_databar___gs1_databar_expanded_stacked_symbology_enabl" +
                        "e", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___gs1_databar___gs1_databar_expanded_symbology_enable {
            get {
                return ResourceManager.GetString("decode___group1DCodes___gs1_databar___gs1_databar_expanded_symbology_enable", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___gs1_databar___gs1_databar_limited_symbology_enable {
            get {
                return ResourceManager.GetString("decode___group1DCodes___gs1_databar___gs1_databar_limited_symbology_enable", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___gs1_databar___gs1_databar_omni_stacked_symbology_enable {
            get {
                return ResourceManager.GetString("decode___group1DCodes___gs1_databar___gs1_databar_omni_stacked_symbology_enable", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___gs1_databar___gs1_databar_omni_symbology_enable {
            get {
                return ResourceManager.GetString("decode___group1DCodes___gs1_databar___gs1_databar_omni_symbology_enable", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___gs1_databar___gs1_databar_remove_brackets {
            get {
                return ResourceManager.GetString("decode___group1DCodes___gs1_databar___gs1_databar_remove_brackets", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___int_2_o_5___int_2_o_5_checksum {
            get {
                return ResourceManager.GetString("decode___group1DCodes___int_2_o_5___int_2_o_5_checksum", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___int_2_o_5___int_2_o_5_checksum_enable {
            get {
                return ResourceManager.GetString("decode___group1DCodes___int_2_o_5___int_2_o_5_checksum_enable", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___int_2_o_5___int_2_o_5_checksum_strip_from_output {
            get {
                return ResourceManager.GetString("decode___group1DCodes___int_2_o_5___int_2_o_5_checksum_strip_from_output", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___int_2_o_5___int_2_o_5_length {
            get {
                return ResourceManager.GetString("decode___group1DCodes___int_2_o_5___int_2_o_5_length", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___int_2_o_5___int_2_o_5_small_quiet_zone {
            get {
                return ResourceManager.GetString("decode___group1DCodes___int_2_o_5___int_2_o_5_small_quiet_zone", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___int_2_o_5___int_2_o_5_symbology_enable {
            get {
                return ResourceManager.GetString("decode___group1DCodes___int_2_o_5___int_2_o_5_symbology_enable", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___msi_plessey___msi_plessey_checksum {
            get {
                return ResourceManager.GetString("decode___group1DCodes___msi_plessey___msi_plessey_checksum", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___msi_plessey___msi_plessey_checksum_strip_from_output {
            get {
                return ResourceManager.GetString("decode___group1DCodes___msi_plessey___msi_plessey_checksum_strip_from_output", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___msi_plessey___msi_plessey_original_enable {
            get {
                return ResourceManager.GetString("decode___group1DCodes___msi_plessey___msi_plessey_original_enable", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___msi_plessey___msi_plessey_symbology_enable {
            get {
                return ResourceManager.GetString("decode___group1DCodes___msi_plessey___msi_plessey_symbology_enable", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___upc_ean___convert_bookland_ean_13_to_isbn {
            get {
                return ResourceManager.GetString("decode___group1DCodes___upc_ean___convert_bookland_ean_13_to_isbn", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___upc_ean___convert_bookland_ean_13_to_issn {
            get {
                return ResourceManager.GetString("decode___group1DCodes___upc_ean___convert_bookland_ean_13_to_issn", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___upc_ean___convert_ean_8_to_ean_13 {
            get {
                return ResourceManager.GetString("decode___group1DCodes___upc_ean___convert_ean_8_to_ean_13", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___upc_ean___convert_upc_a_to_ean_13 {
            get {
                return ResourceManager.GetString("decode___group1DCodes___upc_ean___convert_upc_a_to_ean_13", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___upc_ean___ean_13_remove_check_digit {
            get {
                return ResourceManager.GetString("decode___group1DCodes___upc_ean___ean_13_remove_check_digit", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___upc_ean___ean_8_remove_check_digit {
            get {
                return ResourceManager.GetString("decode___group1DCodes___upc_ean___ean_8_remove_check_digit", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___upc_ean___upc_a_remove_check_digit {
            get {
                return ResourceManager.GetString("decode___group1DCodes___upc_ean___upc_a_remove_check_digit", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___upc_ean___upc_a_remove_number_system_digit {
            get {
                return ResourceManager.GetString("decode___group1DCodes___upc_ean___upc_a_remove_number_system_digit", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___upc_ean___upc_e_remove_check_digit {
            get {
                return ResourceManager.GetString("decode___group1DCodes___upc_ean___upc_e_remove_check_digit", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___upc_ean___upc_e_remove_number_system_digit {
            get {
                return ResourceManager.GetString("decode___group1DCodes___upc_ean___upc_e_remove_number_system_digit", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___upc_ean___upc_ean_symbology_enable {
            get {
                return ResourceManager.GetString("decode___group1DCodes___upc_ean___upc_ean_symbology_enable", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___upc_ean___upc_expansion {
            get {
                return ResourceManager.GetString("decode___group1DCodes___upc_ean___upc_expansion", resourceCulture);
            }
        }
        
        internal static string decode___group1DCodes___upc_ean___upc_supplemental {
            get {
                return ResourceManager.GetString("decode___group1DCodes___upc_ean___upc_supplemental", resourceCulture);
            }
        }
        
        internal static string decode___group2DCodes___code_aztec___code_aztec_inverse_decoding_enable {
            get {
                return ResourceManager.GetString("decode___group2DCodes___code_aztec___code_aztec_inverse_decoding_enable", resourceCulture);
            }
        }
        
        internal static string decode___group2DCodes___code_aztec___code_aztec_mirror_decoding_enable {
            get {
                return ResourceManager.GetString("decode___group2DCodes___code_aztec___code_aztec_mirror_decoding_enable", resourceCulture);
            }
        }
        
        internal static string decode___group2DCodes___code_aztec___code_aztec_symbology_enable {
            get {
                return ResourceManager.GetString("decode___group2DCodes___code_aztec___code_aztec_symbology_enable", resourceCulture);
            }
        }
        
        internal static string decode___group2DCodes___data_matrix___data_matrix_inverse_decoding_enable {
            get {
                return ResourceManager.GetString("decode___group2DCodes___data_matrix___data_matrix_inverse_decoding_enable", resourceCulture);
            }
        }
        
        internal static string decode___group2DCodes___data_matrix___data_matrix_mirror_decoding_enable {
            get {
                return ResourceManager.GetString("decode___group2DCodes___data_matrix___data_matrix_mirror_decoding_enable", resourceCulture);
            }
        }
        
        internal static string decode___group2DCodes___data_matrix___data_matrix_rectangular_symbology_enabled {
            get {
                return ResourceManager.GetString("decode___group2DCodes___data_matrix___data_matrix_rectangular_symbology_enabled", resourceCulture);
            }
        }
        
        internal static string decode___group2DCodes___data_matrix___data_matrix_symbology_enable {
            get {
                return ResourceManager.GetString("decode___group2DCodes___data_matrix___data_matrix_symbology_enable", resourceCulture);
            }
        }
        
        internal static string decode___group2DCodes___qr_code___micro_qr_code_symbology_enable {
            get {
                return ResourceManager.GetString("decode___group2DCodes___qr_code___micro_qr_code_symbology_enable", resourceCulture);
            }
        }
        
        internal static string decode___group2DCodes___qr_code___model1_qr_code_symbology_enable {
            get {
                return ResourceManager.GetString("decode___group2DCodes___qr_code___model1_qr_code_symbology_enable", resourceCulture);
            }
        }
        
        internal static string decode___group2DCodes___qr_code___qr_code_inverse_decoding {
            get {
                return ResourceManager.GetString("decode___group2DCodes___qr_code___qr_code_inverse_decoding", resourceCulture);
            }
        }
        
        internal static string decode___group2DCodes___qr_code___qr_code_mirror_decoding {
            get {
                return ResourceManager.GetString("decode___group2DCodes___qr_code___qr_code_mirror_decoding", resourceCulture);
            }
        }
        
        internal static string decode___group2DCodes___qr_code___qr_code_symbology_enable {
            get {
                return ResourceManager.GetString("decode___group2DCodes___qr_code___qr_code_symbology_enable", resourceCulture);
            }
        }
        
        internal static string decode___groupStackedCodes___pdf417___micro_pdf417_symbology_enable {
            get {
                return ResourceManager.GetString("decode___groupStackedCodes___pdf417___micro_pdf417_symbology_enable", resourceCulture);
            }
        }
        
        internal static string decode___groupStackedCodes___pdf417___pdf417_symbology_enable {
            get {
                return ResourceManager.GetString("decode___groupStackedCodes___pdf417___pdf417_symbology_enable", resourceCulture);
            }
        }
        
        internal static string decode___properties {
            get {
                return ResourceManager.GetString("decode___properties", resourceCulture);
            }
        }
        
        internal static string decode___properties___1d_barcode_aggressiveness {
            get {
                return ResourceManager.GetString("decode___properties___1d_barcode_aggressiveness", resourceCulture);
            }
        }
        
        internal static string decode___properties___ignore_duplicate_code {
            get {
                return ResourceManager.GetString("decode___properties___ignore_duplicate_code", resourceCulture);
            }
        }
        
        internal static string decode___properties___image_transform {
            get {
                return ResourceManager.GetString("decode___properties___image_transform", resourceCulture);
            }
        }
        
        internal static string decode___properties___maximum_candidate_decodes_per_read {
            get {
                return ResourceManager.GetString("decode___properties___maximum_candidate_decodes_per_read", resourceCulture);
            }
        }
        
        internal static string decode_action_idle {
            get {
                return ResourceManager.GetString("decode_action_idle", resourceCulture);
            }
        }
        
        internal static string do_not_wait_for_ack {
            get {
                return ResourceManager.GetString("do_not_wait_for_ack", resourceCulture);
            }
        }
        
        internal static string enable_checksum {
            get {
                return ResourceManager.GetString("enable_checksum", resourceCulture);
            }
        }
        
        internal static string enable_checksum_and_strip_from_result {
            get {
                return ResourceManager.GetString("enable_checksum_and_strip_from_result", resourceCulture);
            }
        }
        
        internal static string even_parity {
            get {
                return ResourceManager.GetString("even_parity", resourceCulture);
            }
        }
        
        internal static string force_lower_case {
            get {
                return ResourceManager.GetString("force_lower_case", resourceCulture);
            }
        }
        
        internal static string force_upper_case {
            get {
                return ResourceManager.GetString("force_upper_case", resourceCulture);
            }
        }
        
        internal static string hardware_flow_control {
            get {
                return ResourceManager.GetString("hardware_flow_control", resourceCulture);
            }
        }
        
        internal static string high_density_field {
            get {
                return ResourceManager.GetString("high_density_field", resourceCulture);
            }
        }
        
        internal static string host_interface___ack_time_limit {
            get {
                return ResourceManager.GetString("host_interface___ack_time_limit", resourceCulture);
            }
        }
        
        internal static string host_interface___acknowledgement {
            get {
                return ResourceManager.GetString("host_interface___acknowledgement", resourceCulture);
            }
        }
        
        internal static string host_interface___baud_rate {
            get {
                return ResourceManager.GetString("host_interface___baud_rate", resourceCulture);
            }
        }
        
        internal static string host_interface___data_bits {
            get {
                return ResourceManager.GetString("host_interface___data_bits", resourceCulture);
            }
        }
        
        internal static string host_interface___flow_control {
            get {
                return ResourceManager.GetString("host_interface___flow_control", resourceCulture);
            }
        }
        
        internal static string host_interface___parity {
            get {
                return ResourceManager.GetString("host_interface___parity", resourceCulture);
            }
        }
        
        internal static string host_interface___stop_bits {
            get {
                return ResourceManager.GetString("host_interface___stop_bits", resourceCulture);
            }
        }
        
        internal static string least_aggressive {
            get {
                return ResourceManager.GetString("least_aggressive", resourceCulture);
            }
        }
        
        internal static string leave_illumination_during_read_cycle {
            get {
                return ResourceManager.GetString("leave_illumination_during_read_cycle", resourceCulture);
            }
        }
        
        internal static string less_aggressive {
            get {
                return ResourceManager.GetString("less_aggressive", resourceCulture);
            }
        }
        
        internal static string letter_case_unchanged {
            get {
                return ResourceManager.GetString("letter_case_unchanged", resourceCulture);
            }
        }
        
        internal static string minimum_illumination {
            get {
                return ResourceManager.GetString("minimum_illumination", resourceCulture);
            }
        }
        
        internal static string mirror_transform {
            get {
                return ResourceManager.GetString("mirror_transform", resourceCulture);
            }
        }
        
        internal static string most_aggressive {
            get {
                return ResourceManager.GetString("most_aggressive", resourceCulture);
            }
        }
        
        internal static string motion_control {
            get {
                return ResourceManager.GetString("motion_control", resourceCulture);
            }
        }
        
        internal static string no_AIM_id_in_prefix {
            get {
                return ResourceManager.GetString("no_AIM_id_in_prefix", resourceCulture);
            }
        }
        
        internal static string no_flow_control {
            get {
                return ResourceManager.GetString("no_flow_control", resourceCulture);
            }
        }
        
        internal static string no_transform {
            get {
                return ResourceManager.GetString("no_transform", resourceCulture);
            }
        }
        
        internal static string non_parity {
            get {
                return ResourceManager.GetString("non_parity", resourceCulture);
            }
        }
        
        internal static string odd_parity {
            get {
                return ResourceManager.GetString("odd_parity", resourceCulture);
            }
        }
        
        internal static string one_byte_mod_10 {
            get {
                return ResourceManager.GetString("one_byte_mod_10", resourceCulture);
            }
        }
        
        internal static string one_byte_mod_10_one_byte_mod_11 {
            get {
                return ResourceManager.GetString("one_byte_mod_10_one_byte_mod_11", resourceCulture);
            }
        }
        
        internal static string output___notify_of_read_failure {
            get {
                return ResourceManager.GetString("output___notify_of_read_failure", resourceCulture);
            }
        }
        
        internal static string output___output_letter_case {
            get {
                return ResourceManager.GetString("output___output_letter_case", resourceCulture);
            }
        }
        
        internal static string output___result_with_AIM_id {
            get {
                return ResourceManager.GetString("output___result_with_AIM_id", resourceCulture);
            }
        }
        
        internal static string retransmit_when_no_ack_received {
            get {
                return ResourceManager.GetString("retransmit_when_no_ack_received", resourceCulture);
            }
        }
        
        internal static string send_1_stop_bit {
            get {
                return ResourceManager.GetString("send_1_stop_bit", resourceCulture);
            }
        }
        
        internal static string send_2_stop_bits {
            get {
                return ResourceManager.GetString("send_2_stop_bits", resourceCulture);
            }
        }
        
        internal static string targeting_disabled {
            get {
                return ResourceManager.GetString("targeting_disabled", resourceCulture);
            }
        }
        
        internal static string targeting_enabled {
            get {
                return ResourceManager.GetString("targeting_enabled", resourceCulture);
            }
        }
        
        internal static string text_command_timeout {
            get {
                return ResourceManager.GetString("text_command_timeout", resourceCulture);
            }
        }
        
        internal static string two_bytes_mod_10 {
            get {
                return ResourceManager.GetString("two_bytes_mod_10", resourceCulture);
            }
        }
        
        internal static string volume_0_per_cent {
            get {
                return ResourceManager.GetString("volume_0_per_cent", resourceCulture);
            }
        }
        
        internal static string volume_100_per_cent {
            get {
                return ResourceManager.GetString("volume_100_per_cent", resourceCulture);
            }
        }
        
        internal static string volume_33_per_cent {
            get {
                return ResourceManager.GetString("volume_33_per_cent", resourceCulture);
            }
        }
        
        internal static string volume_50_per_cent {
            get {
                return ResourceManager.GetString("volume_50_per_cent", resourceCulture);
            }
        }
        
        internal static string volume_66_per_cent {
            get {
                return ResourceManager.GetString("volume_66_per_cent", resourceCulture);
            }
        }
        
        internal static string wide_range_field {
            get {
                return ResourceManager.GetString("wide_range_field", resourceCulture);
            }
        }
    }
}
