/*
 * Fills the device's alias table, saAlias, with pairs that map a raw setting, input or signal key
 * to the readable label shown for it. The table is written only while it holds no entries. Most
 * pairs are spelled out one per line. Numbered families are built by loops that derive both key
 * and label from the same counter: target LEDs, thermal overload elements, logic equations, group
 * logic, current inputs, and external and virtual inputs. Each key is an exact string, including
 * its case, spaces, slashes and zero padding. Any exception raised while filling is rethrown to
 * the caller.
 */
using System;
using Newtonsoft.Json;

namespace DravaDex.Library
{
    public partial class Device : SettingObject
    {
        /// <summary>
        /// Fills the whole table in one pass behind an emptiness test. Once saAlias.Property
        /// reports any entry, a second call adds nothing and cannot create duplicate keys. Being
        /// private, it runs only when another Device member calls it, so that caller decides when
        /// the labels first become available. It returns nothing and reports failure only by
        /// letting an exception escape.
        /// </summary>
        private void SetAliesName()
        {
            // Every step, from the count checks to the last AddProperty call, sits inside this
            // block. Any exception raised anywhere in the fill reaches the single catch clause at
            // the bottom, which hands it on to the caller.
            try
            {
                // The entry count of saClassAlias is read before saAlias is touched. If this
                // access fails, the method stops here without adding a single alias.
                var pCount = saClassAlias.Property.Count;
                // The test is all or nothing: a table with even one entry is left exactly as it
                // is, and missing keys are not filled in one by one. For example, if another path
                // had already added only "ID", none of the hundreds of keys below would be added
                // by this method. Extending the table therefore means adding lines inside this
                // block, not calling the method again.
                if (saAlias.Property.Count == 0)
                {
                    // The three neutral CT ratio labels for current input 5 come first. Their keys
                    // INPUT5A, INPUT5B and INPUT5C are different strings from INPUT5 (added near
                    // the end as an external input) and from INPUT5_CTCONN and the other INPUT5_
                    // keys built by the current-input loop. So each of these forms carries its own
                    // label.
                    saAlias.AddProperty("INPUT5A", "Current Input 5: HV Neutral CT ratio");
                    saAlias.AddProperty("INPUT5B", "Current Input 5: LV Neutral CT ratio");
                    saAlias.AddProperty("INPUT5C", "Current Input 5: TV Neutral CT ratio");

                    // Section-level keys come next: relay identity, the lists of analog inputs,
                    // external inputs, outputs, control commands and virtual inputs, and target
                    // reset, setting groups, SCADA, DNP and class data. Their labels are titles,
                    // not per-setting descriptions.
                    saAlias.AddProperty("ID", "Relay");
                    saAlias.AddProperty("ANALOGNAMES", "Analog Inputs");
                    saAlias.AddProperty("EXTIPNAMES", "External Inputs");
                    saAlias.AddProperty("OUTNAMES", "Output Contacts");
                    saAlias.AddProperty("CONTROLNAMES", "Control Commands");
                    saAlias.AddProperty("VINAMES", "Virtual Inputs");
                    saAlias.AddProperty("TARGETRESET", "Target Reset");
                    saAlias.AddProperty("SETGRPNAMES", "Setting Groups");
                    // Two differently spelled keys, SCADA and SCADACommunication, are given the
                    // identical title. Either form of the key therefore shows the same text, and
                    // changing one label without the other makes them differ.
                    saAlias.AddProperty("SCADA", "SCADA Communication");
                    saAlias.AddProperty("SCADACommunication", "SCADA Communication");
                    // The DNP point map and class data keys keep their underscores, including the
                    // trailing underscore in CLASS_. A lookup has to use that exact spelling to
                    // reach these titles.
                    saAlias.AddProperty("DNP_POINT_MAP", "DNP Point Map");
                    saAlias.AddProperty("CLASS_", "Class Data");
                    saAlias.AddProperty("RECORD", "Record Length");
                    saAlias.AddProperty("COMMENTS", "Comments");
                    // LINE and ID_LINE are separate keys with different labels, "Line Parameters"
                    // and "Line". A key containing LINE as part of a longer name does not share
                    // either label.
                    saAlias.AddProperty("LINE", "Line Parameters");
                    // This key is not a literal: it is whatever string SettingInfoGroupName holds
                    // at the moment this line runs. The group-one title is attached to that value.
                    // Because a .NET string cannot change after creation, the key passed here
                    // stays fixed even if the member is later assigned a different name.
                    saAlias.AddProperty(SettingInfoGroupName, "Setting Group 1 [Setting Group 1]");
                    // DIRELEMENT, ZCIRCLE, SCHEME, SystemParameters and Output_Matrix are further
                    // section titles. SystemParameters and Output_Matrix use mixed case, so a
                    // lookup in all capitals would not match them.
                    saAlias.AddProperty("DIRELEMENT", "Directional Element");
                    saAlias.AddProperty("ZCIRCLE", "Z Circle Trigger");
                    saAlias.AddProperty("SCHEME", "Scheme Selector");
                    saAlias.AddProperty("SystemParameters", "System Parameters");
                    saAlias.AddProperty("Output_Matrix", "Output Matrix");
                    // Identity and configuration fields of the settings set follow, including
                    // version, serial number handling, unit ID, nominal CT secondary and
                    // frequency, model selections, name, date, station and network card. Each key
                    // maps to a single fixed label.
                    saAlias.AddProperty("SETTINGS_VERS", "Setting Version");
                    saAlias.AddProperty("IGNORE_SERNUM", "Ignore Serial Number");
                    saAlias.AddProperty("DEVICE_SERNUM", "Serial Number");
                    saAlias.AddProperty("UNITID", "Unit ID");
                    saAlias.AddProperty("CT_FORMAT", "Nominal CT Secondary Current");
                    saAlias.AddProperty("FREQ", "Nominal System Frequency");
                    saAlias.AddProperty("AI_MODEL", "Analog Input Configuration");
                    saAlias.AddProperty("IO_MODEL", "Digital I/O");
                    saAlias.AddProperty("SETTINGS_NAME", "Setting Name");
                    saAlias.AddProperty("SETTINGS_DATE", "Date Created/Modified");
                    saAlias.AddProperty("STATIONNAME", "Station Name");
                    saAlias.AddProperty("STATIONNUMBER", "Station Number");
                    saAlias.AddProperty("NET_CARD", "Network Card");
                    saAlias.AddProperty("ID_LINE", "Line");
                    // The analog channel names map to themselves, so a lookup for a voltage or
                    // current channel such as V2B or IC4 returns the same text unchanged. The
                    // entry still matters: a key with no pair here has no label from this table.
                    saAlias.AddProperty("V1A", "V1A");
                    saAlias.AddProperty("V1B", "V1B");
                    saAlias.AddProperty("V1C", "V1C");
                    saAlias.AddProperty("V2A", "V2A");
                    saAlias.AddProperty("V2B", "V2B");
                    saAlias.AddProperty("V2C", "V2C");
                    saAlias.AddProperty("I1A", "I1A");
                    saAlias.AddProperty("I1B", "I1B");
                    saAlias.AddProperty("I1C", "I1C");
                    saAlias.AddProperty("I1G", "I1G");
                    saAlias.AddProperty("I2A", "I2A");
                    saAlias.AddProperty("I2B", "I2B");
                    saAlias.AddProperty("I2C", "I2C");
                    saAlias.AddProperty("I2G", "I2G");
                    saAlias.AddProperty("IA3", "IA3");
                    saAlias.AddProperty("IB3", "IB3");
                    saAlias.AddProperty("IC3", "IC3");
                    saAlias.AddProperty("IA4", "IA4");
                    saAlias.AddProperty("IB4", "IB4");
                    saAlias.AddProperty("IC4", "IC4");
                    // The two zero-sequence channels are the exception to the self-mapping above:
                    // key I01 becomes "3I01" and I02 becomes "3I02". Keys and labels differ only
                    // by the leading digit.
                    saAlias.AddProperty("I01", "3I01");
                    saAlias.AddProperty("I02", "3I02");
                    // External inputs EI1 to EI24 map to the bare number, for example EI7 → "7". A
                    // second set of keys, INPUT1 to INPUT24 near the end of this method, maps to
                    // "EI 1" through "EI 24". So the text shown depends on which of the two key
                    // forms a caller looks up.
                    saAlias.AddProperty("EI1", "1");
                    saAlias.AddProperty("EI2", "2");
                    saAlias.AddProperty("EI3", "3");
                    saAlias.AddProperty("EI4", "4");
                    saAlias.AddProperty("EI5", "5");
                    saAlias.AddProperty("EI6", "6");
                    saAlias.AddProperty("EI7", "7");
                    saAlias.AddProperty("EI8", "8");
                    saAlias.AddProperty("EI9", "9");
                    saAlias.AddProperty("EI10", "10");
                    saAlias.AddProperty("EI11", "11");
                    saAlias.AddProperty("EI12", "12");
                    saAlias.AddProperty("EI13", "13");
                    saAlias.AddProperty("EI14", "14");
                    saAlias.AddProperty("EI15", "15");
                    saAlias.AddProperty("EI16", "16");
                    saAlias.AddProperty("EI17", "17");
                    saAlias.AddProperty("EI18", "18");
                    saAlias.AddProperty("EI19", "19");
                    saAlias.AddProperty("EI20", "20");
                    saAlias.AddProperty("EI21", "21");
                    saAlias.AddProperty("EI22", "22");
                    saAlias.AddProperty("EI23", "23");
                    saAlias.AddProperty("EI24", "24");
                    // Key and label are built from the same string, so counting 1 to 17 yields 17
                    // pairs such as "Target LED 4" → "Target LED 4". These keys contain a space
                    // and no zero padding. A lookup for "Target LED 04" or "Target LED 18" finds
                    // nothing from this loop.
                    for (int i = 1; i <= 17; i++)
                    {
                        saAlias.AddProperty("Target LED " + i.ToString(), "Target LED " + i.ToString());
                    }
                    // The external target reset key gets the short label "Reset". The heading for
                    // the reset section comes from TARGETRESET above.
                    saAlias.AddProperty("EXTTARGET_RESET", "Reset");
                    // Output contacts OUT1 to OUT32 are written out one per line, not in a loop.
                    // Each maps to "Output n" with the same n, for example OUT17 → "Output 17".
                    // Adding outputs beyond 32 means adding lines here.
                    saAlias.AddProperty("OUT1", "Output 1");
                    saAlias.AddProperty("OUT2", "Output 2");
                    saAlias.AddProperty("OUT3", "Output 3");
                    saAlias.AddProperty("OUT4", "Output 4");
                    saAlias.AddProperty("OUT5", "Output 5");
                    saAlias.AddProperty("OUT6", "Output 6");
                    saAlias.AddProperty("OUT7", "Output 7");
                    saAlias.AddProperty("OUT8", "Output 8");
                    saAlias.AddProperty("OUT9", "Output 9");
                    saAlias.AddProperty("OUT10", "Output 10");
                    saAlias.AddProperty("OUT11", "Output 11");
                    saAlias.AddProperty("OUT12", "Output 12");
                    saAlias.AddProperty("OUT13", "Output 13");
                    saAlias.AddProperty("OUT14", "Output 14");
                    saAlias.AddProperty("OUT15", "Output 15");
                    saAlias.AddProperty("OUT16", "Output 16");
                    saAlias.AddProperty("OUT17", "Output 17");
                    saAlias.AddProperty("OUT18", "Output 18");
                    saAlias.AddProperty("OUT19", "Output 19");
                    saAlias.AddProperty("OUT20", "Output 20");
                    saAlias.AddProperty("OUT21", "Output 21");
                    saAlias.AddProperty("OUT22", "Output 22");
                    saAlias.AddProperty("OUT23", "Output 23");
                    saAlias.AddProperty("OUT24", "Output 24");
                    saAlias.AddProperty("OUT25", "Output 25");
                    saAlias.AddProperty("OUT26", "Output 26");
                    saAlias.AddProperty("OUT27", "Output 27");
                    saAlias.AddProperty("OUT28", "Output 28");
                    saAlias.AddProperty("OUT29", "Output 29");
                    saAlias.AddProperty("OUT30", "Output 30");
                    saAlias.AddProperty("OUT31", "Output 31");
                    saAlias.AddProperty("OUT32", "Output 32");
                    // SPC1 to SPC12 map to the same letters with a space inserted before the
                    // number, for example SPC9 → "SPC 9".
                    saAlias.AddProperty("SPC1", "SPC 1");
                    saAlias.AddProperty("SPC2", "SPC 2");
                    saAlias.AddProperty("SPC3", "SPC 3");
                    saAlias.AddProperty("SPC4", "SPC 4");
                    saAlias.AddProperty("SPC5", "SPC 5");
                    saAlias.AddProperty("SPC6", "SPC 6");
                    saAlias.AddProperty("SPC7", "SPC 7");
                    saAlias.AddProperty("SPC8", "SPC 8");
                    saAlias.AddProperty("SPC9", "SPC 9");
                    saAlias.AddProperty("SPC10", "SPC 10");
                    saAlias.AddProperty("SPC11", "SPC 11");
                    saAlias.AddProperty("SPC12", "SPC 12");
                    // Virtual inputs VIN1 to VIN32 map to the bare number, like the EI keys. The
                    // VI1 to VI30 loop near the end uses different keys and labels of the form "VI
                    // n". So VIN5 shows "5" while VI5 shows "VI 5".
                    saAlias.AddProperty("VIN1", "1");
                    saAlias.AddProperty("VIN2", "2");
                    saAlias.AddProperty("VIN3", "3");
                    saAlias.AddProperty("VIN4", "4");
                    saAlias.AddProperty("VIN5", "5");
                    saAlias.AddProperty("VIN6", "6");
                    saAlias.AddProperty("VIN7", "7");
                    saAlias.AddProperty("VIN8", "8");
                    saAlias.AddProperty("VIN9", "9");
                    saAlias.AddProperty("VIN10", "10");
                    saAlias.AddProperty("VIN11", "11");
                    saAlias.AddProperty("VIN12", "12");
                    saAlias.AddProperty("VIN13", "13");
                    saAlias.AddProperty("VIN14", "14");
                    saAlias.AddProperty("VIN15", "15");
                    saAlias.AddProperty("VIN16", "16");
                    saAlias.AddProperty("VIN17", "17");
                    saAlias.AddProperty("VIN18", "18");
                    saAlias.AddProperty("VIN19", "19");
                    saAlias.AddProperty("VIN20", "20");
                    saAlias.AddProperty("VIN21", "21");
                    saAlias.AddProperty("VIN22", "22");
                    saAlias.AddProperty("VIN23", "23");
                    saAlias.AddProperty("VIN24", "24");
                    saAlias.AddProperty("VIN25", "25");
                    saAlias.AddProperty("VIN26", "26");
                    saAlias.AddProperty("VIN27", "27");
                    saAlias.AddProperty("VIN28", "28");
                    saAlias.AddProperty("VIN29", "29");
                    saAlias.AddProperty("VIN30", "30");
                    saAlias.AddProperty("VIN31", "31");
                    saAlias.AddProperty("VIN32", "32");
                    // Setting groups SG1 to SG8 also map to their bare number. The same digit as a
                    // label can therefore come from an SG, EI or VIN key, and only the key tells
                    // them apart.
                    saAlias.AddProperty("SG1", "1");
                    saAlias.AddProperty("SG2", "2");
                    saAlias.AddProperty("SG3", "3");
                    saAlias.AddProperty("SG4", "4");
                    saAlias.AddProperty("SG5", "5");
                    saAlias.AddProperty("SG6", "6");
                    saAlias.AddProperty("SG7", "7");
                    saAlias.AddProperty("SG8", "8");
                    // Communication fields map to short labels. IP, IED and UDP map to themselves,
                    // so these entries exist to give those keys a label rather than to change the
                    // text.
                    saAlias.AddProperty("ADDR", "Address");
                    saAlias.AddProperty("BAUDRATE", "Baud Rate");
                    saAlias.AddProperty("IP", "IP");
                    saAlias.AddProperty("IED", "IED");
                    saAlias.AddProperty("UDP", "UDP");
                    saAlias.AddProperty("CONN", "Connection");
                    // Line parameter keys follow: voltage, length, the positive and zero sequence
                    // impedance and angle pairs, K0 and the two mutual-coupling factors with their
                    // magnitude and angle. The _MAG and _ANGLE suffixes pair up under each
                    // quantity.
                    saAlias.AddProperty("VOLTAGE", "Line to Line Voltage");
                    saAlias.AddProperty("LENGTH", "Line Length");
                    saAlias.AddProperty("Z1_MAG", "Positive Sequence Impedance (Z1)");
                    saAlias.AddProperty("Z1_ANGLE", "Positive Sequence Angle (Z1)");
                    saAlias.AddProperty("Z0_MAG", "Zero Sequence Impedance (Z0)");
                    saAlias.AddProperty("Z0_ANGLE", "Zero Sequence Angle (Z0)");
                    saAlias.AddProperty("K0_OVERRIDE", "K0 Override");
                    saAlias.AddProperty("K0_MAG", "K0 Magnitude");
                    saAlias.AddProperty("K0_ANGLE", "K0 Angle");
                    saAlias.AddProperty("KM1_ENAB", "KM1 Mutual Line 1");
                    saAlias.AddProperty("KM1_MAG", "KM1 Magnitude");
                    saAlias.AddProperty("KM1_ANGLE", "KM1 Angle");
                    saAlias.AddProperty("KM2_ENAB", "KM2 Mutual Line 2");
                    saAlias.AddProperty("KM2_MAG", "KM2 Magnitude");
                    saAlias.AddProperty("KM2_ANGLE", "KM2 Angle");
                    // The series compensation switch and its percentage are two separate keys. The
                    // percentage label starts with a literal percent sign.
                    saAlias.AddProperty("COMPENS_ENAB", "Series Compensation");
                    saAlias.AddProperty("COMPENSATION", "% Compensation");
                    // Scheme selection keys come next. SCHEME_PROT_SCHEME_SELECT, SCHEME_SELECT
                    // and DEF_SCHEME_SELECT are distinct keys with distinct labels, even though
                    // they share most of their spelling.
                    saAlias.AddProperty("SCHEME_PROT_SCHEME_SELECT", "Protection Scheme");
                    saAlias.AddProperty("SCHEME_SELECT", "Distance Scheme Selection");
                    saAlias.AddProperty("SCHEME_USE_ZONE", "Use");
                    saAlias.AddProperty("DEF_SCHEME_SELECT", "DEF Scheme Selection");
                    // Receivers 1 and 2 use the SCHEME_ prefix, while receiver 3 uses DEF_SCHEME_.
                    // A lookup built from one prefix and a receiver number reaches only some of
                    // these three.
                    saAlias.AddProperty("SCHEME_RCVR1_IP", "Communication Receiver 1");
                    saAlias.AddProperty("SCHEME_RCVR2_IP", "Communication Receiver 2");
                    saAlias.AddProperty("DEF_SCHEME_RCVR3_IP", "Communication Receiver 3");
                    // Each scheme timer label names its timer designation in brackets, from
                    // TL1/TD1 to TL6/TD6. The bracketed tag is part of the stored text and appears
                    // wherever the label is shown.
                    saAlias.AddProperty("SCHEME_SEND_PICKUP", "Scheme Send Pickup Delay (TL3)");
                    saAlias.AddProperty("SCHEME_SEND_DROPOUT", "Scheme Send Dropout Delay (TD3)");
                    saAlias.AddProperty("SCHEME_POTT_PICKUP", "POTT Current Reversal Pickup Delay (TL1)");
                    saAlias.AddProperty("SCHEME_POTT_DROPOUT", "POTT Current Reversal Dropout Delay(TD1)");
                    saAlias.AddProperty("SCHEME_ZONE2_PICKUP", "DCB Scheme Zone 2 Pickup Delay (TL2)");
                    saAlias.AddProperty("SCHEME_RCVR_DROPOUT", "DCB Scheme Receiver Dropout Delay (TD2)");
                    saAlias.AddProperty("DEF_SCHEME_SEND_PICKUP", "DEF Scheme Send Pickup Delay(TL6)");
                    saAlias.AddProperty("DEF_SCHEME_SEND_DROPOUT", "DEF Scheme Send Dropout Delay (TD6)");
                    // Labels for the forward (67F) and reverse (67R) carrier overcurrent elements.
                    // Some of these label strings carry a trailing space or a doubled space, and
                    // they are stored exactly as written.
                    saAlias.AddProperty("D50N_67F_ACTIONS", "Overcurrent Carrier Trip (50N-67F) Actions");
                    saAlias.AddProperty("D50N_67F_DIRECTION", "Overcurrent Carrier Trip (50N-67F) Direction");
                    saAlias.AddProperty("D50N_67F_3I0_PICKUP", "Overcurrent Carrier Trip (50N-67F) 3I0 Pickup");
                    saAlias.AddProperty("D50N_67F_PICKUP_DELAY", "Overcurrent Carrier Trip (50N-67F) Pickup Delay");
                    saAlias.AddProperty("D50N_67R_ACTIONS", "Overcurrent Carrier Block (50N-67R) Actions ");
                    saAlias.AddProperty("D50N_67R_DIRECTION", "Overcurrent Carrier Block (50N-67R) Direction");
                    saAlias.AddProperty("D50N_67R_3I0_PICKUP", "Overcurrent Carrier Block (50N-67R)  3I0 Pickup");
                    saAlias.AddProperty("D50N_67R_PICKUP_DELAY", "Overcurrent Carrier Block (50N-67R)  Pickup Delay");
                    // These SCHEME_PROT_SCHEME_ keys cover scheme timers and fault timers. The 79_
                    // keys further down cover recloser timers whose labels begin "Recloser:". So
                    // the text shown for a timer depends on which prefix its key carries.
                    saAlias.AddProperty("SCHEME_PROT_SCHEME_SP_OPEN_MAX_DLY", "Protection Scheme 1Ph max open Pickup Delay (TM)");
                    saAlias.AddProperty("SCHEME_PROT_SCHEME_TP_SUPERV_PUT_DLY", "Protection Scheme 1Ph max open Pickup Delay (TL4)");
                    saAlias.AddProperty("SCHEME_PROT_SCHEME_TP_SUPERV_DOT_DLY", "Protection Scheme 1Ph/3Ph for 3Ph Dropout Delay (TD4)");
                    saAlias.AddProperty("SCHEME_PROT_SCHEME_SP_SUPERV_PUT_DLY", "Protection Scheme 1Ph/3Ph for 1Ph Dropout Delay (TL5)");
                    saAlias.AddProperty("SCHEME_PROT_SCHEME_SP_SUPERV_DOT_DLY", "Protection Scheme 1Ph/3Ph for 1Ph Dropout Delay (TD5)");
                    saAlias.AddProperty("SCHEME_PROT_SCHEME_FL_TIMER_ENAB", "Protection Scheme Fault Timer");
                    saAlias.AddProperty("SCHEME_PROT_SCHEME_FAULT_LOCKOUT_T", "Protection Scheme Fault Timer Pickup");
                    // The eight breaker failure initiate keys under the SCHEME_PROT_SCHEME_ prefix
                    // cover phases A, B, C and three-phase, for main and auxiliary. The shorter
                    // PROT_SCHEME_ keys further down use the same suffixes but carry differently
                    // worded "Breaker Failure" labels.
                    saAlias.AddProperty("SCHEME_PROT_SCHEME_MAIN_APHASE_BFI", "External Single/Three Phase 50BF Initiate A Phase Main");
                    saAlias.AddProperty("SCHEME_PROT_SCHEME_MAIN_BPHASE_BFI", "External Single/Three Phase 50BF Initiate B Phase Main");
                    saAlias.AddProperty("SCHEME_PROT_SCHEME_MAIN_CPHASE_BFI", "External Single/Three Phase 50BF Initiate C Phase Main");
                    saAlias.AddProperty("SCHEME_PROT_SCHEME_MAIN_3PHASE_BFI", "External Single/Three Phase 50BF Initiate 3 Phase Main");
                    saAlias.AddProperty("SCHEME_PROT_SCHEME_AUX_APHASE_BFI", "External Single/Three Phase 50BF Initiate A Phase Aux");
                    saAlias.AddProperty("SCHEME_PROT_SCHEME_AUX_BPHASE_BFI", "External Single/Three Phase 50BF Initiate B Phase Aux");
                    saAlias.AddProperty("SCHEME_PROT_SCHEME_AUX_CPHASE_BFI", "External Single/Three Phase 50BF Initiate C Phase Aux");
                    saAlias.AddProperty("SCHEME_PROT_SCHEME_AUX_3PHASE_BFI", "External Single/Three Phase 50BF Initiate 3 Phase Aux");
                    // Directional element settings: an override switch plus negative and zero
                    // sequence elements, each with a voltage and a current sensitivity level.
                    saAlias.AddProperty("OVERRIDE_ENAB", "Directional Element Override");
                    saAlias.AddProperty("NEGA_SEQ_ENAB", "Negative Sequence Directional Element");
                    saAlias.AddProperty("V2_LVL", "V2 Sensitivity Level");
                    saAlias.AddProperty("I2_LVL", "I2 Sensivity level");
                    saAlias.AddProperty("ZERO_SEQ_ENAB", "Zero Sequence Directional Element");
                    saAlias.AddProperty("THREEV0_LVL", "3V0 Sensitivity Level");
                    saAlias.AddProperty("THREEI0_LVL", "3I0 Sensitivity Level");
                    // Neutral differential settings repeat the same six suffixes for HV, LV and
                    // TV, one winding after another. They are written out rather than looped, so a
                    // new suffix has to be added three times to cover all windings.
                    saAlias.AddProperty("D87NHV_ENABLED", "Neutral Differential HV Enabled");
                    saAlias.AddProperty("D87NHV_IOMIN", "Neutral Differential HV IOmin");
                    saAlias.AddProperty("D87NHV_IRS", "Neutral Differential HV IRs");
                    saAlias.AddProperty("D87NHV_S1", "Neutral Differential HV S1");
                    saAlias.AddProperty("D87NHV_S2", "Neutral Differential HV S2");
                    saAlias.AddProperty("D87NHV_NEU_CTRATIO", "Neutral Differential HV Neutral CT Turns Ratio");
                    saAlias.AddProperty("D87NLV_ENABLED", "Neutral Differential LV Enabled");
                    saAlias.AddProperty("D87NLV_IOMIN", "Neutral Differential LV IOmin");
                    saAlias.AddProperty("D87NLV_IRS", "Neutral Differential LV IRs");
                    saAlias.AddProperty("D87NLV_S1", "Neutral Differential LV S1");
                    saAlias.AddProperty("D87NLV_S2", "Neutral Differential LV S2");
                    saAlias.AddProperty("D87NLV_NEU_CTRATIO", "Neutral Differential LV Neutral CT Turns Ratio");
                    saAlias.AddProperty("D87NTV_ENABLED", "Neutral Differential TV Enabled");
                    saAlias.AddProperty("D87NTV_IOMIN", "Neutral Differential TV IOmin");
                    saAlias.AddProperty("D87NTV_IRS", "Neutral Differential TV IRs");
                    saAlias.AddProperty("D87NTV_S1", "Neutral Differential TV S1");
                    saAlias.AddProperty("D87NTV_S2", "Neutral Differential TV S2");
                    saAlias.AddProperty("D87NTV_NEU_CTRATIO", "Neutral Differential TV Neutral CT Turns Ratio");
                    // The zero sequence overvoltage element has an inverse-time group (curve, TMS
                    // and constants A, B, p, TR) and a definite-time group with pickup and delay.
                    // The two groups are told apart by the INV and DEF in their keys.
                    saAlias.AddProperty("D59NINV_ENAB", "Zero Sequence Overvoltage 59 Inverse Time Delay");
                    saAlias.AddProperty("D59NINV_PICKUP", "Zero Sequence Overvoltage 3V0 Pickup");
                    saAlias.AddProperty("D59NINV_CURVE", "Zero Sequence Overvoltage Curve Type");
                    saAlias.AddProperty("D59NINV_TMS", "Zero Sequence Overvoltage TMS");
                    saAlias.AddProperty("D59NINV_A", "Zero Sequence Overvoltage A");
                    saAlias.AddProperty("D59NINV_B", "Zero Sequence Overvoltage B");
                    saAlias.AddProperty("D59NINV_P", "Zero Sequence Overvoltage p");
                    saAlias.AddProperty("D59NINV_TR", "Zero Sequence Overvoltage TR");
                    saAlias.AddProperty("D59NDEF_ENAB", "Zero Sequence Overvoltage 59 Definite Time Delay");
                    saAlias.AddProperty("D59NDEF_PICKUP", "Zero Sequence Overvoltage Pickup");
                    saAlias.AddProperty("D59NDEF_TP1", "Zero Sequence Overvoltage Pickup Delay");
                    // The overload early-warning keys cover an enable flag, a hot spot trip
                    // setting, the hot spot temperature at which loss-of-life calculation starts,
                    // and a loss-of-life trip setting.
                    saAlias.AddProperty("TOEWS_ENABLED", "Transformer Overload Early Warning System");
                    saAlias.AddProperty("TOEWS_THSTRIPSETTING", "Temperature Hot Spot (THS) Trip Setting");
                    saAlias.AddProperty("TOEWS_THSTOSTARTCALCLOL", "THS to Start Loss of Life (LOL) Calculation");
                    saAlias.AddProperty("TOEWS_LOLTRIPSETTING", "Loss of Life (LOL) Trip Setting");
                    // Twelve thermal overload elements each get the same eleven suffixes, 132
                    // pairs in all. The index sits in both key and label. For example, i = 3 gives
                    // "D49_3_TPICKUP" → "Thermal Overload 3 Temperature Pickup". Keys have no zero
                    // padding, so "D49_03_..." is not produced.
                    for (int i = 1; i <= 12; i++)
                    {
                        saAlias.AddProperty("D49_" + i.ToString() + "_CURRENT_INPUT_SWITCH", "Thermal Overload " + i.ToString() + " Current Input Switch");
                        saAlias.AddProperty("D49_" + i.ToString() + "_IPICKUP", "Thermal Overload " + i.ToString() + " Current Pickup");
                        saAlias.AddProperty("D49_" + i.ToString() + "_IHYSTERESIS", "Thermal Overload " + i.ToString() + " Current Hysteresis");
                        saAlias.AddProperty("D49_" + i.ToString() + "_TP1", "Thermal Overload " + i.ToString() + " Current Pickup Delay (Tp1)");
                        saAlias.AddProperty("D49_" + i.ToString() + "_TD1", "Thermal Overload " + i.ToString() + " Current Dropout Delay (Td1)");
                        saAlias.AddProperty("D49_" + i.ToString() + "_TEMP_INPUT_SWITCH", "Thermal Overload " + i.ToString() + " Temperature Input Switch");
                        saAlias.AddProperty("D49_" + i.ToString() + "_TPICKUP", "Thermal Overload " + i.ToString() + " Temperature Pickup");
                        saAlias.AddProperty("D49_" + i.ToString() + "_THYSTERESIS", "Thermal Overload " + i.ToString() + " Temperature Hysteresis");
                        saAlias.AddProperty("D49_" + i.ToString() + "_TP2", "Thermal Overload " + i.ToString() + " Temperature Pickup Delay (Tp2)");
                        saAlias.AddProperty("D49_" + i.ToString() + "_TD2", "Thermal Overload " + i.ToString() + " Temperature Dropout Delay (Td2)");
                        saAlias.AddProperty("D49_" + i.ToString() + "_LOGIC_GATE_SWITCH", "Thermal Overload " + i.ToString() + " Gate Switch");
                    }
                    // The thermal overload input type carries no element number. It is one shared
                    // key added after the loop rather than twelve per-element ones.
                    saAlias.AddProperty("D49_INPUT_TYPE", "Thermal Overload Input Type");
                    // Twenty-four logic equations each get fifteen field keys, 360 pairs in all.
                    // The labels here carry no index: PROLOGIC5_NAME and PROLOGIC19_NAME both map
                    // to "Name". So the label alone does not show which equation a field belongs
                    // to.
                    for (int i = 1; i <= 24; i++)
                    {
                        saAlias.AddProperty("PROLOGIC" + i.ToString() + "_ENAB", "Enabled");
                        saAlias.AddProperty("PROLOGIC" + i.ToString() + "_NAME", "Name");
                        saAlias.AddProperty("PROLOGIC" + i.ToString() + "_TP", "Pickup Delay");
                        saAlias.AddProperty("PROLOGIC" + i.ToString() + "_TD", "Dropout Delay");
                        saAlias.AddProperty("PROLOGIC" + i.ToString() + "_A", "Input A");
                        saAlias.AddProperty("PROLOGIC" + i.ToString() + "_OPERATOR1", "Operator 1");
                        saAlias.AddProperty("PROLOGIC" + i.ToString() + "_B", "Input B");
                        saAlias.AddProperty("PROLOGIC" + i.ToString() + "_OPERATOR2", "Operator 2");
                        saAlias.AddProperty("PROLOGIC" + i.ToString() + "_C", "Input C");
                        saAlias.AddProperty("PROLOGIC" + i.ToString() + "_OPERATOR3", "Operator 3");
                        saAlias.AddProperty("PROLOGIC" + i.ToString() + "_D", "Input D");
                        saAlias.AddProperty("PROLOGIC" + i.ToString() + "_OPERATOR4", "Operator 4");
                        saAlias.AddProperty("PROLOGIC" + i.ToString() + "_E", "Input E");
                        saAlias.AddProperty("PROLOGIC" + i.ToString() + "_OPERATOR5", "Operator 5");
                        saAlias.AddProperty("PROLOGIC" + i.ToString() + "_TARGET", "Target Enabled");
                    }
                    // The bare equation keys, PROLOGIC1 to PROLOGIC24, get short labels of the
                    // form "PL n". For example, PROLOGIC7 → "PL 7". These keys differ from the
                    // field keys above, which always continue with an underscore suffix.
                    for (int i = 1; i <= 24; i++)
                    {
                        saAlias.AddProperty("PROLOGIC" + i.ToString(), "PL " + i.ToString());
                    }
                    //groups
                    for (int i = 1; i <= 16; i++)
                    {
                        // Group logic keys use a two-digit number, so i below 10 gets a literal 0
                        // inserted. For example, i = 7 gives "GROUPLOGIC07_ENAB", while i = 12
                        // gives "GROUPLOGIC12_ENAB". Sixteen groups of fourteen suffixes produce
                        // 224 pairs. Unlike the logic equations, these have a _GROUP key and no
                        // _TD or _TARGET key.
                        if (i < 10)
                        {
                            // Both branches add the same fourteen suffixes and differ only in the
                            // zero before the number. A suffix added to one branch but not the
                            // other would exist for only some of the groups.
                            saAlias.AddProperty("GROUPLOGIC0" + i.ToString() + "_ENAB", "Enabled");
                            saAlias.AddProperty("GROUPLOGIC0" + i.ToString() + "_NAME", "Name");
                            saAlias.AddProperty("GROUPLOGIC0" + i.ToString() + "_TP", "Pickup Delay");
                            saAlias.AddProperty("GROUPLOGIC0" + i.ToString() + "_GROUP", "Setting Group to Activate");
                            saAlias.AddProperty("GROUPLOGIC0" + i.ToString() + "_A", "Input A");
                            saAlias.AddProperty("GROUPLOGIC0" + i.ToString() + "_OPERATOR1", "Operator 1");
                            saAlias.AddProperty("GROUPLOGIC0" + i.ToString() + "_B", "Input B");
                            saAlias.AddProperty("GROUPLOGIC0" + i.ToString() + "_OPERATOR2", "Operator 2");
                            saAlias.AddProperty("GROUPLOGIC0" + i.ToString() + "_C", "Input C");
                            saAlias.AddProperty("GROUPLOGIC0" + i.ToString() + "_OPERATOR3", "Operator 3");
                            saAlias.AddProperty("GROUPLOGIC0" + i.ToString() + "_D", "Input D");
                            saAlias.AddProperty("GROUPLOGIC0" + i.ToString() + "_OPERATOR4", "Operator 4");
                            saAlias.AddProperty("GROUPLOGIC0" + i.ToString() + "_E", "Input E");
                            saAlias.AddProperty("GROUPLOGIC0" + i.ToString() + "_OPERATOR5", "Operator 5");
                        }
                        else
                        {
                            // This branch covers i from 10 to 16. At these values i.ToString()
                            // already has two digits, so no padding is needed.
                            saAlias.AddProperty("GROUPLOGIC" + i.ToString() + "_ENAB", "Enabled");
                            saAlias.AddProperty("GROUPLOGIC" + i.ToString() + "_NAME", "Name");
                            saAlias.AddProperty("GROUPLOGIC" + i.ToString() + "_TP", "Pickup Delay");
                            saAlias.AddProperty("GROUPLOGIC" + i.ToString() + "_GROUP", "Setting Group to Activate");
                            saAlias.AddProperty("GROUPLOGIC" + i.ToString() + "_A", "Input A");
                            saAlias.AddProperty("GROUPLOGIC" + i.ToString() + "_OPERATOR1", "Operator 1");
                            saAlias.AddProperty("GROUPLOGIC" + i.ToString() + "_B", "Input B");
                            saAlias.AddProperty("GROUPLOGIC" + i.ToString() + "_OPERATOR2", "Operator 2");
                            saAlias.AddProperty("GROUPLOGIC" + i.ToString() + "_C", "Input C");
                            saAlias.AddProperty("GROUPLOGIC" + i.ToString() + "_OPERATOR3", "Operator 3");
                            saAlias.AddProperty("GROUPLOGIC" + i.ToString() + "_D", "Input D");
                            saAlias.AddProperty("GROUPLOGIC" + i.ToString() + "_OPERATOR4", "Operator 4");
                            saAlias.AddProperty("GROUPLOGIC" + i.ToString() + "_E", "Input E");
                            saAlias.AddProperty("GROUPLOGIC" + i.ToString() + "_OPERATOR5", "Operator 5");
                        }

                    }
                    // The bare group keys follow the same padding rule as their field keys, but
                    // their labels do not. For example, i = 3 gives key "GROUPLOGIC03" and label
                    // "GL 3", while i = 14 gives "GROUPLOGIC14" and "GL 14".
                    for (int i = 1; i <= 16; i++)
                    {
                        if (i < 10)
                        {
                            saAlias.AddProperty("GROUPLOGIC0" + i.ToString(), "GL " + i.ToString());
                        }
                        else
                        {
                            saAlias.AddProperty("GROUPLOGIC" + i.ToString(), "GL " + i.ToString());
                        }

                    }

                    // Breaker failure settings come in matching MAIN and AUX sets of four keys:
                    // enable, two pickup delays and a current pickup level.
                    saAlias.AddProperty("D50BFMAIN_ENAB", "Breaker Failure 50BF Main");
                    saAlias.AddProperty("D50BFMAIN_TP1", "Breaker Failure Main Pickup Delay1");
                    saAlias.AddProperty("D50BFMAIN_TP2", "Breaker Failure Main Pickup Delay2");
                    saAlias.AddProperty("D50BFMAIN_PICKUP_LVL", "Breaker Failure Main Breaker Current Pickup");
                    saAlias.AddProperty("D50BFAUX_ENAB", "Breaker Failure 50BF Auxiliary");
                    saAlias.AddProperty("D50BFAUX_TP1", "Breaker Failure Auxiliary Pickup Delay1");
                    saAlias.AddProperty("D50BFAUX_TP2", "Breaker Failure Auxiliary Pickup Delay2");
                    saAlias.AddProperty("D50BFAUX_PICKUP_LVL", "Breaker Failure Auxiliary Breaker Current Pickup");
                    // The same eight initiate suffixes as the SCHEME_PROT_SCHEME_ group above, now
                    // without the SCHEME_ prefix. These keys are distinct from that group and
                    // carry their own label wording.
                    saAlias.AddProperty("PROT_SCHEME_MAIN_APHASE_BFI", "Breaker Failure External Single Phase - Main A Phase 50BF Initiate");
                    saAlias.AddProperty("PROT_SCHEME_MAIN_BPHASE_BFI", "Breaker Failure External Single Phase - Main B Phase 50BF Initiate");
                    saAlias.AddProperty("PROT_SCHEME_MAIN_CPHASE_BFI", "Breaker Failure External Single Phase - Main C Phase 50BF Initiate");
                    saAlias.AddProperty("PROT_SCHEME_MAIN_3PHASE_BFI", "Breaker Failure External Single Phase - Main 3 Phase 50BF Initiate");
                    saAlias.AddProperty("PROT_SCHEME_AUX_APHASE_BFI", "Breaker Failure External Single Phase - Auxiliary A Phase 50BF Initiate");
                    saAlias.AddProperty("PROT_SCHEME_AUX_BPHASE_BFI", "Breaker Failure External Single Phase - Auxiliary B Phase 50BF Initiate");
                    saAlias.AddProperty("PROT_SCHEME_AUX_CPHASE_BFI", "Breaker Failure External Single Phase - Auxiliary C Phase 50BF Initiate");
                    saAlias.AddProperty("PROT_SCHEME_AUX_3PHASE_BFI", "Breaker Failure External Single Phase - Auxiliary 3 Phase 50BF Initiate");
                    // Overexcitation keys come in pairs with and without _MAIN that share one
                    // label. For example, D24INV_MAIN_PKUP_LVL and D24INV_PKUP_LVL both show
                    // "Overexcitation INV V1 Pickup". Either key form therefore reaches the same
                    // V1 text.
                    saAlias.AddProperty("D24INV_MAIN_ENABLED", "Overexcitation INV V1 Enabled");
                    saAlias.AddProperty("D24INV_ENABLED", "Overexcitation INV V1");
                    saAlias.AddProperty("D24INV_MAIN_K", "Overexcitation INV V1 K");
                    saAlias.AddProperty("D24INV_MAIN_PKUP_LVL", "Overexcitation INV V1 Pickup");
                    saAlias.AddProperty("D24INV_PKUP_LVL", "Overexcitation INV V1 Pickup");
                    saAlias.AddProperty("D24INV_MAIN_RESET", "Overexcitation INV V1 Reset Time");
                    saAlias.AddProperty("D24INV_RESET", "Overexcitation INV V1 Reset Time");
                    saAlias.AddProperty("D24DEF_1_MAIN_ENABLED", "Overexcitation DEF-1 V1");
                    saAlias.AddProperty("D24DEF_1_MAIN_PKUP_LVL", "Overexcitation DEF-1 V1 Pickup");
                    saAlias.AddProperty("D24DEF_PKUP_LVL", "Overexcitation DEF-1 V1 Pickup");
                    saAlias.AddProperty("D24DEF_1_MAIN_DEFINE", "Overexcitation DEF-1 V1 Pickup Delay");
                    saAlias.AddProperty("D24DEF_DEFINE", "Overexcitation DEF-1 V1 Pickup Delay");
                    saAlias.AddProperty("D24DEF_2_MAIN_ENABLED", "Overexcitation DEF-2 V1 Enabled");
                    saAlias.AddProperty("D24DEF_2_MAIN_PKUP_LVL", "Overexcitation DEF-2 V1 Pickup");
                    saAlias.AddProperty("D24DEF_2_PKUP_LVL", "Overexcitation DEF-2 V1 Pickup");
                    saAlias.AddProperty("D24DEF_2_MAIN_DEFINE", "Overexcitation DEF-2 V1 Pickup Delay");
                    saAlias.AddProperty("D24DEF_2_DEFINEs", "Overexcitation DEF-2 V1 Pickup Delay");
                    // The AUX overexcitation keys carry the V2 labels and have no unprefixed twin,
                    // unlike the V1 group just above.
                    saAlias.AddProperty("D24INV_AUX_ENABLED", "Overexcitation INV V2 Enabled");
                    saAlias.AddProperty("D24INV_AUX_K", "Overexcitation INV V2 K");
                    saAlias.AddProperty("D24INV_AUX_PKUP_LVL", "Overexcitation INV V2 Pickup");
                    saAlias.AddProperty("D24INV_AUX_RESET", "Overexcitation INV V2 Reset Time");
                    saAlias.AddProperty("D24DEF_1_AUX_ENABLED", "Overexcitation DEF-1 V2");
                    saAlias.AddProperty("D24DEF_1_AUX_PKUP_LVL", "Overexcitation DEF-1 V2 Pickup");
                    saAlias.AddProperty("D24DEF_1_AUX_DEFINE", "Overexcitation DEF-1 V2 Pickup Delay");
                    saAlias.AddProperty("D24DEF_2_AUX_ENABLED", "Overexcitation DEF-2 V2 Enabled");
                    saAlias.AddProperty("D24DEF_2_AUX_PKUP_LVL", "Overexcitation DEF-2 V2 Pickup");
                    saAlias.AddProperty("D24DEF_2_AUX_DEFINE", "Overexcitation DEF-2 V2 Pickup Delay");
                    // The bare element keys get compact headings such as "24INV V1". These keys
                    // differ from the longer setting keys above, which all continue with a further
                    // suffix.
                    saAlias.AddProperty("D24INV_MAIN", "24INV V1");
                    saAlias.AddProperty("D24DEF_1_MAIN", "24DEF-1 V1");
                    saAlias.AddProperty("D24DEF_2_MAIN", "24DEF-2 V1");
                    saAlias.AddProperty("D24INV_AUX", "24INV V2");
                    saAlias.AddProperty("D24DEF_1_AUX", "24DEF-1 V2");
                    saAlias.AddProperty("D24DEF_2_AUX", "24DEF-2 V2");
                    // Loss-of-potential keys begin with a digit ("60_"), unlike the D-prefixed
                    // element keys elsewhere. A lookup has to use that exact form.
                    saAlias.AddProperty("60_ENAB", "Loss of Potential Alarm");
                    saAlias.AddProperty("60_I1_BLOCK", "Loss of Potential Alarm I1 Blocking");
                    saAlias.AddProperty("60_3I0_BLOCK", "Loss of Potential Alarm 3I0 Blocking");
                    saAlias.AddProperty("60_NEG_SEQ_MONITOR", "Loss of Potential Alarm Negative Sequence Monitoring");
                    saAlias.AddProperty("60_V_NPS", "Loss of Potential Alarm Vnps");
                    saAlias.AddProperty("60_I_NPS", "Loss of Potential Alarm Inps");
                    // CT supervision keys come in parallel MAIN and AUX sets: element, pickup
                    // delay, and the negative sequence voltage and current pickups.
                    saAlias.AddProperty("D60CTS_MAIN_ELEMENT", "CT Supervision Main");
                    saAlias.AddProperty("D60CTS_MAIN_DELAY", "CT Supervision Main Pickup Delay");
                    saAlias.AddProperty("D60CTS_MAIN_VNPS", "CT Supervision Main Vnps Pickup");
                    saAlias.AddProperty("D60CTS_MAIN_INPS", "CT Supervision Main Inps Pickup");
                    saAlias.AddProperty("D60CTS_AUX_ELEMENT", "CT Supervision Auxiliary");
                    saAlias.AddProperty("D60CTS_AUX_DELAY", "CT Supervision Auxiliary Pickup Delay");
                    saAlias.AddProperty("D60CTS_AUX_VNPS", "CT Supervision Auxiliary Vnps Pickup");
                    saAlias.AddProperty("D60CTS_AUX_INPS", "CT Supervision Auxiliary Inps Pickup");
                    // These differential keys are single unprefixed words (ENABLED, IOMIN, IRS,
                    // S1, S2, I2, I5, HIGH). The neutral differential labels sit on the
                    // D87N-prefixed keys above instead. Short keys such as I2 differ from I2_LVL
                    // and I2A, so each keeps its own label.
                    saAlias.AddProperty("ENABLED", "Differential Enabled");
                    saAlias.AddProperty("IOMIN", "Differential IOmin");
                    saAlias.AddProperty("IRS", "Differential IRs");
                    saAlias.AddProperty("S1", "Differential S1");
                    saAlias.AddProperty("S2", "Differential S2");
                    saAlias.AddProperty("I2_CROSSBLOCK_ENAB", "Differential 2nd Harmonic");
                    saAlias.AddProperty("I2", "Differential I2_2nd / I_fund Ratio");
                    saAlias.AddProperty("I5RESTRAINT_ENAB", "Differential I5");
                    saAlias.AddProperty("I5", "Differential I_5th / I_fund Ratio");
                    saAlias.AddProperty("HIGH", "Differential High Current Setting");
                    saAlias.AddProperty("ALARM_PICKUP", "Differential 87 Alarm Pickup");
                    saAlias.AddProperty("ALARM_DELAY", "Differential 87 Alarm Delay");
                    // Main (V1) and auxiliary (V2) undervoltage elements each have four keys:
                    // enable, gate switch, pickup and pickup delay.
                    saAlias.AddProperty("D27_V1_ENAB", "Undervoltage 27 Main");
                    saAlias.AddProperty("D27_V1_GATESWITCH", "Undervoltage 27 Main Gate Switch");
                    saAlias.AddProperty("D27_V1_PICKUP", "Undervoltage 27 Main Pickup");
                    saAlias.AddProperty("D27_V1_TP", "Undervoltage 27 Main Pickup Delay");
                    saAlias.AddProperty("D27_V2_ENAB", "Undervoltage 27 Auxiliary");
                    saAlias.AddProperty("D27_V2_GATESWITCH", "Undervoltage 27 Auxiliary Gate Switch");
                    saAlias.AddProperty("D27_V2_PICKUP", "Undervoltage 27 Auxiliary Pickup");
                    saAlias.AddProperty("D27_V2_TP", "Undervoltage 27 Auxiliary Pickup Delay");
                    // Broken conductor keys start with "46BC_" and have no leading D. The trip
                    // signal added much later uses "D46BC_TRIP" instead, so the setting keys and
                    // the signal key differ in their first character.
                    saAlias.AddProperty("46BC_ENAB", "Broken Conductor 46BC");
                    saAlias.AddProperty("46BC_PKUP_LVL", "Broken Conductor I2/I1 Pickup");
                    saAlias.AddProperty("46BC_MIN_CURRENT", "Broken Conductor Under Current");
                    saAlias.AddProperty("46BC_PKUP_DLY", "Broken Conductor Pickup Delay");
                    // Switch-on-to-fault settings, whose labels name the device numbers and timers
                    // they refer to (A1, B1, C1). The timer tags are part of the label text.
                    saAlias.AddProperty("SOTF_ENAB", "Switch-On-To-Fault");
                    saAlias.AddProperty("SOTF_D50_PICKUP", "Device 50 Pickup");
                    saAlias.AddProperty("SOTF_D50N_PICKUP", "Device 50N Pickup");
                    saAlias.AddProperty("SOTF_2HARM_RESTR", "Second Harmonic Restraint Enabled");
                    saAlias.AddProperty("SOTF_I2_I1_RATIO", "I2/I1 Ratio");
                    saAlias.AddProperty("SOTF_SELECT", "Breaker Signal");
                    saAlias.AddProperty("SOTF_CLOSE_PULSE", "Close Command Pulse");
                    saAlias.AddProperty("SOTF_POLE_DEAD_PICKUP", "Pole Dead Pickup Timer A1");
                    saAlias.AddProperty("SOTF_MAIN_BRK_STAT", "Main Breaker Status");
                    saAlias.AddProperty("SOTF_AUX_BRK_STAT", "Aux Breaker Status");
                    saAlias.AddProperty("SOTF_ENAB_DURATION", "Enable Duration B1");
                    saAlias.AddProperty("SOTF_ZONE2_ENAB", "Device 21 Zone-2");
                    saAlias.AddProperty("SOTF_D27_PKUP", "Device 27 Pickup");
                    saAlias.AddProperty("SOTF_D50N_ENABLED", "Device 50N Enabled");
                    saAlias.AddProperty("SOTF_D27_ENAB", "Undervoltage (27) Supervision");
                    saAlias.AddProperty("SOTF_D50_50N_PICKUP_TIMER_C", "Device 50/50N Pickup Delay C1");
                    saAlias.AddProperty("SOTF_ZONE3_ENAB", "Device 21 Zone-3");
                    // Sync check keys contain a space after "Sync", and the key has to be matched
                    // with that space. Both Sync Check_ENAB_FREQ and Sync Check_FREQ_DIFF map to
                    // the identical text "Frequency Difference".
                    saAlias.AddProperty("Sync Check_ENAB", "25 Sync Check");
                    saAlias.AddProperty("Sync Check_ANGLEDIFF", "Angle Difference");
                    saAlias.AddProperty("Sync Check_TP", "Pickup Delay");
                    saAlias.AddProperty("Sync Check_MAXV", "Maximum Voltage");
                    saAlias.AddProperty("Sync Check_MINV", "Minimum Voltage");
                    saAlias.AddProperty("Sync Check_DMLA_ENAB", "Dead Main Live Aux. (DMLA)");
                    saAlias.AddProperty("Sync Check_LMDA_ENAB", "Live Main Dead Aux. (LMDA)");
                    saAlias.AddProperty("Sync Check_DMDA_ENAB", "Dead Main Dead Aux. (DMDA)");
                    saAlias.AddProperty("Sync Check_ENAB_FREQ", "Frequency Difference");
                    saAlias.AddProperty("Sync Check_FREQ_DIFF", "Frequency Difference");
                    // THD alarm and through-fault monitor keys also embed spaces. The
                    // through-fault labels name only the field, such as "Hysteresis", not the
                    // element. So the element's name has to come from the key or from the
                    // surrounding section.
                    saAlias.AddProperty("THD Alarm_ENABLED", "Total Harmonic Distortion Alarm Enabled");
                    saAlias.AddProperty("THD Alarm_ALARM", "Total Harmonic Distortion Alarm Pickup");
                    saAlias.AddProperty("Through Fault Monitor_ENAB", "Enabled");
                    saAlias.AddProperty("Through Fault Monitor_WHICH_CURRENT", "Input Current");
                    saAlias.AddProperty("Through Fault Monitor_PKUP_LVL", "Pickup Level");
                    saAlias.AddProperty("Through Fault Monitor_HYSTERESIS", "Hysteresis");
                    saAlias.AddProperty("Through Fault Monitor_TP1", "Pickup Delay (Tp1)");
                    saAlias.AddProperty("Through Fault Monitor_TD1", "Dropout Delay (Td1)");
                    saAlias.AddProperty("Through Fault Monitor_I2T_ALARM_LIMIT", "I*I*t Alarm Limit");
                    saAlias.AddProperty("Through Fault Monitor_H_2ND_BLOCK", "2nd Harmonics Blocking");
                    saAlias.AddProperty("Through Fault Monitor_TP2", "Pickup Delay (Tp2)");
                    saAlias.AddProperty("Through Fault Monitor_TD2", "Dropout Delay (Td2)");
                    saAlias.AddProperty("Through Fault Monitor_INPUT_TYPE", "Input Type");
                    // Weak infeed keys, with a space in the prefix, cover the undervoltage and
                    // zero sequence overvoltage pickups and three reset and delay timers (TWD1 to
                    // TWD3).
                    saAlias.AddProperty("Weak Infeed_ENAB", "Weak Infeed");
                    saAlias.AddProperty("Weak Infeed_D27_PICKUP", "Device 27 V1 Pickup");
                    saAlias.AddProperty("Weak Infeed_D59_PICKUP", "Device 59 V0 Pickup");
                    saAlias.AddProperty("Weak Infeed_TWD1", "Zone 2/Zone 3/Zone 4 Reset Delay (TWD1)");
                    saAlias.AddProperty("Weak Infeed_TWD2", "Communication Cycle Reset Delay (TWD2)");
                    saAlias.AddProperty("Weak Infeed_TWD3", "Communication Time Delay (TWD3)");
                    // Four frequency stages are written out with the same three suffixes each. The
                    // stage number appears in both key and label, for example D81_3_PKUP_DLY →
                    // "Over/Under-Frequency-3 - Pickup Delay".
                    saAlias.AddProperty("D81_1_ENAB", "Over/Under-Frequency-1");
                    saAlias.AddProperty("D81_1_PKUP_LVL", "Over/Under-Frequency-1 - Pickup");
                    saAlias.AddProperty("D81_1_PKUP_DLY", "Over/Under-Frequency-1 - Pickup Delay");
                    saAlias.AddProperty("D81_2_ENAB", "Over/Under-Frequency-2");
                    saAlias.AddProperty("D81_2_PKUP_LVL", "Over/Under-Frequency-2 - Pickup");
                    saAlias.AddProperty("D81_2_PKUP_DLY", "Over/Under-Frequency-2 - Pickup Delay");
                    saAlias.AddProperty("D81_3_ENAB", "Over/Under-Frequency-3");
                    saAlias.AddProperty("D81_3_PKUP_LVL", "Over/Under-Frequency-3 - Pickup");
                    saAlias.AddProperty("D81_3_PKUP_DLY", "Over/Under-Frequency-3 - Pickup Delay");
                    saAlias.AddProperty("D81_4_ENAB", "Over/Under-Frequency-4");
                    saAlias.AddProperty("D81_4_PKUP_LVL", "Over/Under-Frequency-4 - Pickup");
                    saAlias.AddProperty("D81_4_PKUP_DLY", "Over/Under-Frequency-4 - Pickup Delay");
                    // Low-set overcurrent keys use two spellings: D50LS_I1 and D50LS_I2 for main
                    // and auxiliary, and D50LOWSET3 and D50LOWSET4 for inputs 3 and 4. A key
                    // pattern built from one spelling does not reach the other pair.
                    saAlias.AddProperty("D50LS_I1_ENAB", "Low Set Overcurrent 50LS Main (Input 1)");
                    saAlias.AddProperty("D50LS_I1_TP", "Low Set Overcurrent Main (Input 1) Pickup Delay");
                    saAlias.AddProperty("D50LS_I1_PICKUP", "Low Set Overcurrent Main (Input 1) Pickup");
                    saAlias.AddProperty("D50LS_I2_ENAB", "Low Set Overcurrent 50LS Auxiliary (Input 2)");
                    saAlias.AddProperty("D50LS_I2_TP", "Low Set Overcurrent Auxiliary (Input 2) Pickup Delay");
                    saAlias.AddProperty("D50LS_I2_PICKUP", "Low Set Overcurrent Auxiliary (Input 2) Pickup");
                    saAlias.AddProperty("D50LOWSET3_ENAB", "Low Set Overcurrent 50LS Input 3");
                    saAlias.AddProperty("D50LOWSET3_TP", "Low Set Overcurrent Input 3 Pickup Delay");
                    saAlias.AddProperty("D50LOWSET3_PICKUP", "Low Set Overcurrent Input 3 Pickup");
                    saAlias.AddProperty("D50LOWSET4_ENAB", "Low Set Overcurrent 50LS Input 4");
                    saAlias.AddProperty("D50LOWSET4_TP", "Low Set Overcurrent Input 4 Pickup Delay");
                    saAlias.AddProperty("D50LOWSET4_PICKUP", "Low Set Overcurrent Input 4 Pickup");
                    // Ground overvoltage from a broken delta PT has two stages of three keys each:
                    // enable, pickup and pickup delay.
                    saAlias.AddProperty("D59G_1_ENAB", "Ground Overvoltage from Broken Delta PT-1 Enabled");
                    saAlias.AddProperty("D59G_1_PKUP_LVL", "Ground Overvoltage from Broken Delta PT-1 Pickup");
                    saAlias.AddProperty("D59G_1_PKUP_DLY", "Ground Overvoltage from Broken Delta PT-1 Pickup Delay");
                    saAlias.AddProperty("D59G_2_ENAB", "Ground Overvoltage from Broken Delta PT-2 Enabled");
                    saAlias.AddProperty("D59G_2_PKUP_LVL", "Ground Overvoltage from Broken Delta PT-2 Pickup");
                    saAlias.AddProperty("D59G_2_PKUP_DLY", "Ground Overvoltage from Broken Delta PT-2 Pickup Delay");
                    // Directional overcurrent has HV and LV blocks of ten identical suffixes. The
                    // direction angles (alpha, beta) and the curve constants (TMS, A, B, p, TR)
                    // are listed per winding, with one shared input type key after both blocks.
                    saAlias.AddProperty("D67_HV_ENABLED", "Directional Overcurrent HV Enabled");
                    saAlias.AddProperty("D67_HV_PKUP_LVL", "Directional Overcurrent HV Pickup");
                    saAlias.AddProperty("D67_HV_ALPHA", "Directional Overcurrent HV Alpha");
                    saAlias.AddProperty("D67_HV_BETA", "Directional Overcurrent HV Beta");
                    saAlias.AddProperty("D67_HV_CURVE", "Directional Overcurrent HV Curve Type");
                    saAlias.AddProperty("D67_HV_TMS", "Directional Overcurrent HV TMS");
                    saAlias.AddProperty("D67_HV_A", "Directional Overcurrent HV A");
                    saAlias.AddProperty("D67_HV_B", "Directional Overcurrent HV B");
                    saAlias.AddProperty("D67_HV_P", "Directional Overcurrent HV p");
                    saAlias.AddProperty("D67_HV_TR", "Directional Overcurrent HV TR");
                    saAlias.AddProperty("D67_LV_ENABLED", "Directional Overcurrent LV Enabled");
                    saAlias.AddProperty("D67_LV_PKUP_LVL", "Directional Overcurrent LV Pickup");
                    saAlias.AddProperty("D67_LV_ALPHA", "Directional Overcurrent LV Alpha");
                    saAlias.AddProperty("D67_LV_BETA", "Directional Overcurrent LV Beta");
                    saAlias.AddProperty("D67_LV_CURVE", "Directional Overcurrent LV Curve Type");
                    saAlias.AddProperty("D67_LV_TMS", "Directional Overcurrent LV TMS");
                    saAlias.AddProperty("D67_LV_A", "Directional Overcurrent LV A");
                    saAlias.AddProperty("D67_LV_B", "Directional Overcurrent LV B");
                    saAlias.AddProperty("D67_LV_P", "Directional Overcurrent LV p");
                    saAlias.AddProperty("D67_LV_TR", "Directional Overcurrent LV TR");
                    saAlias.AddProperty("D67_INPUT_TYPE", "Directional Overcurrent Input Type");
                    // Directional earth fault mirrors the directional overcurrent layout under the
                    // D67N prefix, including the shared input type key. Its pickup labels name
                    // 3I0.
                    saAlias.AddProperty("D67N_HV_ENABLED", "Directional Earth Fault HV Enabled");
                    saAlias.AddProperty("D67N_HV_PKUP_LVL", "Directional Earth Fault HV 3I0 Pickup");
                    saAlias.AddProperty("D67N_HV_ALPHA", "Directional Earth Fault HV Alpha");
                    saAlias.AddProperty("D67N_HV_BETA", "Directional Earth Fault HV Beta");
                    saAlias.AddProperty("D67N_HV_CURVE", "Directional Earth Fault HV Curve Type");
                    saAlias.AddProperty("D67N_HV_TMS", "Directional Earth Fault HV TMS");
                    saAlias.AddProperty("D67N_HV_A", "Directional Earth Fault HV A");
                    saAlias.AddProperty("D67N_HV_B", "Directional Earth Fault HV B");
                    saAlias.AddProperty("D67N_HV_P", "Directional Earth Fault HV p");
                    saAlias.AddProperty("D67N_HV_TR", "Directional Earth Fault HV TR");
                    saAlias.AddProperty("D67N_LV_ENABLED", "Directional Earth Fault LV Enabled");
                    saAlias.AddProperty("D67N_LV_PKUP_LVL", "Directional Earth Fault LV 3I0 Pickup");
                    saAlias.AddProperty("D67N_LV_ALPHA", "Directional Earth Fault LV Alpha");
                    saAlias.AddProperty("D67N_LV_BETA", "Directional Earth Fault LV Beta");
                    saAlias.AddProperty("D67N_LV_CURVE", "Directional Earth Fault LV Curve Type");
                    saAlias.AddProperty("D67N_LV_TMS", "Directional Earth Fault LV TMS");
                    saAlias.AddProperty("D67N_LV_A", "Directional Earth Fault LV A");
                    saAlias.AddProperty("D67N_LV_B", "Directional Earth Fault LV B");
                    saAlias.AddProperty("D67N_LV_P", "Directional Earth Fault LV p");
                    saAlias.AddProperty("D67N_LV_TR", "Directional Earth Fault LV TR");
                    saAlias.AddProperty("D67N_INPUT_TYPE", "Directional Earth Fault Input Type");
                    // Ground distance zones 1 and 2 have nine keys each. Zones 3 to 5 add a
                    // reverse reach key, giving ten. A zone-indexed lookup for D21N1_REV_REACH or
                    // D21N2_REV_REACH therefore finds no pair.
                    saAlias.AddProperty("D21N1_ENAB", "Ground Distance: Zone 1");
                    saAlias.AddProperty("D21N1_CHAR_TYPE", "Ground Distance: Zone 1 Type");
                    saAlias.AddProperty("D21N1_FWD_REACH", "Ground Distance: Zone 1 Forward Reach");
                    saAlias.AddProperty("D21N1_R1", "Ground Distance: Zone 1 Left Reach (R1)");
                    saAlias.AddProperty("D21N1_R2", "Ground Distance: Zone 1 Right Reach (R2)");
                    saAlias.AddProperty("D21N1_CHAR_ANGLE", "Ground Distance: Zone 1 Mho Char. Angle");
                    saAlias.AddProperty("D21N1_PICKUP_DELAY", "Ground Distance: Zone 1 Pickup Delay");
                    saAlias.AddProperty("D21N1_IDELTA_SUPERV", "Ground Distance: Zone 1 Ip Supervision");
                    saAlias.AddProperty("D21N1_3I0_SUPERV", "Ground Distance: Zone 1 3I0 Supervision");
                    saAlias.AddProperty("D21N2_ENAB", "Ground Distance: Zone 2");
                    saAlias.AddProperty("D21N2_CHAR_TYPE", "Ground Distance: Zone 2 Type");
                    saAlias.AddProperty("D21N2_FWD_REACH", "Ground Distance: Zone 2 Forward Reach");
                    saAlias.AddProperty("D21N2_R1", "Ground Distance: Zone 2 Left Reach (R1)");
                    saAlias.AddProperty("D21N2_R2", "Ground Distance: Zone 2 Right Reach (R2)");
                    saAlias.AddProperty("D21N2_CHAR_ANGLE", "Ground Distance: Zone 2 Mho Char. Angle");
                    saAlias.AddProperty("D21N2_PICKUP_DELAY", "Ground Distance: Zone 2 Pickup Delay");
                    saAlias.AddProperty("D21N2_IDELTA_SUPERV", "Ground Distance: Zone 2 Ip Supervision");
                    saAlias.AddProperty("D21N2_3I0_SUPERV", "Ground Distance: Zone 2 3I0 Supervision");
                    saAlias.AddProperty("D21N3_ENAB", "Ground Distance: Zone 3");
                    saAlias.AddProperty("D21N3_CHAR_TYPE", "Ground Distance: Zone 3 Type");
                    saAlias.AddProperty("D21N3_FWD_REACH", "Ground Distance: Zone 3 Forward Reach");
                    saAlias.AddProperty("D21N3_REV_REACH", "Ground Distance: Zone 3 Reverse Reach");
                    saAlias.AddProperty("D21N3_R1", "Ground Distance: Zone 3 Left Reach (R1)");
                    saAlias.AddProperty("D21N3_R2", "Ground Distance: Zone 3 Right Reach (R2)");
                    saAlias.AddProperty("D21N3_CHAR_ANGLE", "Ground Distance: Zone 3 Mho Char. Angle");
                    saAlias.AddProperty("D21N3_PICKUP_DELAY", "Ground Distance: Zone 3 Pickup Delay");
                    saAlias.AddProperty("D21N3_IDELTA_SUPERV", "Ground Distance: Zone 3 Ip Supervision");
                    saAlias.AddProperty("D21N3_3I0_SUPERV", "Ground Distance: Zone 3 3I0 Supervision");
                    saAlias.AddProperty("D21N4_ENAB", "Ground Distance: Zone 4");
                    saAlias.AddProperty("D21N4_CHAR_TYPE", "Ground Distance: Zone 4 Type");
                    saAlias.AddProperty("D21N4_FWD_REACH", "Ground Distance: Zone 4 Forward Reach");
                    saAlias.AddProperty("D21N4_REV_REACH", "Ground Distance: Zone 4 Reverse Reach");
                    saAlias.AddProperty("D21N4_R1", "Ground Distance: Zone 4 Left Reach (R1)");
                    saAlias.AddProperty("D21N4_R2", "Ground Distance: Zone 4 Right Reach (R2)");
                    saAlias.AddProperty("D21N4_CHAR_ANGLE", "Ground Distance: Zone 4 Mho Char. Angle");
                    saAlias.AddProperty("D21N4_PICKUP_DELAY", "Ground Distance: Zone 4 Pickup Delay");
                    saAlias.AddProperty("D21N4_IDELTA_SUPERV", "Ground Distance: Zone 4 Ip Supervision");
                    saAlias.AddProperty("D21N4_3I0_SUPERV", "Ground Distance: Zone 4 3I0 Supervision");
                    saAlias.AddProperty("D21N5_ENAB", "Ground Distance: Zone 5");
                    saAlias.AddProperty("D21N5_CHAR_TYPE", "Ground Distance: Zone 5 Type");
                    saAlias.AddProperty("D21N5_FWD_REACH", "Ground Distance: Zone 5 Forward Reach");
                    saAlias.AddProperty("D21N5_REV_REACH", "Ground Distance: Zone 5 Reverse Reach");
                    saAlias.AddProperty("D21N5_R1", "Ground Distance: Zone 5 Left Reach (R1)");
                    saAlias.AddProperty("D21N5_R2", "Ground Distance: Zone 5 Right Reach (R2)");
                    saAlias.AddProperty("D21N5_CHAR_ANGLE", "Ground Distance: Zone 5 Mho Char. Angle");
                    saAlias.AddProperty("D21N5_PICKUP_DELAY", "Ground Distance: Zone 5 Pickup Delay");
                    saAlias.AddProperty("D21N5_IDELTA_SUPERV", "Ground Distance: Zone 5 Ip Supervision");
                    saAlias.AddProperty("D21N5_3I0_SUPERV", "Ground Distance: Zone 5 3I0 Supervision");
                    // Four overcurrent families share one set of suffixes (D50 and D51 settings,
                    // curve constants, angles, override, multipliers): phase under D5051_,
                    // calculated neutral under D50N_51N_67_, measured neutral under "50G/51G/67_",
                    // and negative sequence under D4650_4651_67_. The phase family has no
                    // _DIR_OVER key.
                    saAlias.AddProperty("D5051_D50_ENAB", "Phase OverCurrent: 50");
                    saAlias.AddProperty("D5051_D50_DIR", "Phase OverCurrent: 50 Directional");
                    saAlias.AddProperty("D5051_D50_PKUP_LVL", "Phase OverCurrent: 50 Pickup");
                    saAlias.AddProperty("D5051_D50_PKUP_DLY", "Phase OverCurrent: 50 Pickup Delay");
                    saAlias.AddProperty("D5051_D51_ENAB", "Phase OverCurrent: 51");
                    saAlias.AddProperty("D5051_D51_DIR", "Phase OverCurrent: 51 Directional");
                    saAlias.AddProperty("D5051_D51_PKUP_LVL", "Phase OverCurrent: 51 Pickup");
                    saAlias.AddProperty("D5051_CURVE", "Phase OverCurrent: 51 Curve Type");
                    saAlias.AddProperty("D5051_TMS", "Phase OverCurrent: 51 TMS");
                    saAlias.AddProperty("D5051_A", "Phase OverCurrent: 51 A");
                    saAlias.AddProperty("D5051_B", "Phase OverCurrent: 51 B");
                    saAlias.AddProperty("D5051_P", "Phase OverCurrent: 51 p");
                    saAlias.AddProperty("D5051_TR", "Phase OverCurrent: 51 TR");
                    saAlias.AddProperty("D5051_ALPHA", "Phase OverCurrent: Alpha");
                    saAlias.AddProperty("D5051_BETA", "Phase OverCurrent: Beta");
                    saAlias.AddProperty("D5051_D50_PKUP_LVL_MLP", "Phase OverCurrent: 50 Pickup Current Multiplier");
                    saAlias.AddProperty("D5051_D50_PKUP_TIME_MLP", "Phase OverCurrent: 50 Pickup Time Multiplier");
                    saAlias.AddProperty("D5051_D51_PKUP_LVL_MLP", "Phase OverCurrent: 51 Pickup Current Multiplier");
                    saAlias.AddProperty("D5051_D51_PKUP_TIME_MLP", "Phase OverCurrent: 51 Pickup Time Multiplier");
                    saAlias.AddProperty("D5051_ANGLE_ENAB", "Phase OverCurrent: Directional Angle Setting");
                    // Calculated neutral overcurrent. Its labels say 50N and 51N where the phase
                    // family says 50 and 51.
                    saAlias.AddProperty("D50N_51N_67_D50_ENAB", "Neutral Overcurrent(Calculated): 50N");
                    saAlias.AddProperty("D50N_51N_67_D50_DIR", "Neutral Overcurrent(Calculated): 50N Directional");
                    saAlias.AddProperty("D50N_51N_67_D50_PKUP_LVL", "Neutral Overcurrent(Calculated): 50N Pickup");
                    saAlias.AddProperty("D50N_51N_67_D50_PKUP_DLY", "Neutral Overcurrent(Calculated): 50N Pickup Delay");
                    saAlias.AddProperty("D50N_51N_67_D51_ENAB", "Neutral Overcurrent(Calculated): 51N");
                    saAlias.AddProperty("D50N_51N_67_D51_DIR", "Neutral Overcurrent(Calculated): 51N Directional");
                    saAlias.AddProperty("D50N_51N_67_D51_PKUP_LVL", "Neutral Overcurrent(Calculated): 51N Pickup");
                    saAlias.AddProperty("D50N_51N_67_CURVE", "Neutral Overcurrent(Calculated): 51N Curve Type");
                    saAlias.AddProperty("D50N_51N_67_TMS", "Neutral Overcurrent(Calculated): 51N TMS");
                    saAlias.AddProperty("D50N_51N_67_A", "Neutral Overcurrent(Calculated): 51N A");
                    saAlias.AddProperty("D50N_51N_67_B", "Neutral Overcurrent(Calculated): 51N B");
                    saAlias.AddProperty("D50N_51N_67_P", "Neutral Overcurrent(Calculated): 51N p");
                    saAlias.AddProperty("D50N_51N_67_TR", "Neutral Overcurrent(Calculated): 51N TR");
                    saAlias.AddProperty("D50N_51N_67_ANGLE_ENAB", "Neutral Overcurrent(Calculated): Directional Angle Setting");
                    saAlias.AddProperty("D50N_51N_67_ALPHA", "Neutral Overcurrent(Calculated): Alpha");
                    saAlias.AddProperty("D50N_51N_67_BETA", "Neutral Overcurrent(Calculated): Beta");
                    saAlias.AddProperty("D50N_51N_67_DIR_OVER", "Neutral Overcurrent(Calculated): Positive Sequence Override");
                    saAlias.AddProperty("D50N_51N_67_D50_PKUP_LVL_MLP", "Neutral Overcurrent(Calculated): 50N Pickup Current Multiplier");
                    saAlias.AddProperty("D50N_51N_67_D50_PKUP_TIME_MLP", "Neutral Overcurrent(Calculated): 50N Pickup Time Multiplier");
                    saAlias.AddProperty("D50N_51N_67_D51_PKUP_LVL_MLP", "Neutral Overcurrent(Calculated): 51N Pickup Current Multiplier");
                    saAlias.AddProperty("D50N_51N_67_D51_PKUP_TIME_MLP", "Neutral Overcurrent(Calculated): 51N Pickup Time Multiplier");
                    // The measured neutral keys contain slash characters as part of the key text.
                    // Anything that builds or splits keys on "/" would need to handle these as
                    // they stand.
                    saAlias.AddProperty("50G/51G/67_D50_ENAB", "Neutral Overcurrent(Measured): 50G");
                    saAlias.AddProperty("50G/51G/67_D50_DIR", "Neutral Overcurrent(Measured): 50G Directional");
                    saAlias.AddProperty("50G/51G/67_D50_PKUP_LVL", "Neutral Overcurrent(Measured): 50G Pickup");
                    saAlias.AddProperty("50G/51G/67_D50_PKUP_DLY", "Neutral Overcurrent(Measured): 50G Pickup Delay");
                    saAlias.AddProperty("50G/51G/67_D51_ENAB", "Neutral Overcurrent(Measured): 51G");
                    saAlias.AddProperty("50G/51G/67_D51_DIR", "Neutral Overcurrent(Measured): 51G Directional");
                    saAlias.AddProperty("50G/51G/67_D51_PKUP_LVL", "Neutral Overcurrent(Measured): 51G Pickup");
                    saAlias.AddProperty("50G/51G/67_CURVE", "Neutral Overcurrent(Measured): 51G Curve Type");
                    saAlias.AddProperty("50G/51G/67_TMS", "Neutral Overcurrent(Measured): 51G TMS");
                    saAlias.AddProperty("50G/51G/67_A", "Neutral Overcurrent(Measured): 51G A");
                    saAlias.AddProperty("50G/51G/67_B", "Neutral Overcurrent(Measured): 51G B");
                    saAlias.AddProperty("50G/51G/67_P", "Neutral Overcurrent(Measured): 51G p");
                    saAlias.AddProperty("50G/51G/67_TR", "Neutral Overcurrent(Measured): 51G TR");
                    saAlias.AddProperty("50G/51G/67_ANGLE_ENAB", "Neutral Overcurrent(Measured): Directional Angle Setting");
                    saAlias.AddProperty("50G/51G/67_ALPHA", "Neutral Overcurrent(Measured): Alpha");
                    saAlias.AddProperty("50G/51G/67_BETA", "Neutral Overcurrent(Measured): Beta");
                    saAlias.AddProperty("50G/51G/67_DIR_OVER", "Neutral Overcurrent(Measured): Positive Sequence Override");
                    saAlias.AddProperty("50G/51G/67_D50_PKUP_LVL_MLP", "Neutral Overcurrent(Measured): 50G Pickup Current Multiplier");
                    saAlias.AddProperty("50G/51G/67_D50_PKUP_TIME_MLP", "Neutral Overcurrent(Measured): 50G Pickup Time Multiplier");
                    saAlias.AddProperty("50G/51G/67_D51_PKUP_LVL_MLP", "Neutral Overcurrent(Measured): 51G Pickup Current Multiplier");
                    saAlias.AddProperty("50G/51G/67_D51_PKUP_TIME_MLP", "Neutral Overcurrent(Measured): 51G Pickup Time Multiplier");
                    // Negative sequence overcurrent. The device tags inside the labels read 46-50
                    // and 46-51.
                    saAlias.AddProperty("D4650_4651_67_D50_ENAB", "Negative Sequence Overcurrent: 46-50");
                    saAlias.AddProperty("D4650_4651_67_D50_DIR", "Negative Sequence Overcurrent: 46-50 Directional");
                    saAlias.AddProperty("D4650_4651_67_D50_PKUP_LVL", "Negative Sequence Overcurrent: 46-50 Pickup");
                    saAlias.AddProperty("D4650_4651_67_D50_PKUP_DLY", "Negative Sequence Overcurrent: 46-50 Pickup Delay");
                    saAlias.AddProperty("D4650_4651_67_D51_ENAB", "Negative Sequence Overcurrent: 46-51");
                    saAlias.AddProperty("D4650_4651_67_D51_DIR", "Negative Sequence Overcurrent: 46-51 Directional");
                    saAlias.AddProperty("D4650_4651_67_D51_PKUP_LVL", "Negative Sequence Overcurrent: 46-51 Pickup");
                    saAlias.AddProperty("D4650_4651_67_CURVE", "Negative Sequence Overcurrent: 46-51 Curve Type");
                    saAlias.AddProperty("D4650_4651_67_TMS", "Negative Sequence Overcurrent: 46-51 TMS");
                    saAlias.AddProperty("D4650_4651_67_A", "Negative Sequence Overcurrent: 46-51 A");
                    saAlias.AddProperty("D4650_4651_67_B", "Negative Sequence Overcurrent: 46-51 B");
                    saAlias.AddProperty("D4650_4651_67_P", "Negative Sequence Overcurrent: 46-51 p");
                    saAlias.AddProperty("D4650_4651_67_TR", "Negative Sequence Overcurrent: 46-51 TR");
                    saAlias.AddProperty("D4650_4651_67_ANGLE_ENAB", "Negative Sequence Overcurrent: Directional Angle Setting");
                    saAlias.AddProperty("D4650_4651_67_ALPHA", "Negative Sequence Overcurrent: Alpha");
                    saAlias.AddProperty("D4650_4651_67_BETA", "Negative Sequence Overcurrent: Beta");
                    saAlias.AddProperty("D4650_4651_67_DIR_OVER", "Negative Sequence Overcurrent: Positive Sequence Override");
                    saAlias.AddProperty("D4650_4651_67_D50_PKUP_LVL_MLP", "Negative Sequence Overcurrent: 46-50 Pickup Current Multiplier");
                    saAlias.AddProperty("D4650_4651_67_D50_PKUP_TIME_MLP", "Negative Sequence Overcurrent: 46-50 Pickup Time Multiplier");
                    saAlias.AddProperty("D4650_4651_67_D51_PKUP_LVL_MLP", "Negative Sequence Overcurrent: 46-51 Pickup Current Multiplier");
                    saAlias.AddProperty("D4650_4651_67_D51_PKUP_TIME_MLP", "Negative Sequence Overcurrent: 46-51 Pickup Time Multiplier");
                    // Neutral overcurrent by winding. For HV and LV most settings have two keys,
                    // one with the D50_51N prefix and one with the D51N prefix, and both show the
                    // same label. For example, D50_51NHV_TMS and D51NHV_TMS both show "Neutral
                    // OverCurrent: 51G-HV TMS".
                    saAlias.AddProperty("D50_51NHV_INPUT_TYPE", "Neutral OverCurrent: Measurement");
                    saAlias.AddProperty("D51NHV_INPUT_TYPED51NHV_INPUT_TYPE", "Neutral OverCurrent: HV Measurement");
                    saAlias.AddProperty("D50_51NHV_D50_ENAB", "Neutral OverCurrent: 50G-HV");
                    saAlias.AddProperty("D51NHV_D50_ENAB", "Neutral OverCurrent: 50G-HV");
                    saAlias.AddProperty("D50_51NHV_D50_PKUP_LVL", "Neutral OverCurrent: 50G-HV Pickup");
                    saAlias.AddProperty("D51NHV_D50_PKUP_LVL", "Neutral OverCurrent: 50G-HV Pickup");
                    saAlias.AddProperty("D50_51NHV_D50_PKUP_DLY", "Neutral OverCurrent: 50G-HV Pickup Delay");
                    saAlias.AddProperty("D51NHV_D50_PKUP_DLY", "Neutral OverCurrent: 50G-HV Pickup Delay");
                    saAlias.AddProperty("D50_51NHV_D51_ENAB", "Neutral OverCurrent: 51G-HV");
                    saAlias.AddProperty("D51NHV_D51_ENAB", "Neutral OverCurrent: 51G-HV");
                    saAlias.AddProperty("D50_51NHV_D51_PKUP_LVL", "Neutral OverCurrent: 51G-HV Pickup");
                    saAlias.AddProperty("D51NHV_D51_PKUP_LVL", "Neutral OverCurrent: 51G-HV Pickup");
                    saAlias.AddProperty("D50_51NHV_CURVE", "Neutral OverCurrent: 51G-HV Curve Type");
                    saAlias.AddProperty("D51NHV_CURVE", "Neutral OverCurrent: 51G-HV Curve Type");
                    saAlias.AddProperty("D50_51NHV_TMS", "Neutral OverCurrent: 51G-HV TMS");
                    saAlias.AddProperty("D51NHV_TMS", "Neutral OverCurrent: 51G-HV TMS");
                    saAlias.AddProperty("D50_51NHV_A", "Neutral OverCurrent: 51G-HV A");
                    saAlias.AddProperty("D51NHV_A", "Neutral OverCurrent: 51G-HV A");
                    saAlias.AddProperty("D50_51NHV_B", "Neutral OverCurrent: 51G-HV B");
                    saAlias.AddProperty("D51NHV_B", "Neutral OverCurrent: 51G-HV B");
                    saAlias.AddProperty("D50_51NHV_P", "Neutral OverCurrent: 51G-HV p");
                    saAlias.AddProperty("D51NHV_P", "Neutral OverCurrent: 51G-HV P");
                    saAlias.AddProperty("D50_51NHV_TR", "Neutral OverCurrent: 51G-HV TR");
                    saAlias.AddProperty("D51NHV_TR", "Neutral OverCurrent: 51G-HV TR");
                    saAlias.AddProperty("D50_51NHV_NEU_CTRATIO", "Neutral OverCurrent: 51G-HV CT Turns Ratio");
                    // The LV block repeats the HV pairing with LV in place of HV. Its measurement
                    // key exists only in the D51NLV form.
                    saAlias.AddProperty("D51NLV_INPUT_TYPE", "Neutral OverCurrent: LV Measurement");
                    saAlias.AddProperty("D50_51NLV_D50_ENAB", "Neutral OverCurrent: 50G-LV");
                    saAlias.AddProperty("D51NLV_D50_ENAB", "Neutral OverCurrent: 50G-LV");
                    saAlias.AddProperty("D50_51NLV_D50_PKUP_LVL", "Neutral OverCurrent: 50G-LV Pickup");
                    saAlias.AddProperty("D51NLV_D50_PKUP_LVL", "Neutral OverCurrent: 50G-LV Pickup");
                    saAlias.AddProperty("D50_51NLV_D50_PKUP_DLY", "Neutral OverCurrent: 50G-LV Pickup Delay");
                    saAlias.AddProperty("D51NLV_D50_PKUP_DLY", "Neutral OverCurrent: 50G-LV Pickup Delay");
                    saAlias.AddProperty("D50_51NLV_D51_ENAB", "Neutral OverCurrent: 51G-LV");
                    saAlias.AddProperty("D51NLV_D51_ENAB", "Neutral OverCurrent: 51G-LV");
                    saAlias.AddProperty("D50_51NLV_D51_PKUP_LVL", "Neutral OverCurrent: 51G-LV Pickup");
                    saAlias.AddProperty("D51NLV_D51_PKUP_LVL", "Neutral OverCurrent: 51G-LV Pickup");
                    saAlias.AddProperty("D50_51NLV_CURVE", "Neutral OverCurrent: 51G-LV Curve Type");
                    saAlias.AddProperty("D51NLV_CURVE", "Neutral OverCurrent: 51G-LV Curve Type");
                    saAlias.AddProperty("D50_51NLV_TMS", "Neutral OverCurrent: 51G-LV TMS");
                    saAlias.AddProperty("D51NLV_TMS", "Neutral OverCurrent: 51G-LV TMS");
                    saAlias.AddProperty("D50_51NLV_A", "Neutral OverCurrent: 51G-LV A");
                    saAlias.AddProperty("D51NLV_A", "Neutral OverCurrent: 51G-LV A");
                    saAlias.AddProperty("D50_51NLV_B", "Neutral OverCurrent: 51G-LV B");
                    saAlias.AddProperty("D51NLV_B", "Neutral OverCurrent: 51G-LV B");
                    saAlias.AddProperty("D50_51NLV_P", "Neutral OverCurrent: 51G-LV p");
                    saAlias.AddProperty("D51NLV_P", "Neutral OverCurrent: 51G-LV P");
                    saAlias.AddProperty("D50_51NLV_TR", "Neutral OverCurrent: 51G-LV TR");
                    saAlias.AddProperty("D51NLV_TR", "Neutral OverCurrent: 51G-LV TR");
                    saAlias.AddProperty("D50_51NLV_NEU_CTRATIO", "Neutral OverCurrent: 51G-LV CT Turns Ratio");
                    // The TV block has only the D51NTV form of each setting key, plus a CT ratio
                    // key under the D50_51NTV prefix.
                    saAlias.AddProperty("D51NTV_D50_ENAB", "Neutral OverCurrent: 50G-TV");
                    saAlias.AddProperty("D51NTV_D50_PKUP_LVL", "Neutral OverCurrent: 50G-TV Pickup");
                    saAlias.AddProperty("D51NTV_D50_PKUP_DLY", "Neutral OverCurrent: 50G-TV Pickup Delay");
                    saAlias.AddProperty("D51NTV_D51_ENAB", "Neutral OverCurrent: 51G-TV");
                    saAlias.AddProperty("D51NTV_D51_PKUP_LVL", "Neutral OverCurrent: 51G-TV Pickup");
                    saAlias.AddProperty("D51NTV_CURVE", "Neutral OverCurrent: 51G-TV Curve Type");
                    saAlias.AddProperty("D51NTV_TMS", "Neutral OverCurrent: 51G-TV TMS");
                    saAlias.AddProperty("D51NTV_A", "Neutral OverCurrent: 51G-TV A");
                    saAlias.AddProperty("D51NTV_B", "Neutral OverCurrent: 51G-TV B");
                    saAlias.AddProperty("D51NTV_P", "Neutral OverCurrent: 51G-TV p");
                    saAlias.AddProperty("D51NTV_TR", "Neutral OverCurrent: 51G-TV TR");
                    saAlias.AddProperty("D50_51NTV_NEU_CTRATIO", "Neutral OverCurrent: 51G-TV CT Turns Ratio");
                    // Overvoltage has two stages for main (V1) and auxiliary (V2), each with four
                    // keys: enable, gate switch, pickup and pickup delay.
                    saAlias.AddProperty("D59_1_V1_ENAB", "OverVoltage: 59-1 Main");
                    saAlias.AddProperty("D59_1_V1_GATESWITCH", "OverVoltage: 59-1 Main GateSwitch");
                    saAlias.AddProperty("D59_1_V1_PICKUP", "OverVoltage: 59-1 Main Pickup");
                    saAlias.AddProperty("D59_1_V1_TP", "OverVoltage: 59-1 Main Pickup Delay");
                    saAlias.AddProperty("D59_2_V1_ENAB", "OverVoltage: 59-2 Main");
                    saAlias.AddProperty("D59_2_V1_GATESWITCH", "OverVoltage: 59-2 Main GateSwitch");
                    saAlias.AddProperty("D59_2_V1_PICKUP", "OverVoltage: 59-2 Main Pickup");
                    saAlias.AddProperty("D59_2_V1_TP", "OverVoltage: 59-2 Main Pickup Delay");
                    saAlias.AddProperty("D59_1_V2_ENAB", "OverVoltage: 59-1 Auxiliary");
                    saAlias.AddProperty("D59_1_V2_GATESWITCH", "OverVoltage: 59-1 Auxiliary GateSwitch");
                    saAlias.AddProperty("D59_1_V2_PICKUP", "OverVoltage: 59-1 Auxiliary Pickup");
                    saAlias.AddProperty("D59_1_V2_TP", "OverVoltage: 59-1 Auxiliary Pickup Delay");
                    saAlias.AddProperty("D59_2_V2_ENAB", "OverVoltage: 59-2 Auxiliary");
                    saAlias.AddProperty("D59_2_V2_GATESWITCH", "OverVoltage: 59-2 Auxiliary GateSwitch");
                    saAlias.AddProperty("D59_2_V2_PICKUP", "OverVoltage: 59-2 Auxiliary Pickup");
                    saAlias.AddProperty("D59_2_V2_TP", "OverVoltage: 59-2 Auxiliary Pickup Delay");
                    // Phase distance zones 1 and 2 have eight keys each. Zones 3 to 5 add a
                    // reverse reach key, giving nine. Unlike ground distance, none has a 3I0
                    // supervision key.
                    saAlias.AddProperty("D21P1_ENAB", "Phase Distance: Zone 1");
                    saAlias.AddProperty("D21P1_CHAR_TYPE", "Phase Distance: Zone 1 Type");
                    saAlias.AddProperty("D21P1_FWD_REACH", "Phase Distance: Zone 1 Forward Reach");
                    saAlias.AddProperty("D21P1_R1", "Phase Distance: Zone 1 Left Reach (R1)");
                    saAlias.AddProperty("D21P1_R2", "Phase Distance: Zone 1 Right Reach (R2)");
                    saAlias.AddProperty("D21P1_CHAR_ANGLE", "Phase Distance: Zone 1 Mho Char. Angle");
                    saAlias.AddProperty("D21P1_PICKUP_DELAY", "Phase Distance: Zone 1 Pickup Delay");
                    saAlias.AddProperty("D21P1_IDELTA_SUPERV", "Phase Distance: Zone 1 Id Supervision");
                    saAlias.AddProperty("D21P2_ENAB", "Phase Distance: Zone 2");
                    saAlias.AddProperty("D21P2_CHAR_TYPE", "Phase Distance: Zone 2 Type");
                    saAlias.AddProperty("D21P2_FWD_REACH", "Phase Distance: Zone 2 Forward Reach");
                    saAlias.AddProperty("D21P2_R1", "Phase Distance: Zone 2 Left Reach (R1)");
                    saAlias.AddProperty("D21P2_R2", "Phase Distance: Zone 2 Right Reach (R2)");
                    saAlias.AddProperty("D21P2_CHAR_ANGLE", "Phase Distance: Zone 2 Mho Char. Angle");
                    saAlias.AddProperty("D21P2_PICKUP_DELAY", "Phase Distance: Zone 2 Pickup Delay");
                    saAlias.AddProperty("D21P2_IDELTA_SUPERV", "Phase Distance: Zone 2 Id Supervision");
                    saAlias.AddProperty("D21P3_ENAB", "Phase Distance: Zone 3");
                    saAlias.AddProperty("D21P3_CHAR_TYPE", "Phase Distance: Zone 3 Type");
                    saAlias.AddProperty("D21P3_FWD_REACH", "Phase Distance: Zone 3 Forward Reach");
                    saAlias.AddProperty("D21P3_REV_REACH", "Phase Distance: Zone 3 Reverse Reach");
                    saAlias.AddProperty("D21P3_R1", "Phase Distance: Zone 3 Left Reach (R1)");
                    saAlias.AddProperty("D21P3_R2", "Phase Distance: Zone 3 Right Reach (R2)");
                    saAlias.AddProperty("D21P3_CHAR_ANGLE", "Phase Distance: Zone 3 Mho Char. Angle");
                    saAlias.AddProperty("D21P3_PICKUP_DELAY", "Phase Distance: Zone 3 Pickup Delay");
                    saAlias.AddProperty("D21P3_IDELTA_SUPERV", "Phase Distance: Zone 3 Id Supervision");
                    saAlias.AddProperty("D21P4_ENAB", "Phase Distance: Zone 4");
                    saAlias.AddProperty("D21P4_CHAR_TYPE", "Phase Distance: Zone 4 Type");
                    saAlias.AddProperty("D21P4_FWD_REACH", "Phase Distance: Zone 4 Forward Reach");
                    saAlias.AddProperty("D21P4_REV_REACH", "Phase Distance: Zone 4 Reverse Reach");
                    saAlias.AddProperty("D21P4_R1", "Phase Distance: Zone 4 Left Reach (R1)");
                    saAlias.AddProperty("D21P4_R2", "Phase Distance: Zone 4 Right Reach (R2)");
                    saAlias.AddProperty("D21P4_CHAR_ANGLE", "Phase Distance: Zone 4 Mho Char. Angle");
                    saAlias.AddProperty("D21P4_PICKUP_DELAY", "Phase Distance: Zone 4 Pickup Delay");
                    saAlias.AddProperty("D21P4_IDELTA_SUPERV", "Phase Distance: Zone 4 Id Supervision");
                    saAlias.AddProperty("D21P5_ENAB", "Phase Distance: Zone 5");
                    saAlias.AddProperty("D21P5_CHAR_TYPE", "Phase Distance: Zone 5 Type");
                    saAlias.AddProperty("D21P5_FWD_REACH", "Phase Distance: Zone 5 Forward Reach");
                    saAlias.AddProperty("D21P5_REV_REACH", "Phase Distance: Zone 5 Reverse Reach");
                    saAlias.AddProperty("D21P5_R1", "Phase Distance: Zone 5 Left Reach (R1)");
                    saAlias.AddProperty("D21P5_R2", "Phase Distance: Zone 5 Right Reach (R2)");
                    saAlias.AddProperty("D21P5_CHAR_ANGLE", "Phase Distance: Zone 5 Mho Char. Angle");
                    saAlias.AddProperty("D21P5_PICKUP_DELAY", "Phase Distance: Zone 5 Pickup Delay");
                    saAlias.AddProperty("D21P5_IDELTA_SUPERV", "Phase Distance: Zone 5 Id Supervision");
                    // Reactance tilt angles for phase and ground, load impedance, and the load
                    // encroachment region, described by an impedance plus upper and lower angles
                    // for each side (LHS and RHS).
                    saAlias.AddProperty("D21TILT_21P_ANGLE", "21P - Phase Reactance Tilt Angle");
                    saAlias.AddProperty("D21TILT_21N_ANGLE", "21N - Ground Reactance Tilt Angle");
                    saAlias.AddProperty("D21LOADIMP_RESISTANCE", "Load Resistance (R)");
                    saAlias.AddProperty("D21LOADIMP_REACTANCE", "Load Reactance (X)");
                    saAlias.AddProperty("D21LOAD_ENAB", "Load Encroachment");
                    saAlias.AddProperty("D21LOAD_R1", "Load Encroachment: Impedance LHS");
                    saAlias.AddProperty("D21LOAD_UPPER_ANGLE1", "Load Encroachment: Upper Angle LHS");
                    saAlias.AddProperty("D21LOAD_LOWER_ANGLE1", "Load Encroachment: Lower Angle LHS");
                    saAlias.AddProperty("D21LOAD_R2", "Load Encroachment Impedance: RHS");
                    saAlias.AddProperty("D21LOAD_UPPER_ANGLE2", "Load Encroachment: Upper Angle RHS");
                    saAlias.AddProperty("D21LOAD_LOWER_ANGLE2", "Load Encroachment: Lower Angle RHS");
                    // Power swing block/trip keys start with the digit 6 and have no leading D.
                    // The blinder keys R1 to R4 and X1 to X4 each name in their label which side
                    // of the blinder boundary they set, and whether it is the outer or inner line.
                    saAlias.AddProperty("68_MODE", "Power Swing Block/Trip: Mode");
                    saAlias.AddProperty("68_ZONE1_BLOCK", "Power Swing Block/Trip: Zone 1 Blocking");
                    saAlias.AddProperty("68_ZONE2_BLOCK", "Power Swing Block/Trip: Zone 2 Blocking");
                    saAlias.AddProperty("68_ZONE3_BLOCK", "Power Swing Block/Trip: Zone 3 Blocking");
                    saAlias.AddProperty("68_ZONE4_BLOCK", "Power Swing Block/Trip: Zone 4 Blocking");
                    saAlias.AddProperty("68_ZONE5_BLOCK", "Power Swing Block/Trip: Zone 5 Blocking");
                    saAlias.AddProperty("68_TIMER", "Power Swing Block/Trip: Out of Step Swing Timer");
                    saAlias.AddProperty("68_I1_SUPERV", "Power Swing Block/Trip: I1 Supervision");
                    saAlias.AddProperty("68_3I0_BLOCK", "Power Swing Block/Trip: 3I0 Blocking");
                    saAlias.AddProperty("68_RESET_TIME", "Power Swing Block/Trip: Blocking Reset Time");
                    saAlias.AddProperty("68_R1", "Power Swing Block/Trip: LHS Blinder - Outer (R1)");
                    saAlias.AddProperty("68_R2", "Power Swing Block/Trip: LHS Blinder - Inner (R2)");
                    saAlias.AddProperty("68_R3", "Power Swing Block/Trip: RHS Blinder - Inner(R3)");
                    saAlias.AddProperty("68_R4", "Power Swing Block/Trip: RHS Blinder - Outer(R4)");
                    saAlias.AddProperty("68_X4", "Power Swing Block/Trip: Top Blinder - Outer (X4)");
                    saAlias.AddProperty("68_X3", "Power Swing Block/Trip: Top Blinder - Inner (X3)");
                    saAlias.AddProperty("68_X2", "Power Swing Block/Trip: Bottom Blinder - Inner (X2)");
                    saAlias.AddProperty("68_X1", "Power Swing Block/Trip: Bottom Blinder - Outer (X1)");
                    // Transformer nameplate keys, including the temperature rise, time constant
                    // and exponent parameters. Several keys here share a label with another key,
                    // so the label alone does not identify the setting.
                    saAlias.AddProperty("NAMEPLATE_PHASECAP", "Transformer 3 Phase Capacity");
                    saAlias.AddProperty("NAMEPLATE_WINDINGS", "Transformer Windings");
                    saAlias.AddProperty("NAMEPLATE_TAPCHANGERATE", "Tap Changer Range");
                    saAlias.AddProperty("NAMEPLATE_REFERENCE_PT", "Reference PT");
                    saAlias.AddProperty("NAMEPLATE_PTSOURCE", "Reference PT");
                    saAlias.AddProperty("NAMEPLATE_AUTOTRANSFORMER", "Auto Transformer");
                    saAlias.AddProperty("NAMEPLATE_NORMAL_LOL_THS", "Auto Transformer");
                    saAlias.AddProperty("NAMEPLATE_TARGET_LATCH", "Target Latching ON (global)");
                    saAlias.AddProperty("NAMEPLATE_TEMPRISE", "Transformer Temperature Rise");
                    saAlias.AddProperty("NAMEPLATE_COOL", "Transformer Cooling Method");
                    saAlias.AddProperty("NAMEPLATE_TRISEHS", "Temp. Rise Hot Spot (TriseHS)");
                    saAlias.AddProperty("NAMEPLATE_TRISETOP", "Temp. Rise Top Oil (TriseTop)");
                    saAlias.AddProperty("NAMEPLATE_TAUHS", "Temp. Time Const. Hot Spot (TauHS)");
                    saAlias.AddProperty("NAMEPLATE_TAUTOP", "Temp. Time Const. Top Oil (TauTop)");
                    saAlias.AddProperty("NAMEPLATE_R", "Ratio of Load Loss to Iron Loss (R)");
                    saAlias.AddProperty("NAMEPLATE_M", "Hot Spot Temp. Exponent (m)");
                    saAlias.AddProperty("NAMEPLATE_N", "Top Oil Temp. Exponent (n)");
                    // TOPOIL has no prefix and sits next to the nameplate keys. Its label names a
                    // top-oil temperature scaling.
                    saAlias.AddProperty("TOPOIL", "Temp. Scaling TopOil");
                    // Voltage input connection keys. Several different keys show one label:
                    // V1_PT_TURNS_RATIO, NAMEPLATE_V1_PTRATIO and NAMEPLATE_PTRATIO all display
                    // "HV Voltage Input Connection: PT Turns Ratio".
                    saAlias.AddProperty("V1_PT_PRIMARY", "HV Voltage Input Connection: PT Primary");
                    saAlias.AddProperty("V1_PT_SECONDARY", "HV Voltage Input Connection: PT Secondary");
                    saAlias.AddProperty("V1_PT_TURNS_RATIO", "HV Voltage Input Connection: PT Turns Ratio");
                    saAlias.AddProperty("NAMEPLATE_V1_PTRATIO", "HV Voltage Input Connection: PT Turns Ratio");
                    saAlias.AddProperty("NAMEPLATE_PTRATIO", "HV Voltage Input Connection: PT Turns Ratio");
                    saAlias.AddProperty("V2_PT_PRIMARY", "LV Voltage Input Connection: PT Primary");
                    saAlias.AddProperty("V2_PT_SECONDARY", "LV Voltage Input Connection: PT Secondary");
                    saAlias.AddProperty("V2_PT_TURNS_RATIO", "LV Voltage Input Connection: PT Turns Ratio");
                    saAlias.AddProperty("NAMEPLATE_V2_PTRATIO", "LV Voltage Input Connection: PT Turns Ratio");
                    saAlias.AddProperty("VG_PT_PRIMARY", "Neutral Voltage Input Connection: PT Primary");
                    saAlias.AddProperty("VG_PT_SECONDARY", "Neutral Voltage Input Connection: PT Secondary");
                    saAlias.AddProperty("VG_PT_TURNS_RATIO", "Neutral Voltage Input Connection: PT Turns Ratio");
                    saAlias.AddProperty("NAMEPLATE_VOPEN_PTRATIO", "Neutral Voltage Input Connection: PT Turns Ratio");
                    // Winding data gives voltage, connection and phase for each of the HV, LV and
                    // TV windings, following the same suffix order for each.
                    saAlias.AddProperty("HV_VOLTAGE", "Winding Data: HV Voltage");
                    saAlias.AddProperty("HV_CONNECTION", "Winding Data: HV Connection");
                    saAlias.AddProperty("HV_PHASE", "Winding Data: HV Phase");
                    saAlias.AddProperty("LV_VOLTAGE", "Winding Data: LV Voltage");
                    saAlias.AddProperty("LV_CONNECTION", "Winding Data: LV Connection");
                    saAlias.AddProperty("LV_PHASE", "Winding Data: LV Phase");
                    saAlias.AddProperty("TV_VOLTAGE", "Winding Data: TV Voltage");
                    saAlias.AddProperty("TV_CONNECTION", "Winding Data: TV Connection");
                    saAlias.AddProperty("TV_PHASE", "Winding Data: TV Phase");
                    // Five current inputs each get seven keys, 35 pairs in all. For example, i = 2
                    // gives "INPUT2_CT_PRIMARY" → "Current Input 2 CT Primary" and "WND_INPUT2" →
                    // "Current Input 2 Winding". The winding key puts the number at the end, while
                    // the others put it before the underscore.
                    for (int i = 1; i <= 5; i++)
                    {
                        saAlias.AddProperty("WND_INPUT" + i.ToString(), "Current Input " + i.ToString() + " Winding");
                        saAlias.AddProperty("INPUT" + i.ToString() + "_CTCONN", "Current Input " + i.ToString() + " Connection");
                        saAlias.AddProperty("INPUT" + i.ToString() + "_CTPHASE", "Current Input " + i.ToString() + " Phase");
                        saAlias.AddProperty("INPUT" + i.ToString() + "_CT_PRIMARY", "Current Input " + i.ToString() + " CT Primary");
                        saAlias.AddProperty("INPUT" + i.ToString() + "_CTFORMAT", "Current Input " + i.ToString() + " CT Secondary");
                        saAlias.AddProperty("INPUT" + i.ToString() + "_CTTURNS_RATIO", "Current Input " + i.ToString() + " Turns Ratio");
                        saAlias.AddProperty("INPUT" + i.ToString() + "_DIGCONTROLS", "Current Input " + i.ToString() + " External Input Selection");
                    }
                    // Two neutral current inputs use the IN prefix, so "IN1_CT_PRIMARY" and
                    // "INPUT1_CT_PRIMARY" are different keys with different labels. Each of the
                    // two inputs gets four keys, eight pairs in all.
                    for (int i = 1; i <= 2; i++)
                    {
                        saAlias.AddProperty("IN" + i.ToString() + "_CT_PRIMARY", "CurrentIN " + i.ToString() + " CT Primary");
                        saAlias.AddProperty("IN" + i.ToString() + "_CTFORMAT", "CurrentIN " + i.ToString() + " CT Secondary");
                        saAlias.AddProperty("IN" + i.ToString() + "_CTTURNS_RATIO", "CurrentIN " + i.ToString() + " CT Turns Ratio");
                        saAlias.AddProperty("IN" + i.ToString() + "_DIGCONTROLS", "CurrentIN " + i.ToString() + " External Input Selection");
                    }
                    // A shorter turns ratio key, _CTTURNS, is added for each of the five inputs.
                    // It carries the same label as the _CTTURNS_RATIO key from the loop above, so
                    // both spellings display "Current Input n Turns Ratio".
                    for (int i = 1; i <= 5; i++)
                    {
                        saAlias.AddProperty("INPUT" + i.ToString() + "_CTTURNS", "Current Input " + i.ToString() + " Turns Ratio");
                    }
                    // Likewise, the two neutral inputs get an IN{n}_CTTURNS key with the same
                    // label as IN{n}_CTTURNS_RATIO.
                    for (int i = 1; i <= 2; i++)
                    {
                        saAlias.AddProperty("IN" + i.ToString() + "_CTTURNS", "CurrentIN " + i.ToString() + " CT Turns Ratio");
                    }
                    // Output signal names begin here: pole and phase trip flags, then element
                    // trips and alarms. The labels are short signal names rather than setting
                    // descriptions.
                    saAlias.AddProperty("PH_SEL_A_TRIP", "Pole A Trip");
                    saAlias.AddProperty("PH_SEL_B_TRIP", "Pole B Trip");
                    saAlias.AddProperty("PH_SEL_C_TRIP", "Pole C Trip");
                    saAlias.AddProperty("PHASE_A_TRIP", "Phase A");
                    saAlias.AddProperty("PHASE_B_TRIP", "Phase B");
                    saAlias.AddProperty("PHASE_C_TRIP", "Phase C");
                    saAlias.AddProperty("PHASE_G_TRIP", "Ground");
                    // Phase distance trip signals cover zones 1 to 5. Alarm signals exist only for
                    // zones 2 to 5, so D21P1_ALARM has no pair.
                    saAlias.AddProperty("D21P1_TRIP", "21P1 Trip");
                    saAlias.AddProperty("D21P2_TRIP", "21P2 Trip");
                    saAlias.AddProperty("D21P3_TRIP", "21P3 Trip");
                    saAlias.AddProperty("D21P4_TRIP", "21P4 Trip");
                    saAlias.AddProperty("D21P5_TRIP", "21P5 Trip");
                    saAlias.AddProperty("D21P2_ALARM", "21P2 Alarm");
                    saAlias.AddProperty("D21P3_ALARM", "21P3 Alarm");
                    saAlias.AddProperty("D21P4_ALARM", "21P4 Alarm");
                    saAlias.AddProperty("D21P5_ALARM", "21P5 Alarm");
                    // Ground distance trip and alarm signals follow the same pattern: trips for
                    // zones 1 to 5, alarms for zones 2 to 5.
                    saAlias.AddProperty("D21N1_TRIP", "21N1 Trip");
                    saAlias.AddProperty("D21N2_TRIP", "21N2 Trip");
                    saAlias.AddProperty("D21N3_TRIP", "21N3 Trip");
                    saAlias.AddProperty("D21N4_TRIP", "21N4 Trip");
                    saAlias.AddProperty("D21N5_TRIP", "21N5 Trip");
                    saAlias.AddProperty("D21N2_ALARM", "21N2 Alarm");
                    saAlias.AddProperty("D21N3_ALARM", "21N3 Alarm");
                    saAlias.AddProperty("D21N4_ALARM", "21N4 Alarm");
                    saAlias.AddProperty("D21N5_ALARM", "21N5 Alarm");
                    // Voltage element outputs: sync check, undervoltage, overvoltage stages, and
                    // the definite and inverse zero sequence overvoltage trip and alarm signals.
                    saAlias.AddProperty("D252759_OUTPUT", "25/27/59 Sync Check");
                    saAlias.AddProperty("D27_V1_OUTPUT", "27 Main Undervoltage");
                    saAlias.AddProperty("D27_V2_OUTPUT", "27 Aux. Undervoltage");
                    saAlias.AddProperty("D59_1_V1_OUTPUT", "59-1 Main Overvoltage");
                    saAlias.AddProperty("D59_2_V1_OUTPUT", "59-2 Main Overvoltage");
                    saAlias.AddProperty("D59_1_V2_OUTPUT", "59-1 Aux Overvoltage");
                    saAlias.AddProperty("D59_2_V2_OUTPUT", "59-2 Aux Overvoltage");
                    saAlias.AddProperty("D59NDEF_TRIP", "59N Def Trip");
                    saAlias.AddProperty("D59NDEF_ALARM", "59N Def Alarm");
                    saAlias.AddProperty("D59NINV_TRIP", "59N Inv Trip");
                    saAlias.AddProperty("D59NINV_ALARM", "59N Inv Alarm");
                    // Breaker failure trips are numbered per stage inside the key, as MAIN1,
                    // MAIN2, AUX1 and AUX2, followed by the low-set overcurrent outputs.
                    saAlias.AddProperty("D50BFMAIN1_TRIP", "50BF Main-1 Trip");
                    saAlias.AddProperty("D50BFMAIN2_TRIP", "50BF Main-2 Trip");
                    saAlias.AddProperty("D50BFAUX1_TRIP", "50BF Aux-1 Trip");
                    saAlias.AddProperty("D50BFAUX2_TRIP", "50BF Aux-2 Trip");
                    saAlias.AddProperty("D50LS_I1_OUTPUT", "50LS Main");
                    saAlias.AddProperty("D50LS_I2_OUTPUT", "50LS Aux");
                    // Overcurrent trip and alarm signals. The negative sequence keys spell the
                    // device number as 5046N and 5146N, and their labels read 46-50 and 46-51.
                    saAlias.AddProperty("D50_TRIP", "50 Trip");
                    saAlias.AddProperty("D51_TRIP", "51 Trip");
                    saAlias.AddProperty("D51_ALARM", "51 Alarm");
                    saAlias.AddProperty("D50N_TRIP", "50N Trip");
                    saAlias.AddProperty("D51N_TRIP", "51N Trip");
                    saAlias.AddProperty("D51N_ALARM", "51N Alarm");
                    saAlias.AddProperty("D50G_TRIP", "50G Trip");
                    saAlias.AddProperty("D51G_TRIP", "51G Trip");
                    saAlias.AddProperty("D51G_ALARM", "51G Alarm");
                    saAlias.AddProperty("D5046N_TRIP", "46-50 Trip");
                    saAlias.AddProperty("D5146N_TRIP", "46-51 Trip");
                    saAlias.AddProperty("D5146_ALARM", "46-51 Alarm");
                    saAlias.AddProperty("D46BC_TRIP", "46BC Trip");
                    // Power swing, broken conductor and load encroachment block signals, followed
                    // by the recloser signals for three-phase and for each pole in single-phase
                    // mode.
                    saAlias.AddProperty("D68_P_S_BLOCK_TRIP", "68 Power Swing Block/Trip");
                    saAlias.AddProperty("D68_OUTBLND_ALARM", "68 OuterBlnd Alarm");
                    saAlias.AddProperty("D68_INNBLND_ALARM", "68 InnerBlnd Alarm");
                    saAlias.AddProperty("LOAD_ENCROACH_BLK", "Load Encroachment Block");
                    saAlias.AddProperty("D79MAIN_RECLOSE", "79-3Ph Main Reclose");
                    saAlias.AddProperty("D79AUX_RECLOSE", "79-3Ph Aux. Reclose");
                    saAlias.AddProperty("D79_1PHA_MAIN_RECLOSE", "79-1Ph A Main Reclose");
                    saAlias.AddProperty("D79_1PHB_MAIN_RECLOSE", "79-1Ph B Main Reclose");
                    saAlias.AddProperty("D79_1PHC_MAIN_RECLOSE", "79-1Ph C Main Reclose");
                    saAlias.AddProperty("D79_1PHA_AUX_RECLOSE", "79-1Ph A Aux Reclose");
                    saAlias.AddProperty("D79_1PHB_AUX_RECLOSE", "79-1Ph B Aux Reclose");
                    saAlias.AddProperty("D79_1PHC_AUX_RECLOSE", "79-1Ph C Aux Reclose");
                    // Successful reclose main and aux, and fault lockout signals, then the four
                    // frequency-stage trips.
                    saAlias.AddProperty("SUC_RECLOSE_MAIN", "Successful Reclose Main");
                    saAlias.AddProperty("SUC_RECLOSE_AUX", "Successful Reclose Aux");
                    saAlias.AddProperty("D79_FAULT_LOCKOUT", "79 Fault Lockout");
                    saAlias.AddProperty("D81_1_TRIP", "81-1 Trip");
                    saAlias.AddProperty("D81_2_TRIP", "81-2 Trip");
                    saAlias.AddProperty("D81_3_TRIP", "81-3 Trip");
                    saAlias.AddProperty("D81_4_TRIP", "81-4 Trip");
                    // Supervision, SOTF, Z-circle, self-check, time sync and IEC 61850
                    // communication alarm signals. DEADLINE_TRIP carries the label "SOTF".
                    saAlias.AddProperty("D60CTS_MAIN", "60 CTS Main");
                    saAlias.AddProperty("D60CTS_AUX", "60 CTS Aux");
                    saAlias.AddProperty("D60_ALARM", "60 Alarm");
                    saAlias.AddProperty("DEADLINE_TRIP", "SOTF");
                    saAlias.AddProperty("ZCIRCLE_TRIG", "Z Circle Trigger");
                    saAlias.AddProperty("SELF_CHECK_ALARM", "Self Check Fail");
                    saAlias.AddProperty("TIME_SYNC_LOSS", "Time Sync Loss");
                    saAlias.AddProperty("IEC61850_COMM_ALRM", "IEC 61850 Comm Alarm");
                    // Distance scheme trip and send signals, split into phase and ground variants,
                    // plus the DEF scheme trip and send signals.
                    saAlias.AddProperty("COMMSCHEME_TRIP_21P", "Distance Scheme Phase Trip");
                    saAlias.AddProperty("COMMSCHEME_TRIP", "Distance Scheme Trip");
                    saAlias.AddProperty("COMMSCHEME_TRIP_21N", "Distance Scheme Ground Trip");
                    saAlias.AddProperty("COMMSCHEME_SEND", "Distance Scheme Send");
                    saAlias.AddProperty("DEF_SCHEME_TRIP", "DEF Scheme Trip");
                    saAlias.AddProperty("DEF_SCHEME_SEND", "DEF Scheme Send");
                    // Twenty-four keys INPUT1 to INPUT24 map to "EI 1" to "EI 24". Interpolating i
                    // gives the same digits as i.ToString(), so i = 5 produces key "INPUT5" and
                    // label "EI 5". These keys sit beside INPUT5A and INPUT5_CTCONN without
                    // clashing, because each full string is different.
                    for (int i = 1; i <= 24; i++)
                    {
                        saAlias.AddProperty($"INPUT{i}", $"EI {i}");
                    }
                    // Thirty keys VI1 to VI30 map to "VI 1" to "VI 30". These are separate from
                    // VIN1 to VIN32 above, which map to bare numbers.
                    for (int i = 1; i <= 30; i++)
                    {
                        saAlias.AddProperty($"VI{i}", $"VI {i}");
                    }
                    // ENAB is a generic key that differs from the differential ENABLED key.
                    // BreakerStatus is written in mixed case and is matched only in that form.
                    saAlias.AddProperty("ENAB", "Enabled");
                    saAlias.AddProperty("TRIGGER", "Positive Sequence Impedence");
                    saAlias.AddProperty("BreakerStatus", "Breaker Status");
                    // Recloser breaker status inputs for the whole main and aux breakers, then per
                    // pole (A, B, C) for each breaker in single-phase mode.
                    saAlias.AddProperty("D79_EI_MAINBKR", "Main Breaker");
                    saAlias.AddProperty("D79_EI_AUXBKR", "Aux. Breaker");
                    saAlias.AddProperty("D79_1PH_BREAKER_STATUS_MAIN_A", "Main Breaker Pole A");
                    saAlias.AddProperty("D79_1PH_BREAKER_STATUS_MAIN_B", "Main Breaker Pole B");
                    saAlias.AddProperty("D79_1PH_BREAKER_STATUS_MAIN_C", "Main Breaker Pole C");
                    saAlias.AddProperty("D79_1PH_BREAKER_STATUS_AUX_A", "Aux. Breaker Pole A");
                    saAlias.AddProperty("D79_1PH_BREAKER_STATUS_AUX_B", "Aux. Breaker Pole B");
                    saAlias.AddProperty("D79_1PH_BREAKER_STATUS_AUX_C", "Aux. Breaker Pole C");
                    // Recloser timers under the 79_ prefix. Their labels begin with "Recloser:"
                    // and carry the TM, TL4/TD4 and TL5/TD5 tags. The same suffixes under
                    // SCHEME_PROT_SCHEME_ above are separate keys with their own "Protection
                    // Scheme" labels.
                    saAlias.AddProperty("79_SP_OPEN_MAX_DLY", "Recloser: 1Ph max open Pickup Delay (TM)");
                    saAlias.AddProperty("79_TP_SUPERV_PUT_DLY", "Recloser: 1Ph/3Ph for 3Ph Pickup Delay (TL4)");
                    saAlias.AddProperty("79_TP_SUPERV_DOT_DLY", "Recloser: 1Ph/3Ph for 3Ph Dropout Delay (TD4)");
                    saAlias.AddProperty("79_SP_SUPERV_PUT_DLY", "Recloser: 1Ph/3Ph for 1Ph Pickup Delay (TL5)");
                    saAlias.AddProperty("79_SP_SUPERV_DOT_DLY", "Recloser: 1Ph/3Ph for 1Ph Dropout Delay (TD5)");
                    saAlias.AddProperty("79_FL_TIMER_ENAB", "Recloser: Fault Timer");
                    saAlias.AddProperty("79_FAULT_LOCKOUT_T", "Recloser: Fault Timer Pickup");
                    // Three-phase recloser settings. Dead times T1 to T4 give up to four reclose
                    // steps, and each timer label names its tag, such as TDI, TDB, TD, Tp, TF and
                    // TC.
                    saAlias.AddProperty("D79_ENAB", "Recloser: 79-3Ph");
                    saAlias.AddProperty("D79_NUM_OF_SHOTS", "Recloser: 79-3Ph Number of Shots");
                    saAlias.AddProperty("D79_SYNC_ENAB", "Recloser: 79-3Ph Sync Control");
                    saAlias.AddProperty("D79_TDI", "Recloser: 79-3Ph Reclose Initiate Reset, TDI");
                    saAlias.AddProperty("D79_TDB", "Recloser: 79-3Ph Block Reset, TDB");
                    saAlias.AddProperty("D79_T1", "Recloser: 79-3Ph First Dead Time/Reclose, T1");
                    saAlias.AddProperty("D79_T2", "Recloser: 79-3Ph Second Dead Time/Reclose, T2");
                    saAlias.AddProperty("D79_T3", "Recloser: 79-3Ph Third Dead Time/Reclose, T3");
                    saAlias.AddProperty("D79_T4", "Recloser: 79-3Ph Fourth Dead Time/Reclose, T4");
                    saAlias.AddProperty("D79_TD", "Recloser: 79-3Ph Lockout Reset, TD");
                    saAlias.AddProperty("D79_TP", "Recloser: 79-3Ph Closing Pulse Time, Tp");
                    saAlias.AddProperty("D79_MODE", "Recloser: 79-3Ph Recloser Mode");
                    saAlias.AddProperty("D79_TF", "Recloser: 79-3Ph Follower Time, TF");
                    saAlias.AddProperty("D79_TC", "Recloser: 79-3Ph Breaker Out of Service, TC");
                    saAlias.AddProperty("D79_FS_SWITCH", "Recloser: 79-3Ph Follower Sequencer Switch");
                    // Single-phase recloser settings have only a first dead time (T1), plus pole
                    // dead/live detection for each breaker and external initiation per pole.
                    saAlias.AddProperty("D79_1PH_NUM_OF_SHOTS", "Recloser: 79-1Ph Number of Shots");
                    saAlias.AddProperty("D79_1PH_TDI", "Recloser: 79-1Ph Reclose Initiate Reset, TDI");
                    saAlias.AddProperty("D79_1PH_TDB", "Recloser: 79-1Ph Block Reset, TDB");
                    saAlias.AddProperty("D79_1PH_T1", "Recloser: 79-1Ph First Dead Time/Reclose, T1");
                    saAlias.AddProperty("D79_1PH_TD", "Recloser: 79-1Ph Lockout Reset, TD");
                    saAlias.AddProperty("D79_1PH_TP", "Recloser: 79-1Ph Closing Pulse Time, Tp");
                    saAlias.AddProperty("D79_1PH_MODE", "Recloser: 79-1Ph 1-Phase Recloser Mode");
                    saAlias.AddProperty("D79_1PH_TF", "Recloser: 79-1Ph Follower Time, TF");
                    saAlias.AddProperty("D79_1PH_TC", "Recloser: 79-1Ph Breaker Out of Service, TC");
                    saAlias.AddProperty("D79_1PH_FS_SWITCH", "Recloser: 79-1Ph Follower Sequencer Switch");
                    saAlias.AddProperty("D79_1PH_ENAB", "Recloser: 79-1Ph");
                    saAlias.AddProperty("D79_1PH_MAIN_BREAKER_DETECTION", "Recloser: 79-1Ph Main Breaker Pole Dead/Live Detection");
                    saAlias.AddProperty("D79_1PH_AUX_BREAKER_DETECTION", "Recloser: 79-1Ph Aux. Breaker Pole Dead/Live Detection");
                    saAlias.AddProperty("D79_1PH_INITIATION_A", "Recloser: 79-1Ph CB AR External Initiation Pole A");
                    saAlias.AddProperty("D79_1PH_INITIATION_B", "Recloser: 79-1Ph CB AR External Initiation Pole B");
                    saAlias.AddProperty("D79_1PH_INITIATION_C", "Recloser: 79-1Ph CB AR External Initiation Pole C");
                    // System keys under the BRISAREN_ and LPROSYS_ prefixes, used as they stand.
                    // Several labels here end in one or two spaces, and that whitespace is stored
                    // as part of the label text.
                    saAlias.AddProperty("BRISAREN_BASE_MVA", "Base MVA ");
                    saAlias.AddProperty("BRISAREN_PHASE_ROTATION", "Phase Rotation");
                    saAlias.AddProperty("BRISAREN_AUX_V_INPUT", "Aux. Voltage Input");
                    // LPROSYS_TARGET_LATCH and NAMEPLATE_TARGET_LATCH have labels that differ only
                    // in the case of "On". A comparison of label text that ignores the key will
                    // see them as different strings.
                    saAlias.AddProperty("LPROSYS_TARGET_LATCH", "Target Latching On (global)");
                    saAlias.AddProperty("BRISAREN_FAULT_LOC_DISPLAY", "Fault Location Dispaly");
                    saAlias.AddProperty("BRISAREN_D21_FAULT_LOC_DISPLAY", "Fault Location initiated by 21 Alarm");
                    saAlias.AddProperty("BRISAREN_VOLTAGE", "Line to Line Voltage ");
                    saAlias.AddProperty("BRISAREN_DISTANCE_UNITS", "Distance Unit ");
                    saAlias.AddProperty("BRISAREN_AUX_CT_INPUT_ENAB", "Ring Bus / One and Half Breaker Configuration (Aux. CT Line Input)  ");
                    // CT primaries and turns ratios for main and auxiliary phase inputs, main and
                    // auxiliary neutral inputs, and the two 3I0 inputs. Current inputs 3 and 4
                    // carry the LPROSYS_ prefix, while the others use BRISAREN_.
                    saAlias.AddProperty("BRISAREN_I1_CT_PRIMARY", "Main Phase CT Primary ");
                    saAlias.AddProperty("BRISAREN_I2_CT_PRIMARY", "Auxiliary Phase CT Primary ");
                    saAlias.AddProperty("BRISAREN_IG1_CT_PRIMARY", "Main Neutral CT Primary ");
                    saAlias.AddProperty("BRISAREN_IG2_CT_PRIMARY", "Auxiliary Neutral CT Primary  ");
                    saAlias.AddProperty("BRISAREN_I01_CT_PRIMARY", "3I0 Input #1 CT Primary");
                    saAlias.AddProperty("BRISAREN_I02_CT_PRIMARY", "3I0 Input #2 CT Primary");
                    saAlias.AddProperty("BRISAREN_CT_FORMAT", "CT Secondary");
                    saAlias.AddProperty("BRISAREN_I1_CT_RATIO", "Main Phase CT Turns Ratio ");
                    saAlias.AddProperty("BRISAREN_I2_CT_RATIO", "Auxiliary Phase CT Turns Ratio ");
                    saAlias.AddProperty("LPROSYS_I3_CT_RATIO", "Current Input #3 CT Ratio ");
                    saAlias.AddProperty("LPROSYS_I4_CT_RATIO", "Current Input #4 CT Ratio ");
                    saAlias.AddProperty("BRISAREN_IG1_CT_RATIO", "Main Neutral CT Turns Ratio");
                    saAlias.AddProperty("BRISAREN_IG2_CT_RATIO", "Auxiliary Neutral CT Turns Ratio ");
                    saAlias.AddProperty("BRISAREN_I01_CT_RATIO", "3I0 Input #1 CT Ratio");
                    saAlias.AddProperty("BRISAREN_I02_CT_RATIO", "3I0 Input #2 CT Ratio");
                    // CCVT transient compensation is one switch, labeled as applying to all 21
                    // devices. Main and auxiliary PT primary, secondary and turns ratio keys
                    // follow as the last pairs added.
                    saAlias.AddProperty("BRISAREN_CCVT_ENAB", "CCVT Transient Compensation on All 21 Devices");
                    saAlias.AddProperty("BRISAREN_V1_PT_PRIMARY", "Main PT Primary");
                    saAlias.AddProperty("BRISAREN_V2_PT_PRIMARY", "Auxiliary PT Primary");
                    saAlias.AddProperty("BRISAREN_V1_PT_SECONDARY", "Main PT Secondary");
                    saAlias.AddProperty("BRISAREN_V2_PT_SECONDARY", "Auxiliary PT Secondary");
                    saAlias.AddProperty("BRISAREN_V1_PT_RATIO", "Main PT Turns Ratio");
                    saAlias.AddProperty("BRISAREN_V2_PT_RATIO", "Auxiliary PT Turns Ratio");
                }               
            }
            catch (Exception ex)
            {
                // Rethrowing with a bare throw keeps the original exception and its stack trace
                // for the caller. Whatever AddProperty had already recorded before the failure
                // stays in place. If that left saAlias.Property non-empty, a later call would skip
                // the fill entirely under the zero-count test at the top.
                throw;
            }
        }
    }
}
