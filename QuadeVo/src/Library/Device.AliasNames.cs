/*
 * Builds a lookup table that turns terse setting keys into readable labels, for example "OUT7" to
 * "Output 7" or "D49_3_TP1" to "Thermal Overload 3 Current Pickup Delay (Tp1)". The single method
 * writes every pair into Device.saAlias, which it reaches through the type name rather than an
 * instance, so every Device works with one table. A count check lets the fill run only while that
 * table is empty, and every later call does nothing. Most pairs are written out literally, while
 * numbered families such as logic blocks, thermal elements, inputs and LEDs come from loops that
 * put the index into both key and label. Any exception is rethrown unchanged to the caller.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Serialization;
namespace QuadeVo.Library
{
    public partial class Device : SettingObject
    {
        /// <summary>
        /// Private, with no arguments and no return value, so its whole effect is the entries it
        /// leaves in Device.saAlias. Because the table hangs off the type, the first Device that
        /// calls this while the table is empty fills it for all the others. Every call after that
        /// costs only the count check. A label lookup made before the first call finds none of the
        /// entries added here.
        /// </summary>
        private void SetAliesName()
        {
            // The try covers the whole fill, including the emptiness check. Its catch at the end
            // rethrows, so a failure from reading Property.Count or from any AddProperty call
            // still reaches the caller.
            try
            {
                int countAlias = Device.saClassAlias.Property.Count;
                // The test looks at the whole table, not at any one key, so one existing entry is
                // enough to skip every call below. An entry put into saAlias by other code before
                // the first run would suppress this fill entirely. If an exception stops the fill
                // part way, the entries already written keep the count above zero, and a later
                // call will not add the rest.
                if (Device.saAlias.Property.Count == 0) // this is to avoid repeating the process, especially in different tabs or for active setting groups
                {
                    // These three keys differ only in their last letter, and each gives the
                    // neutral CT ratio of current input 5 for a different winding: HV, LV and TV.
                    // They are separate strings from "INPUT5", which the loop near the end adds
                    // with the label "EI 5". They are also separate from the "INPUT5_..." keys
                    // made by the current input loop.
                    Device.saAlias.AddProperty("INPUT5A", "Current Input 5: HV Neutral CT ratio");
                    Device.saAlias.AddProperty("INPUT5B", "Current Input 5: LV Neutral CT ratio");
                    Device.saAlias.AddProperty("INPUT5C", "Current Input 5: TV Neutral CT ratio");
                    // The short key "ID" maps to "Relay". It is a different string from "ID_LINE"
                    // further down, which has its own label.
                    Device.saAlias.AddProperty("ID", "Relay");

                    // These seven keys name whole collections rather than single settings, so
                    // their labels are plural headings. The members of several of these
                    // collections get their own entries further down, for example OUT1 to OUT32
                    // under OUTNAMES and VIN1 to VIN32 under VINAMES.
                    Device.saAlias.AddProperty("ANALOGNAMES", "Analog Inputs");
                    Device.saAlias.AddProperty("EXTIPNAMES", "External Inputs");
                    Device.saAlias.AddProperty("OUTNAMES", "Output Contacts");
                    Device.saAlias.AddProperty("CONTROLNAMES", "Control Commands");
                    Device.saAlias.AddProperty("VINAMES", "Virtual Inputs");
                    Device.saAlias.AddProperty("TARGETRESET", "Target Reset");
                    Device.saAlias.AddProperty("SETGRPNAMES", "Setting Groups");

                    // The two keys "SCADA" and "SCADACommunication" carry the same label, so
                    // either spelling resolves to "SCADA Communication". A label here therefore
                    // does not identify a single key.
                    Device.saAlias.AddProperty("SCADA", "SCADA Communication");
                    Device.saAlias.AddProperty("SCADACommunication", "SCADA Communication");
                    Device.saAlias.AddProperty("DNP_POINT_MAP", "DNP Point Map");

                    // The trailing underscore in "CLASS_" is part of the key string. "LINE" names
                    // the line parameter section, whose individual fields start at VOLTAGE further
                    // down.
                    Device.saAlias.AddProperty("CLASS_", "Class Data");
                    Device.saAlias.AddProperty("RECORD", "Record Length");
                    Device.saAlias.AddProperty("COMMENTS", "Comments");
                    Device.saAlias.AddProperty("LINE", "Line Parameters");
                    // Unlike its neighbours, this key is not a literal but the value of
                    // SettingInfoGroupName at the moment the fill runs. Because the fill happens
                    // only once, a later change to that member adds no new entry. The table keeps
                    // whatever key the member held on the first call that found the table empty.
                    Device.saAlias.AddProperty(SettingInfoGroupName, "Setting Group 1 [Setting Group 1]");

                    // Three section keys: the directional element, the Z circle trigger and the
                    // scheme selector. The settings inside the scheme section appear later under
                    // keys beginning SCHEME_ and DEF_SCHEME_.
                    Device.saAlias.AddProperty("DIRELEMENT", "Directional Element");
                    Device.saAlias.AddProperty("ZCIRCLE", "Z Circle Trigger");
                    Device.saAlias.AddProperty("SCHEME", "Scheme Selector");

                    // Seventeen entries for general device and file information, from
                    // SystemParameters down to NET_CARD. The keys come in two styles: camel case
                    // such as "SystemParameters" and "PowerChannels", and upper case with
                    // underscores such as "SETTINGS_VERS". Each is stored exactly as written here.
                    Device.saAlias.AddProperty("SystemParameters", "System Parameters");
                    Device.saAlias.AddProperty("PowerChannels", "Power Channels");
                    Device.saAlias.AddProperty("SUMMATION", "Summation Channels");
                    Device.saAlias.AddProperty("Output_Matrix", "Output Matrix");
                    Device.saAlias.AddProperty("SETTINGS_VERS", "Setting Version");
                    Device.saAlias.AddProperty("IGNORE_SERNUM", "Ignore Serial Number");
                    Device.saAlias.AddProperty("DEVICE_SERNUM", "Serial Number");
                    Device.saAlias.AddProperty("UNITID", "Unit ID");
                    // The labels for CT_FORMAT and FREQ make explicit that these are nominal
                    // ratings. AI_MODEL and IO_MODEL name the analog input and digital I/O
                    // configuration.
                    Device.saAlias.AddProperty("CT_FORMAT", "Nominal CT Secondary Current");
                    Device.saAlias.AddProperty("FREQ", "Nominal System Frequency");
                    Device.saAlias.AddProperty("AI_MODEL", "Analog Input Configuration");
                    Device.saAlias.AddProperty("IO_MODEL", "Digital I/O");
                    Device.saAlias.AddProperty("SETTINGS_NAME", "Setting Name");
                    Device.saAlias.AddProperty("SETTINGS_DATE", "Date Created/Modified");
                    Device.saAlias.AddProperty("STATIONNAME", "Station Name");
                    Device.saAlias.AddProperty("STATIONNUMBER", "Station Number");
                    Device.saAlias.AddProperty("NET_CARD", "Network Card");

                    // ID_LINE is labelled as the protected equipment. The six voltage channel keys
                    // that follow are renamed by prefix, MAIN_ becoming L and AUX_ becoming B,
                    // with the phase letter kept in place. So MAIN_VB shows as "LVB" and AUX_VC as
                    // "BVC".
                    Device.saAlias.AddProperty("ID_LINE", "Equipment Protected");
                    Device.saAlias.AddProperty("MAIN_VA", "LVA");
                    Device.saAlias.AddProperty("MAIN_VB", "LVB");
                    Device.saAlias.AddProperty("MAIN_VC", "LVC");
                    Device.saAlias.AddProperty("AUX_VA", "BVA");
                    Device.saAlias.AddProperty("AUX_VB", "BVB");
                    Device.saAlias.AddProperty("AUX_VC", "BVC");

                    // Twelve current channel keys, three phases for each of four inputs, whose
                    // labels are identical to the keys. Showing the label changes nothing on
                    // screen, but these keys are present in the table alongside the translated
                    // ones.
                    Device.saAlias.AddProperty("IA1", "IA1");
                    Device.saAlias.AddProperty("IB1", "IB1");
                    Device.saAlias.AddProperty("IC1", "IC1");
                    Device.saAlias.AddProperty("IA2", "IA2");
                    Device.saAlias.AddProperty("IB2", "IB2");
                    Device.saAlias.AddProperty("IC2", "IC2");
                    Device.saAlias.AddProperty("IA3", "IA3");
                    Device.saAlias.AddProperty("IB3", "IB3");
                    Device.saAlias.AddProperty("IC3", "IC3");
                    Device.saAlias.AddProperty("IA4", "IA4");
                    Device.saAlias.AddProperty("IB4", "IB4");
                    Device.saAlias.AddProperty("IC4", "IC4");

                    // External inputs EI1 to EI20 map to the bare numbers "1" to "20". The same
                    // numeric labels are reused below for the VIN and SG keys, so a label such as
                    // "7" alone does not say which kind of key it came from.
                    Device.saAlias.AddProperty("EI1", "1");
                    Device.saAlias.AddProperty("EI2", "2");
                    Device.saAlias.AddProperty("EI3", "3");
                    Device.saAlias.AddProperty("EI4", "4");
                    Device.saAlias.AddProperty("EI5", "5");
                    Device.saAlias.AddProperty("EI6", "6");
                    Device.saAlias.AddProperty("EI7", "7");
                    Device.saAlias.AddProperty("EI8", "8");
                    Device.saAlias.AddProperty("EI9", "9");
                    Device.saAlias.AddProperty("EI10", "10");
                    Device.saAlias.AddProperty("EI11", "11");
                    Device.saAlias.AddProperty("EI12", "12");
                    Device.saAlias.AddProperty("EI13", "13");
                    Device.saAlias.AddProperty("EI14", "14");
                    Device.saAlias.AddProperty("EI15", "15");
                    Device.saAlias.AddProperty("EI16", "16");
                    Device.saAlias.AddProperty("EI17", "17");
                    Device.saAlias.AddProperty("EI18", "18");
                    Device.saAlias.AddProperty("EI19", "19");
                    Device.saAlias.AddProperty("EI20", "20");

                    // The loop adds 17 entries, for i from 1 to 17 inclusive, where key and label
                    // are the same string with a space before the number. For example, i = 4 gives
                    // both key and label "Target LED 4". The space is part of the key.
                    for (int i = 1; i <= 17; i++)
                    {
                        Device.saAlias.AddProperty("Target LED " + i, "Target LED " + i);
                    }
                    // EXTTARGET_RESET gets the short label "Reset", while TARGETRESET above is
                    // labelled "Target Reset". They are separate keys with separate labels.
                    Device.saAlias.AddProperty("EXTTARGET_RESET", "Reset");


                    // Thirty-two output contacts, OUT1 to OUT32, each labelled "Output n" with a
                    // space before the number. They are written one by one rather than in a loop,
                    // so changing the count means adding or removing lines here.
                    Device.saAlias.AddProperty("OUT1", "Output 1");
                    Device.saAlias.AddProperty("OUT2", "Output 2");
                    Device.saAlias.AddProperty("OUT3", "Output 3");
                    Device.saAlias.AddProperty("OUT4", "Output 4");
                    Device.saAlias.AddProperty("OUT5", "Output 5");
                    Device.saAlias.AddProperty("OUT6", "Output 6");
                    Device.saAlias.AddProperty("OUT7", "Output 7");
                    Device.saAlias.AddProperty("OUT8", "Output 8");
                    Device.saAlias.AddProperty("OUT9", "Output 9");
                    Device.saAlias.AddProperty("OUT10", "Output 10");
                    Device.saAlias.AddProperty("OUT11", "Output 11");
                    Device.saAlias.AddProperty("OUT12", "Output 12");
                    Device.saAlias.AddProperty("OUT13", "Output 13");
                    Device.saAlias.AddProperty("OUT14", "Output 14");
                    Device.saAlias.AddProperty("OUT15", "Output 15");
                    Device.saAlias.AddProperty("OUT16", "Output 16");
                    Device.saAlias.AddProperty("OUT17", "Output 17");
                    Device.saAlias.AddProperty("OUT18", "Output 18");
                    Device.saAlias.AddProperty("OUT19", "Output 19");
                    Device.saAlias.AddProperty("OUT20", "Output 20");
                    Device.saAlias.AddProperty("OUT21", "Output 21");
                    Device.saAlias.AddProperty("OUT22", "Output 22");
                    Device.saAlias.AddProperty("OUT23", "Output 23");
                    Device.saAlias.AddProperty("OUT24", "Output 24");
                    Device.saAlias.AddProperty("OUT25", "Output 25");
                    Device.saAlias.AddProperty("OUT26", "Output 26");
                    Device.saAlias.AddProperty("OUT27", "Output 27");
                    Device.saAlias.AddProperty("OUT28", "Output 28");
                    Device.saAlias.AddProperty("OUT29", "Output 29");
                    Device.saAlias.AddProperty("OUT30", "Output 30");
                    Device.saAlias.AddProperty("OUT31", "Output 31");
                    Device.saAlias.AddProperty("OUT32", "Output 32");

                    // Twelve SPC keys, SPC1 to SPC12, each labelled with a space inserted before
                    // the number. For example, "SPC10" shows as "SPC 10".
                    Device.saAlias.AddProperty("SPC1", "SPC 1");
                    Device.saAlias.AddProperty("SPC2", "SPC 2");
                    Device.saAlias.AddProperty("SPC3", "SPC 3");
                    Device.saAlias.AddProperty("SPC4", "SPC 4");
                    Device.saAlias.AddProperty("SPC5", "SPC 5");
                    Device.saAlias.AddProperty("SPC6", "SPC 6");
                    Device.saAlias.AddProperty("SPC7", "SPC 7");
                    Device.saAlias.AddProperty("SPC8", "SPC 8");
                    Device.saAlias.AddProperty("SPC9", "SPC 9");
                    Device.saAlias.AddProperty("SPC10", "SPC 10");
                    Device.saAlias.AddProperty("SPC11", "SPC 11");
                    Device.saAlias.AddProperty("SPC12", "SPC 12");

                    // Virtual inputs VIN1 to VIN32 map to the bare numbers "1" to "32". These are
                    // different keys from VI1 to VI30, which a loop near the end adds with the
                    // prefixed labels "VI 1" to "VI 30".
                    Device.saAlias.AddProperty("VIN1", "1");
                    Device.saAlias.AddProperty("VIN2", "2");
                    Device.saAlias.AddProperty("VIN3", "3");
                    Device.saAlias.AddProperty("VIN4", "4");
                    Device.saAlias.AddProperty("VIN5", "5");
                    Device.saAlias.AddProperty("VIN6", "6");
                    Device.saAlias.AddProperty("VIN7", "7");
                    Device.saAlias.AddProperty("VIN8", "8");
                    Device.saAlias.AddProperty("VIN9", "9");
                    Device.saAlias.AddProperty("VIN10", "10");
                    Device.saAlias.AddProperty("VIN11", "11");
                    Device.saAlias.AddProperty("VIN12", "12");
                    Device.saAlias.AddProperty("VIN13", "13");
                    Device.saAlias.AddProperty("VIN14", "14");
                    Device.saAlias.AddProperty("VIN15", "15");
                    Device.saAlias.AddProperty("VIN16", "16");
                    Device.saAlias.AddProperty("VIN17", "17");
                    Device.saAlias.AddProperty("VIN18", "18");
                    Device.saAlias.AddProperty("VIN19", "19");
                    Device.saAlias.AddProperty("VIN20", "20");
                    Device.saAlias.AddProperty("VIN21", "21");
                    Device.saAlias.AddProperty("VIN22", "22");
                    Device.saAlias.AddProperty("VIN23", "23");
                    Device.saAlias.AddProperty("VIN24", "24");
                    Device.saAlias.AddProperty("VIN25", "25");
                    Device.saAlias.AddProperty("VIN26", "26");
                    Device.saAlias.AddProperty("VIN27", "27");
                    Device.saAlias.AddProperty("VIN28", "28");
                    Device.saAlias.AddProperty("VIN29", "29");
                    Device.saAlias.AddProperty("VIN30", "30");
                    Device.saAlias.AddProperty("VIN31", "31");
                    Device.saAlias.AddProperty("VIN32", "32");

                    // Setting groups SG1 to SG8 map to "1" to "8". This is the third family in
                    // this method that uses bare numbers as labels, after EI and VIN.
                    Device.saAlias.AddProperty("SG1", "1");
                    Device.saAlias.AddProperty("SG2", "2");
                    Device.saAlias.AddProperty("SG3", "3");
                    Device.saAlias.AddProperty("SG4", "4");
                    Device.saAlias.AddProperty("SG5", "5");
                    Device.saAlias.AddProperty("SG6", "6");
                    Device.saAlias.AddProperty("SG7", "7");
                    Device.saAlias.AddProperty("SG8", "8");

                    // Six communication fields. ADDR, BAUDRATE and CONN are spelled out, while IP,
                    // IED and UDP map to themselves.
                    Device.saAlias.AddProperty("ADDR", "Address");
                    Device.saAlias.AddProperty("BAUDRATE", "Baud Rate");
                    Device.saAlias.AddProperty("IP", "IP");
                    Device.saAlias.AddProperty("IED", "IED");
                    Device.saAlias.AddProperty("UDP", "UDP");
                    Device.saAlias.AddProperty("CONN", "Connection");

                    // Fifteen line parameter fields. VOLTAGE is labelled as line to line, and each
                    // impedance comes as a magnitude and angle pair: Z1_MAG with Z1_ANGLE, and
                    // Z0_MAG with Z0_ANGLE.
                    Device.saAlias.AddProperty("VOLTAGE", "Line to Line Voltage");
                    Device.saAlias.AddProperty("LENGTH", "Line Length");
                    Device.saAlias.AddProperty("Z1_MAG", "Positive Sequence Impedance (Z1)");
                    Device.saAlias.AddProperty("Z1_ANGLE", "Positive Sequence Angle (Z1)");
                    Device.saAlias.AddProperty("Z0_MAG", "Zero Sequence Impedance (Z0)");
                    Device.saAlias.AddProperty("Z0_ANGLE", "Zero Sequence Angle (Z0)");
                    // K0_OVERRIDE is a switch that comes before its magnitude and angle keys. The
                    // same switch, magnitude, angle triple repeats for KM1 and KM2, each labelled
                    // with its mutual line number.
                    Device.saAlias.AddProperty("K0_OVERRIDE", "K0 Override");
                    Device.saAlias.AddProperty("K0_MAG", "K0 Magnitude");
                    Device.saAlias.AddProperty("K0_ANGLE", "K0 Angle");
                    Device.saAlias.AddProperty("KM1_ENAB", "KM1 Mutual Line 1");
                    Device.saAlias.AddProperty("KM1_MAG", "KM1 Magnitude");
                    Device.saAlias.AddProperty("KM1_ANGLE", "KM1 Angle");
                    Device.saAlias.AddProperty("KM2_ENAB", "KM2 Mutual Line 2");
                    Device.saAlias.AddProperty("KM2_MAG", "KM2 Magnitude");
                    Device.saAlias.AddProperty("KM2_ANGLE", "KM2 Angle");

                    // For series compensation, COMPENS_ENAB is the switch and COMPENSATION is the
                    // amount, labelled with a leading percent sign.
                    Device.saAlias.AddProperty("COMPENS_ENAB", "Series Compensation");
                    Device.saAlias.AddProperty("COMPENSATION", "% Compensation");

                    // Scheme selection and receiver keys. Distance scheme keys start with SCHEME_
                    // and directional earth fault keys with DEF_SCHEME_. Receivers 1 and 2 use the
                    // first prefix and receiver 3 uses the second.
                    Device.saAlias.AddProperty("SCHEME_PROT_SCHEME_SELECT", "Protection Scheme");
                    Device.saAlias.AddProperty("SCHEME_SELECT", "Distance Scheme Selection");
                    Device.saAlias.AddProperty("SCHEME_USE_ZONE", "Use");
                    Device.saAlias.AddProperty("DEF_SCHEME_SELECT", "DEF Scheme Selection");
                    Device.saAlias.AddProperty("SCHEME_RCVR1_IP", "Communication Receiver 1");
                    Device.saAlias.AddProperty("SCHEME_RCVR2_IP", "Communication Receiver 2");
                    Device.saAlias.AddProperty("DEF_SCHEME_RCVR3_IP", "Communication Receiver 3");

                    // The timer keys from here on come in pickup and dropout pairs, and each label
                    // carries its timer code in brackets. SEND gives TL3 and TD3, POTT gives TL1
                    // and TD1, DCB gives TL2 and TD2, and DEF send gives TL6 and TD6.
                    Device.saAlias.AddProperty("SCHEME_SEND_PICKUP", "Scheme Send Pickup Delay (TL3)");
                    Device.saAlias.AddProperty("SCHEME_SEND_DROPOUT", "Scheme Send Dropout Delay (TD3)");

                    // The POTT pair covers current reversal. Its keys share the stem SCHEME_POTT_
                    // and differ only in PICKUP and DROPOUT.
                    Device.saAlias.AddProperty("SCHEME_POTT_PICKUP", "POTT Current Reversal Pickup Delay (TL1)");
                    Device.saAlias.AddProperty("SCHEME_POTT_DROPOUT", "POTT Current Reversal Dropout Delay(TD1)");

                    // In the DCB pair, the dropout key is SCHEME_RCVR_DROPOUT rather than a ZONE2
                    // key. So the pickup and dropout keys do not share a stem, even though their
                    // labels pair TL2 with TD2.
                    Device.saAlias.AddProperty("SCHEME_ZONE2_PICKUP", "DCB Scheme Zone 2 Pickup Delay (TL2)");
                    Device.saAlias.AddProperty("SCHEME_RCVR_DROPOUT", "DCB Scheme Receiver Dropout Delay (TD2)");

                    // The DEF scheme send pair mirrors SCHEME_SEND_ above under the DEF_SCHEME_
                    // prefix, with timer codes TL6 and TD6 instead of TL3 and TD3.
                    Device.saAlias.AddProperty("DEF_SCHEME_SEND_PICKUP", "DEF Scheme Send Pickup Delay(TL6)");
                    Device.saAlias.AddProperty("DEF_SCHEME_SEND_DROPOUT", "DEF Scheme Send Dropout Delay (TD6)");


                    // Four carrier trip entries for the forward element (67F): actions, direction,
                    // 3I0 pickup and pickup delay.
                    Device.saAlias.AddProperty("D50N_67F_ACTIONS", "Overcurrent Carrier Trip (50N-67F) Actions");
                    Device.saAlias.AddProperty("D50N_67F_DIRECTION", "Overcurrent Carrier Trip (50N-67F) Direction");
                    Device.saAlias.AddProperty("D50N_67F_3I0_PICKUP", "Overcurrent Carrier Trip (50N-67F) 3I0 Pickup");
                    Device.saAlias.AddProperty("D50N_67F_PICKUP_DELAY", "Overcurrent Carrier Trip (50N-67F) Pickup Delay");

                    // The matching four keys for the reverse element (67R). Some of these labels
                    // contain a trailing space or a double space, and those characters are stored
                    // in the label exactly as written.
                    Device.saAlias.AddProperty("D50N_67R_ACTIONS", "Overcurrent Carrier Block (50N-67R) Actions ");
                    Device.saAlias.AddProperty("D50N_67R_DIRECTION", "Overcurrent Carrier Block (50N-67R) Direction");
                    Device.saAlias.AddProperty("D50N_67R_3I0_PICKUP", "Overcurrent Carrier Block (50N-67R)  3I0 Pickup");
                    Device.saAlias.AddProperty("D50N_67R_PICKUP_DELAY", "Overcurrent Carrier Block (50N-67R)  Pickup Delay");

                    // Fifteen keys with the prefix SCHEME_PROT_SCHEME_. The first seven use the
                    // same suffixes as the recloser keys beginning 79_ near the end, such as
                    // SP_OPEN_MAX_DLY and FAULT_LOCKOUT_T, but have their own labels.
                    Device.saAlias.AddProperty("SCHEME_PROT_SCHEME_SP_OPEN_MAX_DLY", "Protection Scheme 1Ph max open Pickup Delay (TM)");
                    Device.saAlias.AddProperty("SCHEME_PROT_SCHEME_TP_SUPERV_PUT_DLY", "Protection Scheme 1Ph max open Pickup Delay (TL4)");
                    Device.saAlias.AddProperty("SCHEME_PROT_SCHEME_TP_SUPERV_DOT_DLY", "Protection Scheme 1Ph/3Ph for 3Ph Dropout Delay (TD4)");
                    Device.saAlias.AddProperty("SCHEME_PROT_SCHEME_SP_SUPERV_PUT_DLY", "Protection Scheme 1Ph/3Ph for 1Ph Dropout Delay (TL5)");
                    Device.saAlias.AddProperty("SCHEME_PROT_SCHEME_SP_SUPERV_DOT_DLY", "Protection Scheme 1Ph/3Ph for 1Ph Dropout Delay (TD5)");
                    // FL_TIMER_ENAB is the switch for the fault timer, and FAULT_LOCKOUT_T is its
                    // pickup.
                    Device.saAlias.AddProperty("SCHEME_PROT_SCHEME_FL_TIMER_ENAB", "Protection Scheme Fault Timer");
                    Device.saAlias.AddProperty("SCHEME_PROT_SCHEME_FAULT_LOCKOUT_T", "Protection Scheme Fault Timer Pickup");
                    // Eight breaker failure initiate keys, forming a grid of main and aux breaker
                    // by phase A, B, C and three phase. The same eight suffixes appear again
                    // without the SCHEME_ prefix in the breaker failure section, with labels that
                    // start "Breaker Failure".
                    Device.saAlias.AddProperty("SCHEME_PROT_SCHEME_MAIN_APHASE_BFI", "External Single/Three Phase 50BF Initiate A Phase Main");
                    Device.saAlias.AddProperty("SCHEME_PROT_SCHEME_MAIN_BPHASE_BFI", "External Single/Three Phase 50BF Initiate B Phase Main");
                    Device.saAlias.AddProperty("SCHEME_PROT_SCHEME_MAIN_CPHASE_BFI", "External Single/Three Phase 50BF Initiate C Phase Main");
                    Device.saAlias.AddProperty("SCHEME_PROT_SCHEME_MAIN_3PHASE_BFI", "External Single/Three Phase 50BF Initiate 3 Phase Main");
                    Device.saAlias.AddProperty("SCHEME_PROT_SCHEME_AUX_APHASE_BFI", "External Single/Three Phase 50BF Initiate A Phase Aux");
                    Device.saAlias.AddProperty("SCHEME_PROT_SCHEME_AUX_BPHASE_BFI", "External Single/Three Phase 50BF Initiate B Phase Aux");
                    Device.saAlias.AddProperty("SCHEME_PROT_SCHEME_AUX_CPHASE_BFI", "External Single/Three Phase 50BF Initiate C Phase Aux");
                    Device.saAlias.AddProperty("SCHEME_PROT_SCHEME_AUX_3PHASE_BFI", "External Single/Three Phase 50BF Initiate 3 Phase Aux");

                    // Seven directional element entries. The override switch comes first, then the
                    // negative sequence and zero sequence elements, each followed by its voltage
                    // and current sensitivity level (V2 and I2, then 3V0 and 3I0).
                    Device.saAlias.AddProperty("OVERRIDE_ENAB", "Directional Element Override");
                    Device.saAlias.AddProperty("NEGA_SEQ_ENAB", "Negative Sequence Directional Element");
                    Device.saAlias.AddProperty("V2_LVL", "V2 Sensitivity Level");
                    Device.saAlias.AddProperty("I2_LVL", "I2 Sensivity level");
                    Device.saAlias.AddProperty("ZERO_SEQ_ENAB", "Zero Sequence Directional Element");
                    Device.saAlias.AddProperty("THREEV0_LVL", "3V0 Sensitivity Level");
                    Device.saAlias.AddProperty("THREEI0_LVL", "3I0 Sensitivity Level");

                    // Six neutral differential keys for the HV winding. The LV and TV blocks below
                    // use the same six suffixes (ENABLED, IOMIN, IRS, S1, S2 and NEU_CTRATIO) and
                    // change only the winding letters. For example, D87NLV_S2 reads "Neutral
                    // Differential LV S2".
                    Device.saAlias.AddProperty("D87NHV_ENABLED", "Neutral Differential HV Enabled");
                    Device.saAlias.AddProperty("D87NHV_IOMIN", "Neutral Differential HV IOmin");
                    Device.saAlias.AddProperty("D87NHV_IRS", "Neutral Differential HV IRs");
                    Device.saAlias.AddProperty("D87NHV_S1", "Neutral Differential HV S1");
                    Device.saAlias.AddProperty("D87NHV_S2", "Neutral Differential HV S2");
                    Device.saAlias.AddProperty("D87NHV_NEU_CTRATIO", "Neutral Differential HV Neutral CT Turns Ratio");

                    // The LV block differs from HV only in the winding letters, in the key prefix
                    // D87NLV_ and in the "LV" within each label.
                    Device.saAlias.AddProperty("D87NLV_ENABLED", "Neutral Differential LV Enabled");
                    Device.saAlias.AddProperty("D87NLV_IOMIN", "Neutral Differential LV IOmin");
                    Device.saAlias.AddProperty("D87NLV_IRS", "Neutral Differential LV IRs");
                    Device.saAlias.AddProperty("D87NLV_S1", "Neutral Differential LV S1");
                    Device.saAlias.AddProperty("D87NLV_S2", "Neutral Differential LV S2");
                    Device.saAlias.AddProperty("D87NLV_NEU_CTRATIO", "Neutral Differential LV Neutral CT Turns Ratio");

                    // The TV block completes three windings of six keys each, eighteen neutral
                    // differential entries in all.
                    Device.saAlias.AddProperty("D87NTV_ENABLED", "Neutral Differential TV Enabled");
                    Device.saAlias.AddProperty("D87NTV_IOMIN", "Neutral Differential TV IOmin");
                    Device.saAlias.AddProperty("D87NTV_IRS", "Neutral Differential TV IRs");
                    Device.saAlias.AddProperty("D87NTV_S1", "Neutral Differential TV S1");
                    Device.saAlias.AddProperty("D87NTV_S2", "Neutral Differential TV S2");
                    Device.saAlias.AddProperty("D87NTV_NEU_CTRATIO", "Neutral Differential TV Neutral CT Turns Ratio");

                    // Eight keys for inverse time zero sequence overvoltage: an enable, the 3V0
                    // pickup, the curve type, the TMS, and the curve constants A, B, p and TR. The
                    // same set of constants appears again in the directional and neutral
                    // overcurrent blocks further down.
                    Device.saAlias.AddProperty("D59NINV_ENAB", "Zero Sequence Overvoltage 59 Inverse Time Delay");
                    Device.saAlias.AddProperty("D59NINV_PICKUP", "Zero Sequence Overvoltage 3V0 Pickup");
                    Device.saAlias.AddProperty("D59NINV_CURVE", "Zero Sequence Overvoltage Curve Type");
                    Device.saAlias.AddProperty("D59NINV_TMS", "Zero Sequence Overvoltage TMS");
                    Device.saAlias.AddProperty("D59NINV_A", "Zero Sequence Overvoltage A");
                    Device.saAlias.AddProperty("D59NINV_B", "Zero Sequence Overvoltage B");
                    Device.saAlias.AddProperty("D59NINV_P", "Zero Sequence Overvoltage p");
                    Device.saAlias.AddProperty("D59NINV_TR", "Zero Sequence Overvoltage TR");

                    // Definite time zero sequence overvoltage needs only an enable, a pickup and
                    // one pickup delay. That is three keys, against eight for the inverse time
                    // version above.
                    Device.saAlias.AddProperty("D59NDEF_ENAB", "Zero Sequence Overvoltage 59 Definite Time Delay");
                    Device.saAlias.AddProperty("D59NDEF_PICKUP", "Zero Sequence Overvoltage Pickup");
                    Device.saAlias.AddProperty("D59NDEF_TP1", "Zero Sequence Overvoltage Pickup Delay");

                    // Four transformer overload early warning keys: the enable, the hot spot trip
                    // setting, the hot spot temperature at which loss of life calculation starts,
                    // and the loss of life trip setting.
                    Device.saAlias.AddProperty("TOEWS_ENABLED", "Transformer Overload Early Warning System");
                    Device.saAlias.AddProperty("TOEWS_THSTRIPSETTING", "Temperature Hot Spot (THS) Trip Setting");
                    Device.saAlias.AddProperty("TOEWS_THSTOSTARTCALCLOL", "THS to Start Loss of Life (LOL) Calculation");
                    Device.saAlias.AddProperty("TOEWS_LOLTRIPSETTING", "Loss of Life (LOL) Trip Setting");


                    // Generates the thermal overload family for indices 1 to 12, with eleven keys
                    // each, 132 entries in all. The index goes into key and label with no padding:
                    // i = 3 gives "D49_3_TP1" labelled "Thermal Overload 3 Current Pickup Delay
                    // (Tp1)", and i = 11 gives "D49_11_TP1". The current keys come first, then the
                    // temperature keys, then the gate switch.
                    for (int i = 1; i <= 12; i++)
                    {
                        Device.saAlias.AddProperty("D49_" + i + "_CURRENT_INPUT_SWITCH", "Thermal Overload " + i + " Current Input Switch");
                        Device.saAlias.AddProperty("D49_" + i + "_IPICKUP", "Thermal Overload " + i + " Current Pickup");
                        Device.saAlias.AddProperty("D49_" + i + "_IHYSTERESIS", "Thermal Overload " + i + " Current Hysteresis");
                        Device.saAlias.AddProperty("D49_" + i + "_TP1", "Thermal Overload " + i + " Current Pickup Delay (Tp1)");
                        Device.saAlias.AddProperty("D49_" + i + "_TD1", "Thermal Overload " + i + " Current Dropout Delay (Td1)");
                        Device.saAlias.AddProperty("D49_" + i + "_TEMP_INPUT_SWITCH", "Thermal Overload " + i + " Temperature Input Switch");
                        Device.saAlias.AddProperty("D49_" + i + "_TPICKUP", "Thermal Overload " + i + " Temperature Pickup");
                        Device.saAlias.AddProperty("D49_" + i + "_THYSTERESIS", "Thermal Overload " + i + " Temperature Hysteresis");
                        Device.saAlias.AddProperty("D49_" + i + "_TP2", "Thermal Overload " + i + " Temperature Pickup Delay (Tp2)");
                        Device.saAlias.AddProperty("D49_" + i + "_TD2", "Thermal Overload " + i + " Temperature Dropout Delay (Td2)");
                        Device.saAlias.AddProperty("D49_" + i + "_LOGIC_GATE_SWITCH", "Thermal Overload " + i + " Gate Switch");
                    }

                    // D49_INPUT_TYPE sits outside the loop because it has no index, so it is added
                    // once rather than once per element.
                    Device.saAlias.AddProperty("D49_INPUT_TYPE", "Thermal Overload Input Type");


                    // Generates 24 logic blocks of fifteen keys each, 360 entries. Every block
                    // gets the same labels, so "PROLOGIC5_B" and "PROLOGIC17_B" both read "Input
                    // B", and only the key tells the blocks apart. Within a block the order is
                    // enable, name, pickup and dropout delay, then inputs A to E alternating with
                    // operators 1 to 5, then the target switch.
                    for (int i = 1; i <= 24; i++)
                    {
                        Device.saAlias.AddProperty("PROLOGIC" + i + "_ENAB", "Enabled");
                        Device.saAlias.AddProperty("PROLOGIC" + i + "_NAME", "Name");
                        Device.saAlias.AddProperty("PROLOGIC" + i + "_TP", "Pickup Delay");
                        Device.saAlias.AddProperty("PROLOGIC" + i + "_TD", "Dropout Delay");
                        Device.saAlias.AddProperty("PROLOGIC" + i + "_A", "Input A");
                        Device.saAlias.AddProperty("PROLOGIC" + i + "_OPERATOR1", "Operator 1");
                        Device.saAlias.AddProperty("PROLOGIC" + i + "_B", "Input B");
                        Device.saAlias.AddProperty("PROLOGIC" + i + "_OPERATOR2", "Operator 2");
                        Device.saAlias.AddProperty("PROLOGIC" + i + "_C", "Input C");
                        Device.saAlias.AddProperty("PROLOGIC" + i + "_OPERATOR3", "Operator 3");
                        Device.saAlias.AddProperty("PROLOGIC" + i + "_D", "Input D");
                        Device.saAlias.AddProperty("PROLOGIC" + i + "_OPERATOR4", "Operator 4");
                        Device.saAlias.AddProperty("PROLOGIC" + i + "_E", "Input E");
                        Device.saAlias.AddProperty("PROLOGIC" + i + "_OPERATOR5", "Operator 5");
                        Device.saAlias.AddProperty("PROLOGIC" + i + "_TARGET", "Target Enabled");
                    }

                    // A second pass over the same 24 indices adds the bare block keys; for
                    // example, i = 7 gives "PROLOGIC7" labelled "PL 7". These keys have no
                    // underscore suffix, so none of them equals a key from the loop above.
                    for (int i = 1; i <= 24; i++)
                    {
                        Device.saAlias.AddProperty("PROLOGIC" + i, "PL " + i);
                    }

                    // Group logic runs for indices 1 to 16, with fourteen keys each, 224 entries.
                    // Unlike the logic blocks above, the index in these keys always has two
                    // digits, which the branch below produces by hand. The labels themselves carry
                    // no number.
                    for (int i = 1; i <= 16; i++)
                    {
                        // For i below 10, a literal zero goes before the index, so i = 7 gives
                        // "GROUPLOGIC07_ENAB". Writing "GROUPLOGIC" + i alone would give
                        // "GROUPLOGIC7_ENAB", which is a different key.
                        if (i < 10)
                        {
                            Device.saAlias.AddProperty("GROUPLOGIC0" + i + "_ENAB", "Enabled");
                            Device.saAlias.AddProperty("GROUPLOGIC0" + i + "_NAME", "Name");
                            Device.saAlias.AddProperty("GROUPLOGIC0" + i + "_TP", "Pickup Delay");
                            // The GROUP key is labelled as the setting group to activate. A group
                            // logic block has a pickup delay but no dropout delay and no target
                            // key, unlike the logic blocks above.
                            Device.saAlias.AddProperty("GROUPLOGIC0" + i + "_GROUP", "Setting Group to Activate");
                            Device.saAlias.AddProperty("GROUPLOGIC0" + i + "_A", "Input A");
                            Device.saAlias.AddProperty("GROUPLOGIC0" + i + "_OPERATOR1", "Operator 1");
                            Device.saAlias.AddProperty("GROUPLOGIC0" + i + "_B", "Input B");
                            Device.saAlias.AddProperty("GROUPLOGIC0" + i + "_OPERATOR2", "Operator 2");
                            Device.saAlias.AddProperty("GROUPLOGIC0" + i + "_C", "Input C");
                            Device.saAlias.AddProperty("GROUPLOGIC0" + i + "_OPERATOR3", "Operator 3");
                            Device.saAlias.AddProperty("GROUPLOGIC0" + i + "_D", "Input D");
                            Device.saAlias.AddProperty("GROUPLOGIC0" + i + "_OPERATOR4", "Operator 4");
                            Device.saAlias.AddProperty("GROUPLOGIC0" + i + "_E", "Input E");
                            Device.saAlias.AddProperty("GROUPLOGIC0" + i + "_OPERATOR5", "Operator 5");
                        }
                        else
                        {
                            // For i from 10 to 16, the index already has two digits and no zero is
                            // added; for example, i = 12 gives "GROUPLOGIC12_GROUP". Both branches
                            // list the same fourteen suffixes in the same order. A suffix added to
                            // only one branch would exist for only part of the index range.
                            Device.saAlias.AddProperty("GROUPLOGIC" + i + "_ENAB", "Enabled");
                            Device.saAlias.AddProperty("GROUPLOGIC" + i + "_NAME", "Name");
                            Device.saAlias.AddProperty("GROUPLOGIC" + i + "_TP", "Pickup Delay");
                            Device.saAlias.AddProperty("GROUPLOGIC" + i + "_GROUP", "Setting Group to Activate");
                            Device.saAlias.AddProperty("GROUPLOGIC" + i + "_A", "Input A");
                            Device.saAlias.AddProperty("GROUPLOGIC" + i + "_OPERATOR1", "Operator 1");
                            Device.saAlias.AddProperty("GROUPLOGIC" + i + "_B", "Input B");
                            Device.saAlias.AddProperty("GROUPLOGIC" + i + "_OPERATOR2", "Operator 2");
                            Device.saAlias.AddProperty("GROUPLOGIC" + i + "_C", "Input C");
                            Device.saAlias.AddProperty("GROUPLOGIC" + i + "_OPERATOR3", "Operator 3");
                            Device.saAlias.AddProperty("GROUPLOGIC" + i + "_D", "Input D");
                            Device.saAlias.AddProperty("GROUPLOGIC" + i + "_OPERATOR4", "Operator 4");
                            Device.saAlias.AddProperty("GROUPLOGIC" + i + "_E", "Input E");
                            Device.saAlias.AddProperty("GROUPLOGIC" + i + "_OPERATOR5", "Operator 5");
                        }
                    }

                    // Adds the bare group logic keys with the same zero padding as above, but
                    // leaves the label unpadded. For example, i = 3 gives "GROUPLOGIC03" labelled
                    // "GL 3", and i = 14 gives "GROUPLOGIC14" labelled "GL 14".
                    for (int i = 1; i <= 16; i++)
                    {
                        // The padding rule here must match the loop above for the bare keys to
                        // share the same index format as their suffixed siblings.
                        if (i < 10)
                        {
                            Device.saAlias.AddProperty("GROUPLOGIC0" + i, "GL " + i);
                        }
                        else
                        {
                            Device.saAlias.AddProperty("GROUPLOGIC" + i, "GL " + i);
                        }
                    }

                    // Four breaker failure keys for the main breaker: enable, two pickup delays
                    // and the breaker current pickup. The AUX block that follows repeats the four
                    // suffixes, with "Auxiliary" in each label.
                    Device.saAlias.AddProperty("D50BFMAIN_ENAB", "Breaker Failure 50BF Main");
                    Device.saAlias.AddProperty("D50BFMAIN_TP1", "Breaker Failure Main Pickup Delay1");
                    Device.saAlias.AddProperty("D50BFMAIN_TP2", "Breaker Failure Main Pickup Delay2");
                    Device.saAlias.AddProperty("D50BFMAIN_PICKUP_LVL", "Breaker Failure Main Breaker Current Pickup");

                    Device.saAlias.AddProperty("D50BFAUX_ENAB", "Breaker Failure 50BF Auxiliary");
                    Device.saAlias.AddProperty("D50BFAUX_TP1", "Breaker Failure Auxiliary Pickup Delay1");
                    Device.saAlias.AddProperty("D50BFAUX_TP2", "Breaker Failure Auxiliary Pickup Delay2");
                    Device.saAlias.AddProperty("D50BFAUX_PICKUP_LVL", "Breaker Failure Auxiliary Breaker Current Pickup");

                    // Eight initiate keys, main and auxiliary by phase A, B, C and three phase.
                    // They share their suffixes with the SCHEME_PROT_SCHEME_ keys in the scheme
                    // section, but the prefix differs, so they are separate entries with their own
                    // labels.
                    Device.saAlias.AddProperty("PROT_SCHEME_MAIN_APHASE_BFI", "Breaker Failure External Single Phase - Main A Phase 50BF Initiate");
                    Device.saAlias.AddProperty("PROT_SCHEME_MAIN_BPHASE_BFI", "Breaker Failure External Single Phase - Main B Phase 50BF Initiate");
                    Device.saAlias.AddProperty("PROT_SCHEME_MAIN_CPHASE_BFI", "Breaker Failure External Single Phase - Main C Phase 50BF Initiate");
                    Device.saAlias.AddProperty("PROT_SCHEME_MAIN_3PHASE_BFI", "Breaker Failure External Single Phase - Main 3 Phase 50BF Initiate");
                    Device.saAlias.AddProperty("PROT_SCHEME_AUX_APHASE_BFI", "Breaker Failure External Single Phase - Auxiliary A Phase 50BF Initiate");
                    Device.saAlias.AddProperty("PROT_SCHEME_AUX_BPHASE_BFI", "Breaker Failure External Single Phase - Auxiliary B Phase 50BF Initiate");
                    Device.saAlias.AddProperty("PROT_SCHEME_AUX_CPHASE_BFI", "Breaker Failure External Single Phase - Auxiliary C Phase 50BF Initiate");
                    Device.saAlias.AddProperty("PROT_SCHEME_AUX_3PHASE_BFI", "Breaker Failure External Single Phase - Auxiliary 3 Phase 50BF Initiate");

                    // Overexcitation keys come in two spellings, with and without _MAIN, and
                    // several pairs share one label. For example, D24INV_MAIN_PKUP_LVL and
                    // D24INV_PKUP_LVL both show "Overexcitation INV V1 Pickup", and so do the two
                    // RESET keys. The two enable keys differ in label, one ending in "Enabled" and
                    // one not.
                    Device.saAlias.AddProperty("D24INV_MAIN_ENABLED", "Overexcitation INV V1 Enabled");
                    Device.saAlias.AddProperty("D24INV_ENABLED", "Overexcitation INV V1");
                    Device.saAlias.AddProperty("D24INV_MAIN_K", "Overexcitation INV V1 K");
                    Device.saAlias.AddProperty("D24INV_MAIN_PKUP_LVL", "Overexcitation INV V1 Pickup");
                    Device.saAlias.AddProperty("D24INV_PKUP_LVL", "Overexcitation INV V1 Pickup");
                    Device.saAlias.AddProperty("D24INV_MAIN_RESET", "Overexcitation INV V1 Reset Time");
                    Device.saAlias.AddProperty("D24INV_RESET", "Overexcitation INV V1 Reset Time");

                    // DEF-1 on V1 uses the same double spelling. The _MAIN keys and the shorter
                    // D24DEF_PKUP_LVL and D24DEF_DEFINE share the pickup and pickup delay labels.
                    Device.saAlias.AddProperty("D24DEF_1_MAIN_ENABLED", "Overexcitation DEF-1 V1");
                    Device.saAlias.AddProperty("D24DEF_1_MAIN_PKUP_LVL", "Overexcitation DEF-1 V1 Pickup");
                    Device.saAlias.AddProperty("D24DEF_PKUP_LVL", "Overexcitation DEF-1 V1 Pickup");
                    Device.saAlias.AddProperty("D24DEF_1_MAIN_DEFINE", "Overexcitation DEF-1 V1 Pickup Delay");
                    Device.saAlias.AddProperty("D24DEF_DEFINE", "Overexcitation DEF-1 V1 Pickup Delay");

                    // DEF-2 on V1 again pairs a _MAIN key with a shorter key for pickup and for
                    // pickup delay, and each pair shares one label.
                    Device.saAlias.AddProperty("D24DEF_2_MAIN_ENABLED", "Overexcitation DEF-2 V1 Enabled");
                    Device.saAlias.AddProperty("D24DEF_2_MAIN_PKUP_LVL", "Overexcitation DEF-2 V1 Pickup");
                    Device.saAlias.AddProperty("D24DEF_2_PKUP_LVL", "Overexcitation DEF-2 V1 Pickup");
                    Device.saAlias.AddProperty("D24DEF_2_MAIN_DEFINE", "Overexcitation DEF-2 V1 Pickup Delay");
                    Device.saAlias.AddProperty("D24DEF_2_DEFINEs", "Overexcitation DEF-2 V1 Pickup Delay");

                    // The V2 side uses only _AUX keys: ten entries with no shorter twins. They
                    // cover the inverse element (enable, K, pickup, reset time) and the two
                    // definite elements (enable, pickup and delay each).
                    Device.saAlias.AddProperty("D24INV_AUX_ENABLED", "Overexcitation INV V2 Enabled");
                    Device.saAlias.AddProperty("D24INV_AUX_K", "Overexcitation INV V2 K");
                    Device.saAlias.AddProperty("D24INV_AUX_PKUP_LVL", "Overexcitation INV V2 Pickup");
                    Device.saAlias.AddProperty("D24INV_AUX_RESET", "Overexcitation INV V2 Reset Time");
                    Device.saAlias.AddProperty("D24DEF_1_AUX_ENABLED", "Overexcitation DEF-1 V2");
                    Device.saAlias.AddProperty("D24DEF_1_AUX_PKUP_LVL", "Overexcitation DEF-1 V2 Pickup");
                    Device.saAlias.AddProperty("D24DEF_1_AUX_DEFINE", "Overexcitation DEF-1 V2 Pickup Delay");
                    Device.saAlias.AddProperty("D24DEF_2_AUX_ENABLED", "Overexcitation DEF-2 V2 Enabled");
                    Device.saAlias.AddProperty("D24DEF_2_AUX_PKUP_LVL", "Overexcitation DEF-2 V2 Pickup");
                    Device.saAlias.AddProperty("D24DEF_2_AUX_DEFINE", "Overexcitation DEF-2 V2 Pickup Delay");

                    // Six bare element keys with no setting suffix, labelled with short element
                    // names. For example, D24DEF_2_AUX shows as "24DEF-2 V2".
                    Device.saAlias.AddProperty("D24INV_MAIN", "24INV V1");
                    Device.saAlias.AddProperty("D24DEF_1_MAIN", "24DEF-1 V1");
                    Device.saAlias.AddProperty("D24DEF_2_MAIN", "24DEF-2 V1");
                    Device.saAlias.AddProperty("D24INV_AUX", "24INV V2");
                    Device.saAlias.AddProperty("D24DEF_1_AUX", "24DEF-1 V2");
                    Device.saAlias.AddProperty("D24DEF_2_AUX", "24DEF-2 V2");

                    // Six loss of potential keys, starting with the digits 60 and no letter
                    // prefix: enable, I1 blocking, 3I0 blocking, negative sequence monitoring, and
                    // the Vnps and Inps levels.
                    Device.saAlias.AddProperty("60_ENAB", "Loss of Potential Alarm");
                    Device.saAlias.AddProperty("60_I1_BLOCK", "Loss of Potential Alarm I1 Blocking");
                    Device.saAlias.AddProperty("60_3I0_BLOCK", "Loss of Potential Alarm 3I0 Blocking");
                    Device.saAlias.AddProperty("60_NEG_SEQ_MONITOR", "Loss of Potential Alarm Negative Sequence Monitoring");
                    Device.saAlias.AddProperty("60_V_NPS", "Loss of Potential Alarm Vnps");
                    Device.saAlias.AddProperty("60_I_NPS", "Loss of Potential Alarm Inps");

                    // CT supervision for the main side, four keys: element switch, pickup delay,
                    // and the Vnps and Inps pickups. The auxiliary block below repeats the
                    // suffixes with _AUX_.
                    Device.saAlias.AddProperty("D60CTS_MAIN_ELEMENT", "CT Supervision Main");
                    Device.saAlias.AddProperty("D60CTS_MAIN_DELAY", "CT Supervision Main Pickup Delay");
                    Device.saAlias.AddProperty("D60CTS_MAIN_VNPS", "CT Supervision Main Vnps Pickup");
                    Device.saAlias.AddProperty("D60CTS_MAIN_INPS", "CT Supervision Main Inps Pickup");

                    Device.saAlias.AddProperty("D60CTS_AUX_ELEMENT", "CT Supervision Auxiliary");
                    Device.saAlias.AddProperty("D60CTS_AUX_DELAY", "CT Supervision Auxiliary Pickup Delay");
                    Device.saAlias.AddProperty("D60CTS_AUX_VNPS", "CT Supervision Auxiliary Vnps Pickup");
                    Device.saAlias.AddProperty("D60CTS_AUX_INPS", "CT Supervision Auxiliary Inps Pickup");

                    // The transformer differential keys have no prefix: ENABLED, IOMIN, IRS, S1
                    // and S2. They are separate strings from the D87N keys that end in the same
                    // words, so these entries and the neutral differential ones above stay
                    // distinct.
                    Device.saAlias.AddProperty("ENABLED", "Differential Enabled");
                    Device.saAlias.AddProperty("IOMIN", "Differential IOmin");
                    Device.saAlias.AddProperty("IRS", "Differential IRs");
                    Device.saAlias.AddProperty("S1", "Differential S1");
                    Device.saAlias.AddProperty("S2", "Differential S2");

                    // Second and fifth harmonic handling each come as a switch plus a ratio:
                    // I2_CROSSBLOCK_ENAB with I2, and I5RESTRAINT_ENAB with I5. The key "I2" here
                    // is a different string from "I2_LVL" in the directional element section.
                    Device.saAlias.AddProperty("I2_CROSSBLOCK_ENAB", "Differential 2nd Harmonic");
                    Device.saAlias.AddProperty("I2", "Differential I2_2nd / I_fund Ratio");

                    Device.saAlias.AddProperty("I5RESTRAINT_ENAB", "Differential I5");
                    Device.saAlias.AddProperty("I5", "Differential I_5th / I_fund Ratio");

                    // HIGH is the high current setting. ALARM_PICKUP and ALARM_DELAY form the
                    // differential alarm, whose labels carry the element number 87.
                    Device.saAlias.AddProperty("HIGH", "Differential High Current Setting");
                    Device.saAlias.AddProperty("ALARM_PICKUP", "Differential 87 Alarm Pickup");
                    Device.saAlias.AddProperty("ALARM_DELAY", "Differential 87 Alarm Delay");

                    // Undervoltage for the main side, four keys: enable, gate switch, pickup and
                    // pickup delay. The auxiliary block repeats the suffixes, and the OUTPUT keys
                    // for both come later with short labels such as "27 Main".
                    Device.saAlias.AddProperty("D27MAIN_ENAB", "Undervoltage 27 Main");
                    Device.saAlias.AddProperty("D27MAIN_GATESWITCH", "Undervoltage 27 Main Gate Switch");
                    Device.saAlias.AddProperty("D27MAIN_PICKUP", "Undervoltage 27 Main Pickup");
                    Device.saAlias.AddProperty("D27MAIN_TP", "Undervoltage 27 Main Pickup Delay");

                    Device.saAlias.AddProperty("D27AUX_ENAB", "Undervoltage 27 Auxiliary");
                    Device.saAlias.AddProperty("D27AUX_GATESWITCH", "Undervoltage 27 Auxiliary Gate Switch");
                    Device.saAlias.AddProperty("D27AUX_PICKUP", "Undervoltage 27 Auxiliary Pickup");
                    Device.saAlias.AddProperty("D27AUX_TP", "Undervoltage 27 Auxiliary Pickup Delay");

                    // Four broken conductor keys, starting with the digits 46BC: enable, the I2/I1
                    // ratio pickup, the under current limit and the pickup delay.
                    Device.saAlias.AddProperty("46BC_ENAB", "Broken Conductor 46BC");
                    Device.saAlias.AddProperty("46BC_PKUP_LVL", "Broken Conductor I2/I1 Pickup");
                    Device.saAlias.AddProperty("46BC_MIN_CURRENT", "Broken Conductor Under Current");
                    Device.saAlias.AddProperty("46BC_PKUP_DLY", "Broken Conductor Pickup Delay");

                    // Switch on to fault takes seventeen keys over two runs. Several labels name a
                    // timer by letter and digit: A1 for the pole dead pickup, B1 for the enable
                    // duration, and C1 for the 50/50N pickup delay.
                    Device.saAlias.AddProperty("SOTF_ENAB", "Switch-On-To-Fault");
                    Device.saAlias.AddProperty("SOTF_D50_PICKUP", "Device 50 Pickup");
                    Device.saAlias.AddProperty("SOTF_D50N_PICKUP", "Device 50N Pickup");
                    Device.saAlias.AddProperty("SOTF_2HARM_RESTR", "Second Harmonic Restraint Enabled");
                    Device.saAlias.AddProperty("SOTF_I2_I1_RATIO", "I2/I1 Ratio");
                    Device.saAlias.AddProperty("SOTF_SELECT", "Breaker Signal");
                    Device.saAlias.AddProperty("SOTF_CLOSE_PULSE", "Close Command Pulse");
                    Device.saAlias.AddProperty("SOTF_POLE_DEAD_PICKUP", "Pole Dead Pickup Timer A1");
                    Device.saAlias.AddProperty("SOTF_MAIN_BRK_STAT", "Main Breaker Status");
                    Device.saAlias.AddProperty("SOTF_AUX_BRK_STAT", "Aux Breaker Status");

                    // The second run adds zone 2 and zone 3 distance enables, undervoltage
                    // supervision with its pickup, and the 50N enable.
                    Device.saAlias.AddProperty("SOTF_ENAB_DURATION", "Enable Duration B1");
                    Device.saAlias.AddProperty("SOTF_ZONE2_ENAB", "Device 21 Zone-2");
                    Device.saAlias.AddProperty("SOTF_D27_PKUP", "Device 27 Pickup");
                    Device.saAlias.AddProperty("SOTF_D50N_ENABLED", "Device 50N Enabled");
                    Device.saAlias.AddProperty("SOTF_D27_ENAB", "Undervoltage (27) Supervision");
                    Device.saAlias.AddProperty("SOTF_D50_50N_PICKUP_TIMER_C", "Device 50/50N Pickup Delay C1");
                    Device.saAlias.AddProperty("SOTF_ZONE3_ENAB", "Device 21 Zone-3");

                    // Sync check keys contain a space in the prefix "Sync Check_", and the space
                    // is part of each key. Ten entries cover enable, angle difference, pickup
                    // delay, the voltage limits, the three dead and live combinations, and
                    // frequency difference. Both the frequency enable key and the value key show
                    // "Frequency Difference".
                    Device.saAlias.AddProperty("Sync Check_ENAB", "25 Sync Check");
                    Device.saAlias.AddProperty("Sync Check_ANGLEDIFF", "Angle Difference");
                    Device.saAlias.AddProperty("Sync Check_TP", "Pickup Delay");
                    Device.saAlias.AddProperty("Sync Check_MAXV", "Maximum Voltage");
                    Device.saAlias.AddProperty("Sync Check_MINV", "Minimum Voltage");
                    Device.saAlias.AddProperty("Sync Check_DMLA_ENAB", "Dead Main Live Aux. (DMLA)");
                    Device.saAlias.AddProperty("Sync Check_LMDA_ENAB", "Live Main Dead Aux. (LMDA)");
                    Device.saAlias.AddProperty("Sync Check_DMDA_ENAB", "Dead Main Dead Aux. (DMDA)");
                    Device.saAlias.AddProperty("Sync Check_ENAB_FREQ", "Frequency Difference");
                    Device.saAlias.AddProperty("Sync Check_FREQ_DIFF", "Frequency Difference");

                    // Two total harmonic distortion keys, again with a space in the key prefix.
                    Device.saAlias.AddProperty("THD Alarm_ENABLED", "Total Harmonic Distortion Alarm Enabled");
                    Device.saAlias.AddProperty("THD Alarm_ALARM", "Total Harmonic Distortion Alarm Pickup");

                    // Eleven through fault monitor keys whose labels leave out the monitor name.
                    // The bare label "Enabled" here is the same text as the PROLOGIC and
                    // GROUPLOGIC enable labels. The timer pairs Tp1/Td1 and Tp2/Td2 appear in
                    // brackets.
                    Device.saAlias.AddProperty("Through Fault Monitor_ENAB", "Enabled");
                    Device.saAlias.AddProperty("Through Fault Monitor_WHICH_CURRENT", "Input Current");
                    Device.saAlias.AddProperty("Through Fault Monitor_PKUP_LVL", "Pickup Level");
                    Device.saAlias.AddProperty("Through Fault Monitor_HYSTERESIS", "Hysteresis");
                    Device.saAlias.AddProperty("Through Fault Monitor_TP1", "Pickup Delay (Tp1)");
                    Device.saAlias.AddProperty("Through Fault Monitor_TD1", "Dropout Delay (Td1)");
                    Device.saAlias.AddProperty("Through Fault Monitor_I2T_ALARM_LIMIT", "I*I*t Alarm Limit");
                    Device.saAlias.AddProperty("Through Fault Monitor_H_2ND_BLOCK", "2nd Harmonics Blocking");
                    Device.saAlias.AddProperty("Through Fault Monitor_TP2", "Pickup Delay (Tp2)");
                    Device.saAlias.AddProperty("Through Fault Monitor_TD2", "Dropout Delay (Td2)");
                    Device.saAlias.AddProperty("Through Fault Monitor_INPUT_TYPE", "Input Type");

                    // Weak infeed: enable, a V1 undervoltage pickup, a V0 overvoltage pickup, and
                    // three timers TWD1 to TWD3.
                    Device.saAlias.AddProperty("Weak Infeed_ENAB", "Weak Infeed");
                    Device.saAlias.AddProperty("Weak Infeed_D27_PICKUP", "Device 27 V1 Pickup");
                    Device.saAlias.AddProperty("Weak Infeed_D59_PICKUP", "Device 59 V0 Pickup");
                    Device.saAlias.AddProperty("Weak Infeed_TWD1", "Zone 2/Zone 3/Zone 4 Reset Delay (TWD1)");
                    Device.saAlias.AddProperty("Weak Infeed_TWD2", "Communication Cycle Reset Delay (TWD2)");
                    Device.saAlias.AddProperty("Weak Infeed_TWD3", "Communication Time Delay (TWD3)");

                    // Four over/under frequency stages of three keys each: enable, pickup and
                    // pickup delay, numbered 1 to 4 in both key and label.
                    Device.saAlias.AddProperty("D81_1_ENAB", "Over/Under-Frequency-1");
                    Device.saAlias.AddProperty("D81_1_PKUP_LVL", "Over/Under-Frequency-1 - Pickup");
                    Device.saAlias.AddProperty("D81_1_PKUP_DLY", "Over/Under-Frequency-1 - Pickup Delay");

                    Device.saAlias.AddProperty("D81_2_ENAB", "Over/Under-Frequency-2");
                    Device.saAlias.AddProperty("D81_2_PKUP_LVL", "Over/Under-Frequency-2 - Pickup");
                    Device.saAlias.AddProperty("D81_2_PKUP_DLY", "Over/Under-Frequency-2 - Pickup Delay");

                    Device.saAlias.AddProperty("D81_3_ENAB", "Over/Under-Frequency-3");
                    Device.saAlias.AddProperty("D81_3_PKUP_LVL", "Over/Under-Frequency-3 - Pickup");
                    Device.saAlias.AddProperty("D81_3_PKUP_DLY", "Over/Under-Frequency-3 - Pickup Delay");

                    Device.saAlias.AddProperty("D81_4_ENAB", "Over/Under-Frequency-4");
                    Device.saAlias.AddProperty("D81_4_PKUP_LVL", "Over/Under-Frequency-4 - Pickup");
                    Device.saAlias.AddProperty("D81_4_PKUP_DLY", "Over/Under-Frequency-4 - Pickup Delay");

                    // Low set overcurrent on current inputs 1 to 4, three keys each, in the order
                    // enable, pickup delay, pickup. The trip keys for these elements come near the
                    // end as D50LS_I1_TRIP to D50LS_I4_TRIP.
                    Device.saAlias.AddProperty("D50LS_I1_ENAB", "Low Set Overcurrent 50LS Current 1");
                    Device.saAlias.AddProperty("D50LS_I1_TP", "Low Set Overcurrent Current 1 Pickup Delay");
                    Device.saAlias.AddProperty("D50LS_I1_PICKUP", "Low Set Overcurrent Current 1 Pickup");
                    Device.saAlias.AddProperty("D50LS_I2_ENAB", "Low Set Overcurrent 50LS  Current 2");
                    Device.saAlias.AddProperty("D50LS_I2_TP", "Low Set Overcurrent Current 2 Pickup Delay");
                    Device.saAlias.AddProperty("D50LS_I2_PICKUP", "Low Set Overcurrent Current 2 Pickup");
                    Device.saAlias.AddProperty("D50LS_I3_ENAB", "Low Set Overcurrent 50LS Current 3");
                    Device.saAlias.AddProperty("D50LS_I3_TP", "Low Set Overcurrent Current 3 Pickup Delay");
                    Device.saAlias.AddProperty("D50LS_I3_PICKUP", "Low Set Overcurrent Current 3 Pickup");
                    Device.saAlias.AddProperty("D50LS_I4_ENAB", "Low Set Overcurrent 50LS Current 4");
                    Device.saAlias.AddProperty("D50LS_I4_TP", "Low Set Overcurrent Current 4 Pickup Delay");
                    Device.saAlias.AddProperty("D50LS_I4_PICKUP", "Low Set Overcurrent Current 4 Pickup");

                    // The same three keys for summation channels 1 to 4, twelve entries, with each
                    // label naming the summation channel instead of the current input.
                    Device.saAlias.AddProperty("D50LS_SUM1_ENAB", "Low Set Overcurrent 50LS Summation 1");
                    Device.saAlias.AddProperty("D50LS_SUM1_TP", "Low Set Overcurrent Summation 1 Pickup Delay");
                    Device.saAlias.AddProperty("D50LS_SUM1_PICKUP", "Low Set Overcurrent Summation 1 Pickup");
                    Device.saAlias.AddProperty("D50LS_SUM2_ENAB", "Low Set Overcurrent 50LS Summation 2 ");
                    Device.saAlias.AddProperty("D50LS_SUM2_TP", "Low Set Overcurrent Summation 2 Pickup Delay");
                    Device.saAlias.AddProperty("D50LS_SUM2_PICKUP", "Low Set Overcurrent Summation 2 Pickup");
                    Device.saAlias.AddProperty("D50LS_SUM3_ENAB", "Low Set Overcurrent 50LS Summation 3");
                    Device.saAlias.AddProperty("D50LS_SUM3_TP", "Low Set Overcurrent Summation 3 Pickup Delay");
                    Device.saAlias.AddProperty("D50LS_SUM3_PICKUP", "Low Set Overcurrent Summation 3 Pickup");
                    Device.saAlias.AddProperty("D50LS_SUM4_ENAB", "Low Set Overcurrent 50LS Summation 4");
                    Device.saAlias.AddProperty("D50LS_SUM4_TP", "Low Set Overcurrent Summation 4 Pickup Delay");
                    Device.saAlias.AddProperty("D50LS_SUM4_PICKUP", "Low Set Overcurrent Summation 4 Pickup");

                    // Fourteen sub-harmonic detector keys for detector 1 on the main voltage. The
                    // labels say only "Detector 1", so the same label text appears for DSHD1_AUX_V
                    // below and for the current and summation detectors near the end. Only the key
                    // shows which input a detector belongs to.
                    Device.saAlias.AddProperty("DSHD1_MAIN_V_NAME", "Detector 1 Name");
                    Device.saAlias.AddProperty("DSHD1_MAIN_V_TP", "Detector 1 Pickup Delay");
                    Device.saAlias.AddProperty("DSHD1_MAIN_V_FMINIMUM", "Detector 1 Minimum Frequency");
                    Device.saAlias.AddProperty("DSHD1_MAIN_V_FMAXIMUM", "Detector 1 Maximum Frequency");
                    Device.saAlias.AddProperty("DSHD1_MAIN_V_PKUP_CNT_THRESHOLD", "Detector 1 Pickup Counter Threshold");
                    Device.saAlias.AddProperty("DSHD1_MAIN_V_NOMINAL_RATIO_ENAB", "Detector 1 Nominal Ratio");
                    Device.saAlias.AddProperty("DSHD1_MAIN_V_NOMINAL_RATIO_PICKUP", "Detector 1 Nominal Ratio Setting");
                    Device.saAlias.AddProperty("DSHD1_MAIN_V_FUND_RATIO_ENAB", "Detector 1 Fundamental Ratio");
                    Device.saAlias.AddProperty("DSHD1_MAIN_V_FUND_RATIO_PICKUP", "Detector 1 Fundamental Ratio Setting");
                    Device.saAlias.AddProperty("DSHD1_MAIN_V_TOTAL_SHD_ENAB", "Detector 1 Total Sub-Harmonic Distortion");
                    Device.saAlias.AddProperty("DSHD1_MAIN_V_TOTAL_SHD_PICKUP", "Detector 1 Total Distortion Ratio Setting");
                    Device.saAlias.AddProperty("DSHD1_MAIN_V_OPD_ENAB", "Detector 1 Operations per Duration");
                    Device.saAlias.AddProperty("DSHD1_MAIN_V_DURATION", "Detector 1 Duration");
                    Device.saAlias.AddProperty("DSHD1_MAIN_V_OPD_THRESHOLD", "Detector 1 Number of Operations");

                    // Detector 2 on the main voltage repeats the fourteen suffixes, with "Detector
                    // 2" in each label.
                    Device.saAlias.AddProperty("DSHD2_MAIN_V_NAME", "Detector 2 Name");
                    Device.saAlias.AddProperty("DSHD2_MAIN_V_TP", "Detector 2 Pickup Delay");
                    Device.saAlias.AddProperty("DSHD2_MAIN_V_FMINIMUM", "Detector 2 Minimum Frequency");
                    Device.saAlias.AddProperty("DSHD2_MAIN_V_FMAXIMUM", "Detector 2 Maximum Frequency");
                    Device.saAlias.AddProperty("DSHD2_MAIN_V_PKUP_CNT_THRESHOLD", "Detector 2 Pickup Counter Threshold");
                    Device.saAlias.AddProperty("DSHD2_MAIN_V_NOMINAL_RATIO_ENAB", "Detector 2 Nominal Ratio");
                    Device.saAlias.AddProperty("DSHD2_MAIN_V_NOMINAL_RATIO_PICKUP", "Detector 2 Nominal Ratio Setting");
                    Device.saAlias.AddProperty("DSHD2_MAIN_V_FUND_RATIO_ENAB", "Detector 2 Fundamental Ratio");
                    Device.saAlias.AddProperty("DSHD2_MAIN_V_FUND_RATIO_PICKUP", "Detector 2 Fundamental Ratio Setting");
                    Device.saAlias.AddProperty("DSHD2_MAIN_V_TOTAL_SHD_ENAB", "Detector 2 Total Sub-Harmonic Distortion");
                    Device.saAlias.AddProperty("DSHD2_MAIN_V_TOTAL_SHD_PICKUP", "Detector 2 Total Distortion Ratio Setting");
                    Device.saAlias.AddProperty("DSHD2_MAIN_V_OPD_ENAB", "Detector 2 Operations per Duration");
                    Device.saAlias.AddProperty("DSHD2_MAIN_V_DURATION", "Detector 2 Duration");
                    Device.saAlias.AddProperty("DSHD2_MAIN_V_OPD_THRESHOLD", "Detector 2 Number of Operations");

                    // The auxiliary voltage detectors use _AUX_V in the key but have labels
                    // identical to their _MAIN_V counterparts. For example, DSHD1_MAIN_V_TP and
                    // DSHD1_AUX_V_TP both show "Detector 1 Pickup Delay".
                    Device.saAlias.AddProperty("DSHD1_AUX_V_NAME", "Detector 1 Name");
                    Device.saAlias.AddProperty("DSHD1_AUX_V_TP", "Detector 1 Pickup Delay");
                    Device.saAlias.AddProperty("DSHD1_AUX_V_FMINIMUM", "Detector 1 Minimum Frequency");
                    Device.saAlias.AddProperty("DSHD1_AUX_V_FMAXIMUM", "Detector 1 Maximum Frequency");
                    Device.saAlias.AddProperty("DSHD1_AUX_V_PKUP_CNT_THRESHOLD", "Detector 1 Pickup Counter Threshold");
                    Device.saAlias.AddProperty("DSHD1_AUX_V_NOMINAL_RATIO_ENAB", "Detector 1 Nominal Ratio");
                    Device.saAlias.AddProperty("DSHD1_AUX_V_NOMINAL_RATIO_PICKUP", "Detector 1 Nominal Ratio Setting");
                    Device.saAlias.AddProperty("DSHD1_AUX_V_FUND_RATIO_ENAB", "Detector 1 Fundamental Ratio");
                    Device.saAlias.AddProperty("DSHD1_AUX_V_FUND_RATIO_PICKUP", "Detector 1 Fundamental Ratio Setting");
                    Device.saAlias.AddProperty("DSHD1_AUX_V_TOTAL_SHD_ENAB", "Detector 1 Total Sub-Harmonic Distortion");
                    Device.saAlias.AddProperty("DSHD1_AUX_V_TOTAL_SHD_PICKUP", "Detector 1 Total Distortion Ratio Setting");
                    Device.saAlias.AddProperty("DSHD1_AUX_V_OPD_ENAB", "Detector 1 Operations per Duration");
                    Device.saAlias.AddProperty("DSHD1_AUX_V_DURATION", "Detector 1 Duration");
                    Device.saAlias.AddProperty("DSHD1_AUX_V_OPD_THRESHOLD", "Detector 1 Number of Operations");

                    // Detector 2 on the auxiliary voltage completes four sets of fourteen voltage
                    // detector keys, 56 entries in all.
                    Device.saAlias.AddProperty("DSHD2_AUX_V_NAME", "Detector 2 Name");
                    Device.saAlias.AddProperty("DSHD2_AUX_V_TP", "Detector 2 Pickup Delay");
                    Device.saAlias.AddProperty("DSHD2_AUX_V_FMINIMUM", "Detector 2 Minimum Frequency");
                    Device.saAlias.AddProperty("DSHD2_AUX_V_FMAXIMUM", "Detector 2 Maximum Frequency");
                    Device.saAlias.AddProperty("DSHD2_AUX_V_PKUP_CNT_THRESHOLD", "Detector 2 Pickup Counter Threshold");
                    Device.saAlias.AddProperty("DSHD2_AUX_V_NOMINAL_RATIO_ENAB", "Detector 2 Nominal Ratio");
                    Device.saAlias.AddProperty("DSHD2_AUX_V_NOMINAL_RATIO_PICKUP", "Detector 2 Nominal Ratio Setting");
                    Device.saAlias.AddProperty("DSHD2_AUX_V_FUND_RATIO_ENAB", "Detector 2 Fundamental Ratio");
                    Device.saAlias.AddProperty("DSHD2_AUX_V_FUND_RATIO_PICKUP", "Detector 2 Fundamental Ratio Setting");
                    Device.saAlias.AddProperty("DSHD2_AUX_V_TOTAL_SHD_ENAB", "Detector 2 Total Sub-Harmonic Distortion");
                    Device.saAlias.AddProperty("DSHD2_AUX_V_TOTAL_SHD_PICKUP", "Detector 2 Total Distortion Ratio Setting");
                    Device.saAlias.AddProperty("DSHD2_AUX_V_OPD_ENAB", "Detector 2 Operations per Duration");
                    Device.saAlias.AddProperty("DSHD2_AUX_V_DURATION", "Detector 2 Duration");
                    Device.saAlias.AddProperty("DSHD2_AUX_V_OPD_THRESHOLD", "Detector 2 Number of Operations");

                    // Ground overvoltage from a broken delta PT, two stages of three keys each:
                    // enable, pickup and pickup delay.
                    Device.saAlias.AddProperty("D59G_1_ENAB", "Ground Overvoltage from Broken Delta PT-1 Enabled");
                    Device.saAlias.AddProperty("D59G_1_PKUP_LVL", "Ground Overvoltage from Broken Delta PT-1 Pickup");
                    Device.saAlias.AddProperty("D59G_1_PKUP_DLY", "Ground Overvoltage from Broken Delta PT-1 Pickup Delay");
                    Device.saAlias.AddProperty("D59G_2_ENAB", "Ground Overvoltage from Broken Delta PT-2 Enabled");
                    Device.saAlias.AddProperty("D59G_2_PKUP_LVL", "Ground Overvoltage from Broken Delta PT-2 Pickup");
                    Device.saAlias.AddProperty("D59G_2_PKUP_DLY", "Ground Overvoltage from Broken Delta PT-2 Pickup Delay");

                    // Directional overcurrent for HV and LV, ten keys per winding, followed by one
                    // shared input type key. Each winding has enable, pickup, alpha, beta, curve
                    // type, TMS, and the curve constants A, B, p and TR.
                    Device.saAlias.AddProperty("D67_HV_ENABLED", "Directional Overcurrent HV Enabled");
                    Device.saAlias.AddProperty("D67_HV_PKUP_LVL", "Directional Overcurrent HV Pickup");
                    Device.saAlias.AddProperty("D67_HV_ALPHA", "Directional Overcurrent HV Alpha");
                    Device.saAlias.AddProperty("D67_HV_BETA", "Directional Overcurrent HV Beta");
                    Device.saAlias.AddProperty("D67_HV_CURVE", "Directional Overcurrent HV Curve Type");
                    Device.saAlias.AddProperty("D67_HV_TMS", "Directional Overcurrent HV TMS");
                    Device.saAlias.AddProperty("D67_HV_A", "Directional Overcurrent HV A");
                    Device.saAlias.AddProperty("D67_HV_B", "Directional Overcurrent HV B");
                    Device.saAlias.AddProperty("D67_HV_P", "Directional Overcurrent HV p");
                    Device.saAlias.AddProperty("D67_HV_TR", "Directional Overcurrent HV TR");
                    Device.saAlias.AddProperty("D67_LV_ENABLED", "Directional Overcurrent LV Enabled");
                    Device.saAlias.AddProperty("D67_LV_PKUP_LVL", "Directional Overcurrent LV Pickup");
                    Device.saAlias.AddProperty("D67_LV_ALPHA", "Directional Overcurrent LV Alpha");
                    Device.saAlias.AddProperty("D67_LV_BETA", "Directional Overcurrent LV Beta");
                    Device.saAlias.AddProperty("D67_LV_CURVE", "Directional Overcurrent LV Curve Type");
                    Device.saAlias.AddProperty("D67_LV_TMS", "Directional Overcurrent LV TMS");
                    Device.saAlias.AddProperty("D67_LV_A", "Directional Overcurrent LV A");
                    Device.saAlias.AddProperty("D67_LV_B", "Directional Overcurrent LV B");
                    Device.saAlias.AddProperty("D67_LV_P", "Directional Overcurrent LV p");
                    Device.saAlias.AddProperty("D67_LV_TR", "Directional Overcurrent LV TR");
                    Device.saAlias.AddProperty("D67_INPUT_TYPE", "Directional Overcurrent Input Type");

                    // Directional earth fault follows the directional overcurrent layout under the
                    // D67N prefix, with the pickup labelled as 3I0. Again there are ten keys per
                    // winding plus one input type key.
                    Device.saAlias.AddProperty("D67N_HV_ENABLED", "Directional Earth Fault HV Enabled");
                    Device.saAlias.AddProperty("D67N_HV_PKUP_LVL", "Directional Earth Fault HV 3I0 Pickup");
                    Device.saAlias.AddProperty("D67N_HV_ALPHA", "Directional Earth Fault HV Alpha");
                    Device.saAlias.AddProperty("D67N_HV_BETA", "Directional Earth Fault HV Beta");
                    Device.saAlias.AddProperty("D67N_HV_CURVE", "Directional Earth Fault HV Curve Type");
                    Device.saAlias.AddProperty("D67N_HV_TMS", "Directional Earth Fault HV TMS");
                    Device.saAlias.AddProperty("D67N_HV_A", "Directional Earth Fault HV A");
                    Device.saAlias.AddProperty("D67N_HV_B", "Directional Earth Fault HV B");
                    Device.saAlias.AddProperty("D67N_HV_P", "Directional Earth Fault HV p");
                    Device.saAlias.AddProperty("D67N_HV_TR", "Directional Earth Fault HV TR");
                    Device.saAlias.AddProperty("D67N_LV_ENABLED", "Directional Earth Fault LV Enabled");
                    Device.saAlias.AddProperty("D67N_LV_PKUP_LVL", "Directional Earth Fault LV 3I0 Pickup");
                    Device.saAlias.AddProperty("D67N_LV_ALPHA", "Directional Earth Fault LV Alpha");
                    Device.saAlias.AddProperty("D67N_LV_BETA", "Directional Earth Fault LV Beta");
                    Device.saAlias.AddProperty("D67N_LV_CURVE", "Directional Earth Fault LV Curve Type");
                    Device.saAlias.AddProperty("D67N_LV_TMS", "Directional Earth Fault LV TMS");
                    Device.saAlias.AddProperty("D67N_LV_A", "Directional Earth Fault LV A");
                    Device.saAlias.AddProperty("D67N_LV_B", "Directional Earth Fault LV B");
                    Device.saAlias.AddProperty("D67N_LV_P", "Directional Earth Fault LV p");
                    Device.saAlias.AddProperty("D67N_LV_TR", "Directional Earth Fault LV TR");
                    Device.saAlias.AddProperty("D67N_INPUT_TYPE", "Directional Earth Fault Input Type");

                    // Ground distance for zones 1 to 5, 48 entries in all. Zones 1 and 2 have nine
                    // keys each, and zones 3 to 5 add a reverse reach key for ten each. Every zone
                    // has both an Ip and a 3I0 supervision key.
                    Device.saAlias.AddProperty("D21N1_ENAB", "Ground Distance: Zone 1");
                    Device.saAlias.AddProperty("D21N1_CHAR_TYPE", "Ground Distance: Zone 1 Type");
                    Device.saAlias.AddProperty("D21N1_FWD_REACH", "Ground Distance: Zone 1 Forward Reach");
                    Device.saAlias.AddProperty("D21N1_R1", "Ground Distance: Zone 1 Left Reach (R1)");
                    Device.saAlias.AddProperty("D21N1_R2", "Ground Distance: Zone 1 Right Reach (R2)");
                    Device.saAlias.AddProperty("D21N1_CHAR_ANGLE", "Ground Distance: Zone 1 Mho Char. Angle");
                    Device.saAlias.AddProperty("D21N1_PICKUP_DELAY", "Ground Distance: Zone 1 Pickup Delay");
                    Device.saAlias.AddProperty("D21N1_IDELTA_SUPERV", "Ground Distance: Zone 1 Ip Supervision");
                    Device.saAlias.AddProperty("D21N1_3I0_SUPERV", "Ground Distance: Zone 1 3I0 Supervision");
                    Device.saAlias.AddProperty("D21N2_ENAB", "Ground Distance: Zone 2");
                    Device.saAlias.AddProperty("D21N2_CHAR_TYPE", "Ground Distance: Zone 2 Type");
                    Device.saAlias.AddProperty("D21N2_FWD_REACH", "Ground Distance: Zone 2 Forward Reach");
                    Device.saAlias.AddProperty("D21N2_R1", "Ground Distance: Zone 2 Left Reach (R1)");
                    Device.saAlias.AddProperty("D21N2_R2", "Ground Distance: Zone 2 Right Reach (R2)");
                    Device.saAlias.AddProperty("D21N2_CHAR_ANGLE", "Ground Distance: Zone 2 Mho Char. Angle");
                    Device.saAlias.AddProperty("D21N2_PICKUP_DELAY", "Ground Distance: Zone 2 Pickup Delay");
                    Device.saAlias.AddProperty("D21N2_IDELTA_SUPERV", "Ground Distance: Zone 2 Ip Supervision");
                    Device.saAlias.AddProperty("D21N2_3I0_SUPERV", "Ground Distance: Zone 2 3I0 Supervision");
                    // From zone 3 on, REV_REACH comes right after the forward reach.
                    Device.saAlias.AddProperty("D21N3_ENAB", "Ground Distance: Zone 3");
                    Device.saAlias.AddProperty("D21N3_CHAR_TYPE", "Ground Distance: Zone 3 Type");
                    Device.saAlias.AddProperty("D21N3_FWD_REACH", "Ground Distance: Zone 3 Forward Reach");
                    Device.saAlias.AddProperty("D21N3_REV_REACH", "Ground Distance: Zone 3 Reverse Reach");
                    Device.saAlias.AddProperty("D21N3_R1", "Ground Distance: Zone 3 Left Reach (R1)");
                    Device.saAlias.AddProperty("D21N3_R2", "Ground Distance: Zone 3 Right Reach (R2)");
                    Device.saAlias.AddProperty("D21N3_CHAR_ANGLE", "Ground Distance: Zone 3 Mho Char. Angle");
                    Device.saAlias.AddProperty("D21N3_PICKUP_DELAY", "Ground Distance: Zone 3 Pickup Delay");
                    Device.saAlias.AddProperty("D21N3_IDELTA_SUPERV", "Ground Distance: Zone 3 Ip Supervision");
                    Device.saAlias.AddProperty("D21N3_3I0_SUPERV", "Ground Distance: Zone 3 3I0 Supervision");
                    Device.saAlias.AddProperty("D21N4_ENAB", "Ground Distance: Zone 4");
                    Device.saAlias.AddProperty("D21N4_CHAR_TYPE", "Ground Distance: Zone 4 Type");
                    Device.saAlias.AddProperty("D21N4_FWD_REACH", "Ground Distance: Zone 4 Forward Reach");
                    Device.saAlias.AddProperty("D21N4_REV_REACH", "Ground Distance: Zone 4 Reverse Reach");
                    Device.saAlias.AddProperty("D21N4_R1", "Ground Distance: Zone 4 Left Reach (R1)");
                    Device.saAlias.AddProperty("D21N4_R2", "Ground Distance: Zone 4 Right Reach (R2)");
                    Device.saAlias.AddProperty("D21N4_CHAR_ANGLE", "Ground Distance: Zone 4 Mho Char. Angle");
                    Device.saAlias.AddProperty("D21N4_PICKUP_DELAY", "Ground Distance: Zone 4 Pickup Delay");
                    Device.saAlias.AddProperty("D21N4_IDELTA_SUPERV", "Ground Distance: Zone 4 Ip Supervision");
                    Device.saAlias.AddProperty("D21N4_3I0_SUPERV", "Ground Distance: Zone 4 3I0 Supervision");
                    Device.saAlias.AddProperty("D21N5_ENAB", "Ground Distance: Zone 5");
                    Device.saAlias.AddProperty("D21N5_CHAR_TYPE", "Ground Distance: Zone 5 Type");
                    Device.saAlias.AddProperty("D21N5_FWD_REACH", "Ground Distance: Zone 5 Forward Reach");
                    Device.saAlias.AddProperty("D21N5_REV_REACH", "Ground Distance: Zone 5 Reverse Reach");
                    Device.saAlias.AddProperty("D21N5_R1", "Ground Distance: Zone 5 Left Reach (R1)");
                    Device.saAlias.AddProperty("D21N5_R2", "Ground Distance: Zone 5 Right Reach (R2)");
                    Device.saAlias.AddProperty("D21N5_CHAR_ANGLE", "Ground Distance: Zone 5 Mho Char. Angle");
                    Device.saAlias.AddProperty("D21N5_PICKUP_DELAY", "Ground Distance: Zone 5 Pickup Delay");
                    Device.saAlias.AddProperty("D21N5_IDELTA_SUPERV", "Ground Distance: Zone 5 Ip Supervision");
                    Device.saAlias.AddProperty("D21N5_3I0_SUPERV", "Ground Distance: Zone 5 3I0 Supervision");

                    // Twenty phase overcurrent keys. The 50 element has enable, direction, pickup
                    // and delay, and the 51 element has enable, direction and pickup. The curve
                    // settings sit under keys without an element number, such as D5051_TMS,
                    // followed by alpha, beta and the multipliers.
                    Device.saAlias.AddProperty("D5051_D50_ENAB", "Phase OverCurrent: 50");
                    Device.saAlias.AddProperty("D5051_D50_DIR", "Phase OverCurrent: 50 Directional");
                    Device.saAlias.AddProperty("D5051_D50_PKUP_LVL", "Phase OverCurrent: 50 Pickup");
                    Device.saAlias.AddProperty("D5051_D50_PKUP_DLY", "Phase OverCurrent: 50 Pickup Delay");
                    Device.saAlias.AddProperty("D5051_D51_ENAB", "Phase OverCurrent: 51");
                    Device.saAlias.AddProperty("D5051_D51_DIR", "Phase OverCurrent: 51 Directional");
                    Device.saAlias.AddProperty("D5051_D51_PKUP_LVL", "Phase OverCurrent: 51 Pickup");
                    Device.saAlias.AddProperty("D5051_CURVE", "Phase OverCurrent: 51 Curve Type");
                    Device.saAlias.AddProperty("D5051_TMS", "Phase OverCurrent: 51 TMS");
                    Device.saAlias.AddProperty("D5051_A", "Phase OverCurrent: 51 A");
                    Device.saAlias.AddProperty("D5051_B", "Phase OverCurrent: 51 B");
                    Device.saAlias.AddProperty("D5051_P", "Phase OverCurrent: 51 p");
                    Device.saAlias.AddProperty("D5051_TR", "Phase OverCurrent: 51 TR");
                    Device.saAlias.AddProperty("D5051_ALPHA", "Phase OverCurrent: Alpha");
                    Device.saAlias.AddProperty("D5051_BETA", "Phase OverCurrent: Beta");
                    // The four multiplier keys give a current multiplier and a time multiplier for
                    // each of 50 and 51, told apart by _LVL_MLP and _TIME_MLP.
                    Device.saAlias.AddProperty("D5051_D50_PKUP_LVL_MLP", "Phase OverCurrent: 50 Pickup Current Multiplier");
                    Device.saAlias.AddProperty("D5051_D50_PKUP_TIME_MLP", "Phase OverCurrent: 50 Pickup Time Multiplier");
                    Device.saAlias.AddProperty("D5051_D51_PKUP_LVL_MLP", "Phase OverCurrent: 51 Pickup Current Multiplier");
                    Device.saAlias.AddProperty("D5051_D51_PKUP_TIME_MLP", "Phase OverCurrent: 51 Pickup Time Multiplier");
                    Device.saAlias.AddProperty("D5051_ANGLE_ENAB", "Phase OverCurrent: Directional Angle Setting");

                    // Calculated neutral overcurrent uses the prefix D50N_51N_67 and the element
                    // names 50N and 51N, twenty-one keys in all. It adds DIR_OVER, a positive
                    // sequence override, which the phase block does not have.
                    Device.saAlias.AddProperty("D50N_51N_67_D50_ENAB", "Neutral Overcurrent(Calculated): 50N");
                    Device.saAlias.AddProperty("D50N_51N_67_D50_DIR", "Neutral Overcurrent(Calculated): 50N Directional");
                    Device.saAlias.AddProperty("D50N_51N_67_D50_PKUP_LVL", "Neutral Overcurrent(Calculated): 50N Pickup");
                    Device.saAlias.AddProperty("D50N_51N_67_D50_PKUP_DLY", "Neutral Overcurrent(Calculated): 50N Pickup Delay");
                    Device.saAlias.AddProperty("D50N_51N_67_D51_ENAB", "Neutral Overcurrent(Calculated): 51N");
                    Device.saAlias.AddProperty("D50N_51N_67_D51_DIR", "Neutral Overcurrent(Calculated): 51N Directional");
                    Device.saAlias.AddProperty("D50N_51N_67_D51_PKUP_LVL", "Neutral Overcurrent(Calculated): 51N Pickup");
                    Device.saAlias.AddProperty("D50N_51N_67_CURVE", "Neutral Overcurrent(Calculated): 51N Curve Type");
                    Device.saAlias.AddProperty("D50N_51N_67_TMS", "Neutral Overcurrent(Calculated): 51N TMS");
                    Device.saAlias.AddProperty("D50N_51N_67_A", "Neutral Overcurrent(Calculated): 51N A");
                    Device.saAlias.AddProperty("D50N_51N_67_B", "Neutral Overcurrent(Calculated): 51N B");
                    Device.saAlias.AddProperty("D50N_51N_67_P", "Neutral Overcurrent(Calculated): 51N p");
                    Device.saAlias.AddProperty("D50N_51N_67_TR", "Neutral Overcurrent(Calculated): 51N TR");
                    Device.saAlias.AddProperty("D50N_51N_67_ANGLE_ENAB", "Neutral Overcurrent(Calculated): Directional Angle Setting");
                    Device.saAlias.AddProperty("D50N_51N_67_ALPHA", "Neutral Overcurrent(Calculated): Alpha");
                    Device.saAlias.AddProperty("D50N_51N_67_BETA", "Neutral Overcurrent(Calculated): Beta");
                    Device.saAlias.AddProperty("D50N_51N_67_DIR_OVER", "Neutral Overcurrent(Calculated): Positive Sequence Override");
                    Device.saAlias.AddProperty("D50N_51N_67_D50_PKUP_LVL_MLP", "Neutral Overcurrent(Calculated): 50N Pickup Current Multiplier");
                    Device.saAlias.AddProperty("D50N_51N_67_D50_PKUP_TIME_MLP", "Neutral Overcurrent(Calculated): 50N Pickup Time Multiplier");
                    Device.saAlias.AddProperty("D50N_51N_67_D51_PKUP_LVL_MLP", "Neutral Overcurrent(Calculated): 51N Pickup Current Multiplier");
                    Device.saAlias.AddProperty("D50N_51N_67_D51_PKUP_TIME_MLP", "Neutral Overcurrent(Calculated): 51N Pickup Time Multiplier");
                    // Measured neutral overcurrent keys contain slashes in "50G/51G/67_", and the
                    // slashes are part of each key. Otherwise the block follows the calculated one
                    // suffix for suffix, with 50G and 51G in the labels.
                    Device.saAlias.AddProperty("50G/51G/67_D50_ENAB", "Neutral Overcurrent(Measured): 50G");
                    Device.saAlias.AddProperty("50G/51G/67_D50_DIR", "Neutral Overcurrent(Measured): 50G Directional");
                    Device.saAlias.AddProperty("50G/51G/67_D50_PKUP_LVL", "Neutral Overcurrent(Measured): 50G Pickup");
                    Device.saAlias.AddProperty("50G/51G/67_D50_PKUP_DLY", "Neutral Overcurrent(Measured): 50G Pickup Delay");
                    Device.saAlias.AddProperty("50G/51G/67_D51_ENAB", "Neutral Overcurrent(Measured): 51G");
                    Device.saAlias.AddProperty("50G/51G/67_D51_DIR", "Neutral Overcurrent(Measured): 51G Directional");
                    Device.saAlias.AddProperty("50G/51G/67_D51_PKUP_LVL", "Neutral Overcurrent(Measured): 51G Pickup");
                    Device.saAlias.AddProperty("50G/51G/67_CURVE", "Neutral Overcurrent(Measured): 51G Curve Type");
                    Device.saAlias.AddProperty("50G/51G/67_TMS", "Neutral Overcurrent(Measured): 51G TMS");
                    Device.saAlias.AddProperty("50G/51G/67_A", "Neutral Overcurrent(Measured): 51G A");
                    Device.saAlias.AddProperty("50G/51G/67_B", "Neutral Overcurrent(Measured): 51G B");
                    Device.saAlias.AddProperty("50G/51G/67_P", "Neutral Overcurrent(Measured): 51G p");
                    Device.saAlias.AddProperty("50G/51G/67_TR", "Neutral Overcurrent(Measured): 51G TR");
                    Device.saAlias.AddProperty("50G/51G/67_ANGLE_ENAB", "Neutral Overcurrent(Measured): Directional Angle Setting");
                    Device.saAlias.AddProperty("50G/51G/67_ALPHA", "Neutral Overcurrent(Measured): Alpha");
                    Device.saAlias.AddProperty("50G/51G/67_BETA", "Neutral Overcurrent(Measured): Beta");
                    Device.saAlias.AddProperty("50G/51G/67_DIR_OVER", "Neutral Overcurrent(Measured): Positive Sequence Override");
                    Device.saAlias.AddProperty("50G/51G/67_D50_PKUP_LVL_MLP", "Neutral Overcurrent(Measured): 50G Pickup Current Multiplier");
                    Device.saAlias.AddProperty("50G/51G/67_D50_PKUP_TIME_MLP", "Neutral Overcurrent(Measured): 50G Pickup Time Multiplier");
                    Device.saAlias.AddProperty("50G/51G/67_D51_PKUP_LVL_MLP", "Neutral Overcurrent(Measured): 51G Pickup Current Multiplier");
                    Device.saAlias.AddProperty("50G/51G/67_D51_PKUP_TIME_MLP", "Neutral Overcurrent(Measured): 51G Pickup Time Multiplier");

                    // Negative sequence overcurrent under D4650_4651_67 uses the same twenty-one
                    // suffixes again, with 46-50 and 46-51 in the labels.
                    Device.saAlias.AddProperty("D4650_4651_67_D50_ENAB", "Negative Sequence Overcurrent: 46-50");
                    Device.saAlias.AddProperty("D4650_4651_67_D50_DIR", "Negative Sequence Overcurrent: 46-50 Directional");
                    Device.saAlias.AddProperty("D4650_4651_67_D50_PKUP_LVL", "Negative Sequence Overcurrent: 46-50 Pickup");
                    Device.saAlias.AddProperty("D4650_4651_67_D50_PKUP_DLY", "Negative Sequence Overcurrent: 46-50 Pickup Delay");
                    Device.saAlias.AddProperty("D4650_4651_67_D51_ENAB", "Negative Sequence Overcurrent: 46-51");
                    Device.saAlias.AddProperty("D4650_4651_67_D51_DIR", "Negative Sequence Overcurrent: 46-51 Directional");
                    Device.saAlias.AddProperty("D4650_4651_67_D51_PKUP_LVL", "Negative Sequence Overcurrent: 46-51 Pickup");
                    Device.saAlias.AddProperty("D4650_4651_67_CURVE", "Negative Sequence Overcurrent: 46-51 Curve Type");
                    Device.saAlias.AddProperty("D4650_4651_67_TMS", "Negative Sequence Overcurrent: 46-51 TMS");
                    Device.saAlias.AddProperty("D4650_4651_67_A", "Negative Sequence Overcurrent: 46-51 A");
                    Device.saAlias.AddProperty("D4650_4651_67_B", "Negative Sequence Overcurrent: 46-51 B");
                    Device.saAlias.AddProperty("D4650_4651_67_P", "Negative Sequence Overcurrent: 46-51 p");
                    Device.saAlias.AddProperty("D4650_4651_67_TR", "Negative Sequence Overcurrent: 46-51 TR");
                    Device.saAlias.AddProperty("D4650_4651_67_ANGLE_ENAB", "Negative Sequence Overcurrent: Directional Angle Setting");
                    Device.saAlias.AddProperty("D4650_4651_67_ALPHA", "Negative Sequence Overcurrent: Alpha");
                    Device.saAlias.AddProperty("D4650_4651_67_BETA", "Negative Sequence Overcurrent: Beta");
                    Device.saAlias.AddProperty("D4650_4651_67_DIR_OVER", "Negative Sequence Overcurrent: Positive Sequence Override");
                    Device.saAlias.AddProperty("D4650_4651_67_D50_PKUP_LVL_MLP", "Negative Sequence Overcurrent: 46-50 Pickup Current Multiplier");
                    Device.saAlias.AddProperty("D4650_4651_67_D50_PKUP_TIME_MLP", "Negative Sequence Overcurrent: 46-50 Pickup Time Multiplier");
                    Device.saAlias.AddProperty("D4650_4651_67_D51_PKUP_LVL_MLP", "Negative Sequence Overcurrent: 46-51 Pickup Current Multiplier");
                    Device.saAlias.AddProperty("D4650_4651_67_D51_PKUP_TIME_MLP", "Negative Sequence Overcurrent: 46-51 Pickup Time Multiplier");

                    // HV neutral overcurrent comes in two key spellings, D50_51NHV_ and D51NHV_,
                    // and most suffixes are listed under both with the same label. For example,
                    // D50_51NHV_TMS and D51NHV_TMS both show "Neutral OverCurrent: 51G-HV TMS".
                    // The two input type keys have different labels, and the CT ratio key exists
                    // only in the D50_51NHV_ spelling.
                    Device.saAlias.AddProperty("D50_51NHV_INPUT_TYPE", "Neutral OverCurrent: Measurement");
                    Device.saAlias.AddProperty("D51NHV_INPUT_TYPE", "Neutral OverCurrent: HV Measurement");
                    Device.saAlias.AddProperty("D50_51NHV_D50_ENAB", "Neutral OverCurrent: 50G-HV");
                    Device.saAlias.AddProperty("D51NHV_D50_ENAB", "Neutral OverCurrent: 50G-HV");
                    Device.saAlias.AddProperty("D50_51NHV_D50_PKUP_LVL", "Neutral OverCurrent: 50G-HV Pickup");
                    Device.saAlias.AddProperty("D51NHV_D50_PKUP_LVL", "Neutral OverCurrent: 50G-HV Pickup");
                    Device.saAlias.AddProperty("D50_51NHV_D50_PKUP_DLY", "Neutral OverCurrent: 50G-HV Pickup Delay");
                    Device.saAlias.AddProperty("D51NHV_D50_PKUP_DLY", "Neutral OverCurrent: 50G-HV Pickup Delay");
                    Device.saAlias.AddProperty("D50_51NHV_D51_ENAB", "Neutral OverCurrent: 51G-HV");
                    Device.saAlias.AddProperty("D51NHV_D51_ENAB", "Neutral OverCurrent: 51G-HV");
                    Device.saAlias.AddProperty("D50_51NHV_D51_PKUP_LVL", "Neutral OverCurrent: 51G-HV Pickup");
                    Device.saAlias.AddProperty("D51NHV_D51_PKUP_LVL", "Neutral OverCurrent: 51G-HV Pickup");
                    Device.saAlias.AddProperty("D50_51NHV_CURVE", "Neutral OverCurrent: 51G-HV Curve Type");
                    Device.saAlias.AddProperty("D51NHV_CURVE", "Neutral OverCurrent: 51G-HV Curve Type");
                    Device.saAlias.AddProperty("D50_51NHV_TMS", "Neutral OverCurrent: 51G-HV TMS");
                    Device.saAlias.AddProperty("D51NHV_TMS", "Neutral OverCurrent: 51G-HV TMS");
                    Device.saAlias.AddProperty("D50_51NHV_A", "Neutral OverCurrent: 51G-HV A");
                    Device.saAlias.AddProperty("D51NHV_A", "Neutral OverCurrent: 51G-HV A");
                    Device.saAlias.AddProperty("D50_51NHV_B", "Neutral OverCurrent: 51G-HV B");
                    Device.saAlias.AddProperty("D51NHV_B", "Neutral OverCurrent: 51G-HV B");
                    Device.saAlias.AddProperty("D50_51NHV_P", "Neutral OverCurrent: 51G-HV p");
                    Device.saAlias.AddProperty("D51NHV_P", "Neutral OverCurrent: 51G-HV P");
                    Device.saAlias.AddProperty("D50_51NHV_TR", "Neutral OverCurrent: 51G-HV TR");
                    Device.saAlias.AddProperty("D51NHV_TR", "Neutral OverCurrent: 51G-HV TR");
                    Device.saAlias.AddProperty("D50_51NHV_NEU_CTRATIO", "Neutral OverCurrent: 51G-HV CT Turns Ratio");

                    // The LV side repeats the pairing, except that the input type exists only as
                    // D51NLV_INPUT_TYPE. D50_51NLV_NEU_CTRATIO again has no D51NLV_ twin.
                    Device.saAlias.AddProperty("D51NLV_INPUT_TYPE", "Neutral OverCurrent: LV Measurement");
                    Device.saAlias.AddProperty("D50_51NLV_D50_ENAB", "Neutral OverCurrent: 50G-LV");
                    Device.saAlias.AddProperty("D51NLV_D50_ENAB", "Neutral OverCurrent: 50G-LV");
                    Device.saAlias.AddProperty("D50_51NLV_D50_PKUP_LVL", "Neutral OverCurrent: 50G-LV Pickup");
                    Device.saAlias.AddProperty("D51NLV_D50_PKUP_LVL", "Neutral OverCurrent: 50G-LV Pickup");
                    Device.saAlias.AddProperty("D50_51NLV_D50_PKUP_DLY", "Neutral OverCurrent: 50G-LV Pickup Delay");
                    Device.saAlias.AddProperty("D51NLV_D50_PKUP_DLY", "Neutral OverCurrent: 50G-LV Pickup Delay");
                    Device.saAlias.AddProperty("D50_51NLV_D51_ENAB", "Neutral OverCurrent: 51G-LV");
                    Device.saAlias.AddProperty("D51NLV_D51_ENAB", "Neutral OverCurrent: 51G-LV");
                    Device.saAlias.AddProperty("D50_51NLV_D51_PKUP_LVL", "Neutral OverCurrent: 51G-LV Pickup");
                    Device.saAlias.AddProperty("D51NLV_D51_PKUP_LVL", "Neutral OverCurrent: 51G-LV Pickup");
                    Device.saAlias.AddProperty("D50_51NLV_CURVE", "Neutral OverCurrent: 51G-LV Curve Type");
                    Device.saAlias.AddProperty("D51NLV_CURVE", "Neutral OverCurrent: 51G-LV Curve Type");
                    Device.saAlias.AddProperty("D50_51NLV_TMS", "Neutral OverCurrent: 51G-LV TMS");
                    Device.saAlias.AddProperty("D51NLV_TMS", "Neutral OverCurrent: 51G-LV TMS");
                    Device.saAlias.AddProperty("D50_51NLV_A", "Neutral OverCurrent: 51G-LV A");
                    Device.saAlias.AddProperty("D51NLV_A", "Neutral OverCurrent: 51G-LV A");
                    Device.saAlias.AddProperty("D50_51NLV_B", "Neutral OverCurrent: 51G-LV B");
                    Device.saAlias.AddProperty("D51NLV_B", "Neutral OverCurrent: 51G-LV B");
                    Device.saAlias.AddProperty("D50_51NLV_P", "Neutral OverCurrent: 51G-LV p");
                    Device.saAlias.AddProperty("D51NLV_P", "Neutral OverCurrent: 51G-LV P");
                    Device.saAlias.AddProperty("D50_51NLV_TR", "Neutral OverCurrent: 51G-LV TR");
                    Device.saAlias.AddProperty("D51NLV_TR", "Neutral OverCurrent: 51G-LV TR");
                    Device.saAlias.AddProperty("D50_51NLV_NEU_CTRATIO", "Neutral OverCurrent: 51G-LV CT Turns Ratio");

                    // The TV side uses only the D51NTV_ spelling for its eleven element keys; only
                    // its CT ratio key uses D50_51NTV_.
                    Device.saAlias.AddProperty("D51NTV_D50_ENAB", "Neutral OverCurrent: 50G-TV");
                    Device.saAlias.AddProperty("D51NTV_D50_PKUP_LVL", "Neutral OverCurrent: 50G-TV Pickup");
                    Device.saAlias.AddProperty("D51NTV_D50_PKUP_DLY", "Neutral OverCurrent: 50G-TV Pickup Delay");
                    Device.saAlias.AddProperty("D51NTV_D51_ENAB", "Neutral OverCurrent: 51G-TV");
                    Device.saAlias.AddProperty("D51NTV_D51_PKUP_LVL", "Neutral OverCurrent: 51G-TV Pickup");
                    Device.saAlias.AddProperty("D51NTV_CURVE", "Neutral OverCurrent: 51G-TV Curve Type");
                    Device.saAlias.AddProperty("D51NTV_TMS", "Neutral OverCurrent: 51G-TV TMS");
                    Device.saAlias.AddProperty("D51NTV_A", "Neutral OverCurrent: 51G-TV A");
                    Device.saAlias.AddProperty("D51NTV_B", "Neutral OverCurrent: 51G-TV B");
                    Device.saAlias.AddProperty("D51NTV_P", "Neutral OverCurrent: 51G-TV p");
                    Device.saAlias.AddProperty("D51NTV_TR", "Neutral OverCurrent: 51G-TV TR");
                    Device.saAlias.AddProperty("D50_51NTV_NEU_CTRATIO", "Neutral OverCurrent: 51G-TV CT Turns Ratio");

                    // Overvoltage has two stages on each of the main and auxiliary sides, with
                    // four keys per stage in the order enable, gate switch, pickup, pickup delay:
                    // sixteen entries.
                    Device.saAlias.AddProperty("D59_1_MAIN_ENAB", "OverVoltage: 59-1 Main");
                    Device.saAlias.AddProperty("D59_1_MAIN_GATESWITCH", "OverVoltage: 59-1 Main GateSwitch");
                    Device.saAlias.AddProperty("D59_1_MAIN_PICKUP", "OverVoltage: 59-1 Main Pickup");
                    Device.saAlias.AddProperty("D59_1_MAIN_TP", "OverVoltage: 59-1 Main Pickup Delay");
                    Device.saAlias.AddProperty("D59_2_MAIN_ENAB", "OverVoltage: 59-2 Main");
                    Device.saAlias.AddProperty("D59_2_MAIN_GATESWITCH", "OverVoltage: 59-2 Main GateSwitch");
                    Device.saAlias.AddProperty("D59_2_MAIN_PICKUP", "OverVoltage: 59-2 Main Pickup");
                    Device.saAlias.AddProperty("D59_2_MAIN_TP", "OverVoltage: 59-2 Main Pickup Delay");
                    Device.saAlias.AddProperty("D59_1_AUX_ENAB", "OverVoltage: 59-1 Auxiliary");
                    Device.saAlias.AddProperty("D59_1_AUX_GATESWITCH", "OverVoltage: 59-1 Auxiliary GateSwitch");
                    Device.saAlias.AddProperty("D59_1_AUX_PICKUP", "OverVoltage: 59-1 Auxiliary Pickup");
                    Device.saAlias.AddProperty("D59_1_AUX_TP", "OverVoltage: 59-1 Auxiliary Pickup Delay");
                    Device.saAlias.AddProperty("D59_2_AUX_ENAB", "OverVoltage: 59-2 Auxiliary");
                    Device.saAlias.AddProperty("D59_2_AUX_GATESWITCH", "OverVoltage: 59-2 Auxiliary GateSwitch");
                    Device.saAlias.AddProperty("D59_2_AUX_PICKUP", "OverVoltage: 59-2 Auxiliary Pickup");
                    Device.saAlias.AddProperty("D59_2_AUX_TP", "OverVoltage: 59-2 Auxiliary Pickup Delay");


                    //21 Distance
                    Device.saAlias.AddProperty("D21P1_ENAB", "Phase Distance: Zone 1");
                    // Phase distance zones follow the ground distance layout under the D21P
                    // prefix, with the same reverse reach key from zone 3 on. Each phase zone has
                    // a single supervision key labelled Id and no 3I0 supervision key.
                    Device.saAlias.AddProperty("D21P1_CHAR_TYPE", "Phase Distance: Zone 1 Type");
                    Device.saAlias.AddProperty("D21P1_FWD_REACH", "Phase Distance: Zone 1 Forward Reach");
                    Device.saAlias.AddProperty("D21P1_R1", "Phase Distance: Zone 1 Left Reach (R1)");
                    Device.saAlias.AddProperty("D21P1_R2", "Phase Distance: Zone 1 Right Reach (R2)");
                    Device.saAlias.AddProperty("D21P1_CHAR_ANGLE", "Phase Distance: Zone 1 Mho Char. Angle");
                    Device.saAlias.AddProperty("D21P1_PICKUP_DELAY", "Phase Distance: Zone 1 Pickup Delay");
                    Device.saAlias.AddProperty("D21P1_IDELTA_SUPERV", "Phase Distance: Zone 1 Id Supervision");
                    Device.saAlias.AddProperty("D21P2_ENAB", "Phase Distance: Zone 2");
                    Device.saAlias.AddProperty("D21P2_CHAR_TYPE", "Phase Distance: Zone 2 Type");
                    Device.saAlias.AddProperty("D21P2_FWD_REACH", "Phase Distance: Zone 2 Forward Reach");
                    Device.saAlias.AddProperty("D21P2_R1", "Phase Distance: Zone 2 Left Reach (R1)");
                    Device.saAlias.AddProperty("D21P2_R2", "Phase Distance: Zone 2 Right Reach (R2)");
                    Device.saAlias.AddProperty("D21P2_CHAR_ANGLE", "Phase Distance: Zone 2 Mho Char. Angle");
                    Device.saAlias.AddProperty("D21P2_PICKUP_DELAY", "Phase Distance: Zone 2 Pickup Delay");
                    Device.saAlias.AddProperty("D21P2_IDELTA_SUPERV", "Phase Distance: Zone 2 Id Supervision");
                    Device.saAlias.AddProperty("D21P3_ENAB", "Phase Distance: Zone 3");
                    Device.saAlias.AddProperty("D21P3_CHAR_TYPE", "Phase Distance: Zone 3 Type");
                    Device.saAlias.AddProperty("D21P3_FWD_REACH", "Phase Distance: Zone 3 Forward Reach");
                    Device.saAlias.AddProperty("D21P3_REV_REACH", "Phase Distance: Zone 3 Reverse Reach");
                    Device.saAlias.AddProperty("D21P3_R1", "Phase Distance: Zone 3 Left Reach (R1)");
                    Device.saAlias.AddProperty("D21P3_R2", "Phase Distance: Zone 3 Right Reach (R2)");
                    Device.saAlias.AddProperty("D21P3_CHAR_ANGLE", "Phase Distance: Zone 3 Mho Char. Angle");
                    Device.saAlias.AddProperty("D21P3_PICKUP_DELAY", "Phase Distance: Zone 3 Pickup Delay");
                    Device.saAlias.AddProperty("D21P3_IDELTA_SUPERV", "Phase Distance: Zone 3 Id Supervision");
                    Device.saAlias.AddProperty("D21P4_ENAB", "Phase Distance: Zone 4");
                    Device.saAlias.AddProperty("D21P4_CHAR_TYPE", "Phase Distance: Zone 4 Type");
                    Device.saAlias.AddProperty("D21P4_FWD_REACH", "Phase Distance: Zone 4 Forward Reach");
                    Device.saAlias.AddProperty("D21P4_REV_REACH", "Phase Distance: Zone 4 Reverse Reach");
                    Device.saAlias.AddProperty("D21P4_R1", "Phase Distance: Zone 4 Left Reach (R1)");
                    Device.saAlias.AddProperty("D21P4_R2", "Phase Distance: Zone 4 Right Reach (R2)");
                    Device.saAlias.AddProperty("D21P4_CHAR_ANGLE", "Phase Distance: Zone 4 Mho Char. Angle");
                    Device.saAlias.AddProperty("D21P4_PICKUP_DELAY", "Phase Distance: Zone 4 Pickup Delay");
                    Device.saAlias.AddProperty("D21P4_IDELTA_SUPERV", "Phase Distance: Zone 4 Id Supervision");
                    Device.saAlias.AddProperty("D21P5_ENAB", "Phase Distance: Zone 5");
                    Device.saAlias.AddProperty("D21P5_CHAR_TYPE", "Phase Distance: Zone 5 Type");
                    Device.saAlias.AddProperty("D21P5_FWD_REACH", "Phase Distance: Zone 5 Forward Reach");
                    Device.saAlias.AddProperty("D21P5_REV_REACH", "Phase Distance: Zone 5 Reverse Reach");
                    Device.saAlias.AddProperty("D21P5_R1", "Phase Distance: Zone 5 Left Reach (R1)");
                    Device.saAlias.AddProperty("D21P5_R2", "Phase Distance: Zone 5 Right Reach (R2)");
                    Device.saAlias.AddProperty("D21P5_CHAR_ANGLE", "Phase Distance: Zone 5 Mho Char. Angle");
                    Device.saAlias.AddProperty("D21P5_PICKUP_DELAY", "Phase Distance: Zone 5 Pickup Delay");
                    Device.saAlias.AddProperty("D21P5_IDELTA_SUPERV", "Phase Distance: Zone 5 Id Supervision");
                    // Tilt angles for the phase and ground reactance lines, then the load
                    // impedance as R and X. Load encroachment follows: a switch, then an
                    // impedance, upper angle and lower angle for each of the left and right sides.
                    Device.saAlias.AddProperty("D21TILT_21P_ANGLE", "21P - Phase Reactance Tilt Angle");
                    Device.saAlias.AddProperty("D21TILT_21N_ANGLE", "21N - Ground Reactance Tilt Angle");
                    Device.saAlias.AddProperty("D21LOADIMP_RESISTANCE", "Load Resistance (R)");
                    Device.saAlias.AddProperty("D21LOADIMP_REACTANCE", "Load Reactance (X)");
                    Device.saAlias.AddProperty("D21LOAD_ENAB", "Load Encroachment");
                    Device.saAlias.AddProperty("D21LOAD_R1", "Load Encroachment: Impedance LHS");
                    Device.saAlias.AddProperty("D21LOAD_UPPER_ANGLE1", "Load Encroachment: Upper Angle LHS");
                    Device.saAlias.AddProperty("D21LOAD_LOWER_ANGLE1", "Load Encroachment: Lower Angle LHS");
                    Device.saAlias.AddProperty("D21LOAD_R2", "Load Encroachment Impedance: RHS");
                    Device.saAlias.AddProperty("D21LOAD_UPPER_ANGLE2", "Load Encroachment: Upper Angle RHS");
                    Device.saAlias.AddProperty("D21LOAD_LOWER_ANGLE2", "Load Encroachment: Lower Angle RHS");
                    //68 PowerSwing
                    Device.saAlias.AddProperty("68_MODE", "Power Swing Block/Trip: Mode");
                    // Power swing keys start with the digits 68. After the mode come five blocking
                    // keys, one per distance zone 1 to 5, then the swing timer, I1 supervision,
                    // 3I0 blocking and reset time.
                    Device.saAlias.AddProperty("68_ZONE1_BLOCK", "Power Swing Block/Trip: Zone 1 Blocking");
                    Device.saAlias.AddProperty("68_ZONE2_BLOCK", "Power Swing Block/Trip: Zone 2 Blocking");
                    Device.saAlias.AddProperty("68_ZONE3_BLOCK", "Power Swing Block/Trip: Zone 3 Blocking");
                    Device.saAlias.AddProperty("68_ZONE4_BLOCK", "Power Swing Block/Trip: Zone 4 Blocking");
                    Device.saAlias.AddProperty("68_ZONE5_BLOCK", "Power Swing Block/Trip: Zone 5 Blocking");
                    Device.saAlias.AddProperty("68_TIMER", "Power Swing Block/Trip: Out of Step Swing Timer");
                    Device.saAlias.AddProperty("68_I1_SUPERV", "Power Swing Block/Trip: I1 Supervision");
                    Device.saAlias.AddProperty("68_3I0_BLOCK", "Power Swing Block/Trip: 3I0 Blocking");
                    Device.saAlias.AddProperty("68_RESET_TIME", "Power Swing Block/Trip: Blocking Reset Time");
                    //Impedance Pick Up Setting
                    Device.saAlias.AddProperty("68_R1", "Power Swing Block/Trip: LHS Blinder - Outer (R1)");
                    // The blinder keys complete a set of eight: R1 to R4 for the resistive
                    // blinders and X1 to X4 for the reactive ones. In both sets, 1 and 4 are the
                    // outer blinders and 2 and 3 the inner ones. The X keys are added in the order
                    // X4 down to X1.
                    Device.saAlias.AddProperty("68_R2", "Power Swing Block/Trip: LHS Blinder - Inner (R2)");
                    Device.saAlias.AddProperty("68_R3", "Power Swing Block/Trip: RHS Blinder - Inner(R3)");
                    Device.saAlias.AddProperty("68_R4", "Power Swing Block/Trip: RHS Blinder - Outer(R4)");
                    Device.saAlias.AddProperty("68_X4", "Power Swing Block/Trip: Top Blinder - Outer (X4)");
                    Device.saAlias.AddProperty("68_X3", "Power Swing Block/Trip: Top Blinder - Inner (X3)");
                    Device.saAlias.AddProperty("68_X2", "Power Swing Block/Trip: Bottom Blinder - Inner (X2)");
                    Device.saAlias.AddProperty("68_X1", "Power Swing Block/Trip: Bottom Blinder - Outer (X1)");

                    // Transformer nameplate keys under NAMEPLATE_. NAMEPLATE_REFERENCE_PT and
                    // NAMEPLATE_PTSOURCE share the label "Reference PT".
                    Device.saAlias.AddProperty("NAMEPLATE_PHASECAP", "Transformer 3 Phase Capacity");
                    Device.saAlias.AddProperty("NAMEPLATE_WINDINGS", "Transformer Windings");
                    Device.saAlias.AddProperty("NAMEPLATE_TAPCHANGERATE", "Tap Changer Range");
                    Device.saAlias.AddProperty("NAMEPLATE_REFERENCE_PT", "Reference PT");
                    Device.saAlias.AddProperty("NAMEPLATE_PTSOURCE", "Reference PT");
                    Device.saAlias.AddProperty("NAMEPLATE_AUTOTRANSFORMER", "Auto Transformer");
                    Device.saAlias.AddProperty("NAMEPLATE_NORMAL_LOL_THS", "Auto Transformer");
                    Device.saAlias.AddProperty("NAMEPLATE_TARGET_LATCH", "Target Latching ON (global)");

                    // Thermal model parameters: temperature rise, cooling method, hot spot and top
                    // oil rises and time constants, the load loss to iron loss ratio, and the two
                    // exponents. TOPOIL follows without the NAMEPLATE_ prefix.
                    Device.saAlias.AddProperty("NAMEPLATE_TEMPRISE", "Transformer Temperature Rise");
                    Device.saAlias.AddProperty("NAMEPLATE_COOL", "Transformer Cooling Method");
                    Device.saAlias.AddProperty("NAMEPLATE_TRISEHS", "Temp. Rise Hot Spot (TriseHS)");
                    Device.saAlias.AddProperty("NAMEPLATE_TRISETOP", "Temp. Rise Top Oil (TriseTop)");
                    Device.saAlias.AddProperty("NAMEPLATE_TAUHS", "Temp. Time Const. Hot Spot (TauHS)");
                    Device.saAlias.AddProperty("NAMEPLATE_TAUTOP", "Temp. Time Const. Top Oil (TauTop)");
                    Device.saAlias.AddProperty("NAMEPLATE_R", "Ratio of Load Loss to Iron Loss (R)");
                    Device.saAlias.AddProperty("NAMEPLATE_M", "Hot Spot Temp. Exponent (m)");
                    Device.saAlias.AddProperty("NAMEPLATE_N", "Top Oil Temp. Exponent (n)");
                    Device.saAlias.AddProperty("TOPOIL", "Temp. Scaling TopOil");
                    // HV voltage transformer keys: primary, secondary and turns ratio.
                    Device.saAlias.AddProperty("V1_PT_PRIMARY", "HV Voltage Input Connection: PT Primary");
                    Device.saAlias.AddProperty("V1_PT_SECONDARY", "HV Voltage Input Connection: PT Secondary");
                    Device.saAlias.AddProperty("V1_PT_TURNS_RATIO", "HV Voltage Input Connection: PT Turns Ratio");

                    // These two keys also show the HV turns ratio label. So V1_PT_TURNS_RATIO,
                    // NAMEPLATE_V1_PTRATIO and NAMEPLATE_PTRATIO all share "HV Voltage Input
                    // Connection: PT Turns Ratio".
                    Device.saAlias.AddProperty("NAMEPLATE_V1_PTRATIO", "HV Voltage Input Connection: PT Turns Ratio");
                    Device.saAlias.AddProperty("NAMEPLATE_PTRATIO", "HV Voltage Input Connection: PT Turns Ratio");

                    // LV voltage transformer keys: the same three suffixes under V2_.
                    Device.saAlias.AddProperty("V2_PT_PRIMARY", "LV Voltage Input Connection: PT Primary");
                    Device.saAlias.AddProperty("V2_PT_SECONDARY", "LV Voltage Input Connection: PT Secondary");
                    Device.saAlias.AddProperty("V2_PT_TURNS_RATIO", "LV Voltage Input Connection: PT Turns Ratio");

                    // NAMEPLATE_V2_PTRATIO shares its label with V2_PT_TURNS_RATIO.
                    Device.saAlias.AddProperty("NAMEPLATE_V2_PTRATIO", "LV Voltage Input Connection: PT Turns Ratio");

                    // Neutral voltage transformer keys: the same three suffixes under VG_.
                    Device.saAlias.AddProperty("VG_PT_PRIMARY", "Neutral Voltage Input Connection: PT Primary");
                    Device.saAlias.AddProperty("VG_PT_SECONDARY", "Neutral Voltage Input Connection: PT Secondary");
                    Device.saAlias.AddProperty("VG_PT_TURNS_RATIO", "Neutral Voltage Input Connection: PT Turns Ratio");

                    // NAMEPLATE_VOPEN_PTRATIO shares the neutral turns ratio label with
                    // VG_PT_TURNS_RATIO.
                    Device.saAlias.AddProperty("NAMEPLATE_VOPEN_PTRATIO", "Neutral Voltage Input Connection: PT Turns Ratio");

                    // Winding data, three keys per winding (voltage, connection, phase) for HV, LV
                    // and TV: nine entries.
                    Device.saAlias.AddProperty("HV_VOLTAGE", "Winding Data: HV Voltage");
                    Device.saAlias.AddProperty("HV_CONNECTION", "Winding Data: HV Connection");
                    Device.saAlias.AddProperty("HV_PHASE", "Winding Data: HV Phase");
                    Device.saAlias.AddProperty("LV_VOLTAGE", "Winding Data: LV Voltage");
                    Device.saAlias.AddProperty("LV_CONNECTION", "Winding Data: LV Connection");
                    Device.saAlias.AddProperty("LV_PHASE", "Winding Data: LV Phase");
                    Device.saAlias.AddProperty("TV_VOLTAGE", "Winding Data: TV Voltage");
                    Device.saAlias.AddProperty("TV_CONNECTION", "Winding Data: TV Connection");
                    Device.saAlias.AddProperty("TV_PHASE", "Winding Data: TV Phase");
                    // Current inputs 1 to 5, seven keys each, 35 entries. The winding key puts the
                    // index last, as in WND_INPUT3, while the others put it in the middle, as in
                    // INPUT3_CTCONN. For i = 5 the keys are INPUT5_..., which are distinct from
                    // INPUT5A to INPUT5C at the top.
                    for (int i = 1; i <= 5; i++)
                    {
                        Device.saAlias.AddProperty("WND_INPUT" + i, "Current Input " + i + " Winding");
                        Device.saAlias.AddProperty("INPUT" + i + "_CTCONN", "Current Input " + i + " Connection");
                        Device.saAlias.AddProperty("INPUT" + i + "_CTPHASE", "Current Input " + i + " Phase");
                        Device.saAlias.AddProperty("INPUT" + i + "_CT_PRIMARY", "Current Input " + i + " CT Primary");
                        Device.saAlias.AddProperty("INPUT" + i + "_CTFORMAT", "Current Input " + i + " CT Secondary");
                        Device.saAlias.AddProperty("INPUT" + i + "_CTTURNS_RATIO", "Current Input " + i + " Turns Ratio");
                        Device.saAlias.AddProperty("INPUT" + i + "_DIGCONTROLS", "Current Input " + i + " External Input Selection");
                    }

                    // The two neutral current inputs IN1 and IN2, four keys each, labelled
                    // "CurrentIN n" with no space between Current and IN.
                    for (int i = 1; i <= 2; i++)
                    {
                        Device.saAlias.AddProperty("IN" + i + "_CT_PRIMARY", "CurrentIN " + i + " CT Primary");
                        Device.saAlias.AddProperty("IN" + i + "_CTFORMAT", "CurrentIN " + i + " CT Secondary");
                        Device.saAlias.AddProperty("IN" + i + "_CTTURNS_RATIO", "CurrentIN " + i + " CT Turns Ratio");
                        Device.saAlias.AddProperty("IN" + i + "_DIGCONTROLS", "CurrentIN " + i + " External Input Selection");
                    }

                    // Adds INPUT1_CTTURNS to INPUT5_CTTURNS as a second spelling of the turns
                    // ratio. Each shares its label with the matching _CTTURNS_RATIO key from the
                    // loop above. For example, INPUT2_CTTURNS and INPUT2_CTTURNS_RATIO both show
                    // "Current Input 2 Turns Ratio".
                    for (int i = 1; i <= 5; i++)
                    {
                        Device.saAlias.AddProperty("INPUT" + i + "_CTTURNS", "Current Input " + i + " Turns Ratio");
                    }

                    // The same second spelling for IN1 and IN2. For example, IN1_CTTURNS shares
                    // "CurrentIN 1 CT Turns Ratio" with IN1_CTTURNS_RATIO.
                    for (int i = 1; i <= 2; i++)
                    {
                        Device.saAlias.AddProperty("IN" + i + "_CTTURNS", "CurrentIN " + i + " CT Turns Ratio");
                    }

                    // Per phase trip keys, labelled only by phase letter.
                    Device.saAlias.AddProperty("PHS_A_TRIP", "Phase A");
                    Device.saAlias.AddProperty("PHS_B_TRIP", "Phase B");
                    Device.saAlias.AddProperty("PHS_C_TRIP", "Phase C");
                    // Forty sub-harmonic detector status keys: ten inputs (currents 1 to 4, main
                    // and aux voltage, summations 1 to 4), two detectors each, and a TRIP key and
                    // a CNT_ALRM key per detector. Each alarm label wraps the trip label in square
                    // brackets and adds "Counter Alarm", so DSHD2_SUM3_CNT_ALRM reads "[Summ 3
                    // Detect 2] Counter Alarm".
                    Device.saAlias.AddProperty("DSHD1_I1_TRIP", "Current 1 Detect 1");
                    Device.saAlias.AddProperty("DSHD1_I1_CNT_ALRM", "[Current 1 Detect 1] Counter Alarm");
                    Device.saAlias.AddProperty("DSHD2_I1_TRIP", "Current 1 Detect 2");
                    Device.saAlias.AddProperty("DSHD2_I1_CNT_ALRM", "[Current 1 Detect 2] Counter Alarm");
                    Device.saAlias.AddProperty("DSHD1_I2_TRIP", "Current 2 Detect 1");
                    Device.saAlias.AddProperty("DSHD1_I2_CNT_ALRM", "[Current 2 Detect 1] Counter Alarm");
                    Device.saAlias.AddProperty("DSHD2_I2_TRIP", "Current 2 Detect 2");
                    Device.saAlias.AddProperty("DSHD2_I2_CNT_ALRM", "[Current 2 Detect 2] Counter Alarm");
                    Device.saAlias.AddProperty("DSHD1_I3_TRIP", "Current 3 Detect 1");
                    Device.saAlias.AddProperty("DSHD1_I3_CNT_ALRM", "[Current 3 Detect 1] Counter Alarm");
                    Device.saAlias.AddProperty("DSHD2_I3_TRIP", "Current 3 Detect 2");
                    Device.saAlias.AddProperty("DSHD2_I3_CNT_ALRM", "[Current 3 Detect 2] Counter Alarm");
                    Device.saAlias.AddProperty("DSHD1_I4_TRIP", "Current 4 Detect 1");
                    Device.saAlias.AddProperty("DSHD1_I4_CNT_ALRM", "[Current 4 Detect 1] Counter Alarm");
                    Device.saAlias.AddProperty("DSHD2_I4_TRIP", "Current 4 Detect 2");
                    Device.saAlias.AddProperty("DSHD2_I4_CNT_ALRM", "[Current 4 Detect 2] Counter Alarm");
                    Device.saAlias.AddProperty("DSHD1_MAIN_V_TRIP", "Main Volt Detect 1");
                    Device.saAlias.AddProperty("DSHD1_MAIN_V_CNT_ALRM", "[Main Volt Detect 1] Counter Alarm");
                    Device.saAlias.AddProperty("DSHD2_MAIN_V_TRIP", "Main Volt Detect 2");
                    Device.saAlias.AddProperty("DSHD2_MAIN_V_CNT_ALRM", "[Main Volt Detect 2] Counter Alarm");
                    Device.saAlias.AddProperty("DSHD1_AUX_V_TRIP", "Aux Volt Detect 1");
                    Device.saAlias.AddProperty("DSHD1_AUX_V_CNT_ALRM", "[Aux Volt Detect 1] Counter Alarm");
                    Device.saAlias.AddProperty("DSHD2_AUX_V_TRIP", "Aux Volt Detect 2");
                    Device.saAlias.AddProperty("DSHD2_AUX_V_CNT_ALRM", "[Aux Volt Detect 2] Counter Alarm");
                    Device.saAlias.AddProperty("DSHD1_SUM1_TRIP", "Summ 1 Detect 1");
                    Device.saAlias.AddProperty("DSHD1_SUM1_CNT_ALRM", "[Summ 1 Detect 1] Counter Alarm");
                    Device.saAlias.AddProperty("DSHD2_SUM1_TRIP", "Summ 1 Detect 2");
                    Device.saAlias.AddProperty("DSHD2_SUM1_CNT_ALRM", "[Summ 1 Detect 2] Counter Alarm");
                    Device.saAlias.AddProperty("DSHD1_SUM2_TRIP", "Summ 2 Detect 1");
                    Device.saAlias.AddProperty("DSHD1_SUM2_CNT_ALRM", "[Summ 2 Detect 1] Counter Alarm");
                    Device.saAlias.AddProperty("DSHD2_SUM2_TRIP", "Summ 2 Detect 2");
                    Device.saAlias.AddProperty("DSHD2_SUM2_CNT_ALRM", "[Summ 2 Detect 2] Counter Alarm");
                    Device.saAlias.AddProperty("DSHD1_SUM3_TRIP", "Summ 3 Detect 1");
                    Device.saAlias.AddProperty("DSHD1_SUM3_CNT_ALRM", "[Summ 3 Detect 1] Counter Alarm");
                    Device.saAlias.AddProperty("DSHD2_SUM3_TRIP", "Summ 3 Detect 2");
                    Device.saAlias.AddProperty("DSHD2_SUM3_CNT_ALRM", "[Summ 3 Detect 2] Counter Alarm");
                    Device.saAlias.AddProperty("DSHD1_SUM4_TRIP", "Summ 4 Detect 1");
                    Device.saAlias.AddProperty("DSHD1_SUM4_CNT_ALRM", "[Summ 4 Detect 1] Counter Alarm");
                    Device.saAlias.AddProperty("DSHD2_SUM4_TRIP", "Summ 4 Detect 2");
                    Device.saAlias.AddProperty("DSHD2_SUM4_CNT_ALRM", "[Summ 4 Detect 2] Counter Alarm");
                    // Output keys for the undervoltage and overvoltage elements, labelled only
                    // with the element number and side.
                    Device.saAlias.AddProperty("D27MAIN_OUTPUT", "27 Main");
                    Device.saAlias.AddProperty("D27AUX_OUTPUT", "27 Aux.");
                    Device.saAlias.AddProperty("D59_1_MAIN_OUTPUT", "59-1 Main");
                    Device.saAlias.AddProperty("D59_1_AUX_OUTPUT", "59-1 Aux.");
                    Device.saAlias.AddProperty("D59_2_MAIN_OUTPUT", "59-2 Main");
                    Device.saAlias.AddProperty("D59_2_AUX_OUTPUT", "59-2 Aux.");
                    // Three device status alarms: self check, time sync loss and IEC 61850
                    // communication.
                    Device.saAlias.AddProperty("SELF_CHECK_ALARM", "Self Check Fail");
                    Device.saAlias.AddProperty("TIME_SYNC_LOSS", "Time Sync Loss");
                    Device.saAlias.AddProperty("IEC61850_COMM_ALRM", "IEC 61850 Comm Alarm");
                    // Trip keys for the eight low set overcurrent elements set up earlier, four on
                    // current inputs and four on summation channels.
                    Device.saAlias.AddProperty("D50LS_I1_TRIP", "50LS Current 1");
                    Device.saAlias.AddProperty("D50LS_I2_TRIP", "50LS Current 2");
                    Device.saAlias.AddProperty("D50LS_I3_TRIP", "50LS Current 3");
                    Device.saAlias.AddProperty("D50LS_I4_TRIP", "50LS Current 4");
                    Device.saAlias.AddProperty("D50LS_SUM1_TRIP", "50LS Summation 1");
                    Device.saAlias.AddProperty("D50LS_SUM2_TRIP", "50LS Summation 2");
                    Device.saAlias.AddProperty("D50LS_SUM3_TRIP", "50LS Summation 3");
                    Device.saAlias.AddProperty("D50LS_SUM4_TRIP", "50LS Summation 4");
                    // Adds INPUT1 to INPUT24, labelled "EI 1" to "EI 24" with a space, using
                    // interpolated strings. These keys are separate from EI1 to EI20 near the top,
                    // whose labels are bare numbers, so the two families give different label text
                    // for the same number.
                    for (int i = 1; i <= 24; i++)
                    {
                        Device.saAlias.AddProperty($"INPUT{i}", $"EI {i}");
                    }
                    // Adds VI1 to VI30, labelled "VI 1" to "VI 30". This range stops at 30, while
                    // the VIN keys above go to 32.
                    for (int i = 1; i <= 30; i++)
                    {
                        Device.saAlias.AddProperty($"VI{i}", $"VI {i}");
                    }
                    // Generic keys with no prefix: ENAB reads "Enabled", and TRIGGER gets a
                    // positive sequence impedance label.
                    Device.saAlias.AddProperty("ENAB", "Enabled");
                    Device.saAlias.AddProperty("TRIGGER", "Positive Sequence Impedence");
                    // The breaker status key, followed by the recloser external input keys for the
                    // main and aux breakers.
                    Device.saAlias.AddProperty("BreakerStatus", "Breaker Status");
                    Device.saAlias.AddProperty("D79_EI_MAINBKR", "Main Breaker");
                    Device.saAlias.AddProperty("D79_EI_AUXBKR", "Aux. Breaker");
                    // Six per pole status keys: main and aux breaker, each with poles A, B and C.
                    Device.saAlias.AddProperty("D79_1PH_BREAKER_STATUS_MAIN_A", "Main Breaker Pole A");
                    Device.saAlias.AddProperty("D79_1PH_BREAKER_STATUS_MAIN_B", "Main Breaker Pole B");
                    Device.saAlias.AddProperty("D79_1PH_BREAKER_STATUS_MAIN_C", "Main Breaker Pole C");
                    Device.saAlias.AddProperty("D79_1PH_BREAKER_STATUS_AUX_A", "Aux. Breaker Pole A");
                    Device.saAlias.AddProperty("D79_1PH_BREAKER_STATUS_AUX_B", "Aux. Breaker Pole B");
                    Device.saAlias.AddProperty("D79_1PH_BREAKER_STATUS_AUX_C", "Aux. Breaker Pole C");
                    // Recloser timer keys start with the digits 79 and share their suffixes with
                    // the first seven SCHEME_PROT_SCHEME_ keys. So each suffix appears under two
                    // prefixes, each with its own label beginning differently.
                    Device.saAlias.AddProperty("79_SP_OPEN_MAX_DLY", "Recloser: 1Ph max open Pickup Delay (TM)");
                    Device.saAlias.AddProperty("79_TP_SUPERV_PUT_DLY", "Recloser: 1Ph/3Ph for 3Ph Pickup Delay (TL4)");
                    Device.saAlias.AddProperty("79_TP_SUPERV_DOT_DLY", "Recloser: 1Ph/3Ph for 3Ph Dropout Delay (TD4)");
                    Device.saAlias.AddProperty("79_SP_SUPERV_PUT_DLY", "Recloser: 1Ph/3Ph for 1Ph Pickup Delay (TL5)");
                    Device.saAlias.AddProperty("79_SP_SUPERV_DOT_DLY", "Recloser: 1Ph/3Ph for 1Ph Dropout Delay (TD5)");
                    Device.saAlias.AddProperty("79_FL_TIMER_ENAB", "Recloser: Fault Timer");
                    Device.saAlias.AddProperty("79_FAULT_LOCKOUT_T", "Recloser: Fault Timer Pickup");
                    // The three phase recloser, fifteen keys, including four dead time keys T1 to
                    // T4, the lockout and reset timers, and the follower sequencer switch.
                    Device.saAlias.AddProperty("D79_ENAB", "Recloser: 79-3Ph");
                    Device.saAlias.AddProperty("D79_NUM_OF_SHOTS", "Recloser: 79-3Ph Number of Shots");
                    Device.saAlias.AddProperty("D79_SYNC_ENAB", "Recloser: 79-3Ph Sync Control");
                    Device.saAlias.AddProperty("D79_TDI", "Recloser: 79-3Ph Reclose Initiate Reset, TDI");
                    Device.saAlias.AddProperty("D79_TDB", "Recloser: 79-3Ph Block Reset, TDB");
                    Device.saAlias.AddProperty("D79_T1", "Recloser: 79-3Ph First Dead Time/Reclose, T1");
                    Device.saAlias.AddProperty("D79_T2", "Recloser: 79-3Ph Second Dead Time/Reclose, T2");
                    Device.saAlias.AddProperty("D79_T3", "Recloser: 79-3Ph Third Dead Time/Reclose, T3");
                    Device.saAlias.AddProperty("D79_T4", "Recloser: 79-3Ph Fourth Dead Time/Reclose, T4");
                    Device.saAlias.AddProperty("D79_TD", "Recloser: 79-3Ph Lockout Reset, TD");
                    Device.saAlias.AddProperty("D79_TP", "Recloser: 79-3Ph Closing Pulse Time, Tp");
                    Device.saAlias.AddProperty("D79_MODE", "Recloser: 79-3Ph Recloser Mode");
                    Device.saAlias.AddProperty("D79_TF", "Recloser: 79-3Ph Follower Time, TF");
                    Device.saAlias.AddProperty("D79_TC", "Recloser: 79-3Ph Breaker Out of Service, TC");
                    Device.saAlias.AddProperty("D79_FS_SWITCH", "Recloser: 79-3Ph Follower Sequencer Switch");
                    // The single phase recloser, sixteen keys under D79_1PH_. It has one dead
                    // time, T1, instead of four. It adds pole dead/live detection for each breaker
                    // and an external initiation key for each pole.
                    Device.saAlias.AddProperty("D79_1PH_NUM_OF_SHOTS", "Recloser: 79-1Ph Number of Shots");
                    Device.saAlias.AddProperty("D79_1PH_TDI", "Recloser: 79-1Ph Reclose Initiate Reset, TDI");
                    Device.saAlias.AddProperty("D79_1PH_TDB", "Recloser: 79-1Ph Block Reset, TDB");
                    Device.saAlias.AddProperty("D79_1PH_T1", "Recloser: 79-1Ph First Dead Time/Reclose, T1");
                    Device.saAlias.AddProperty("D79_1PH_TD", "Recloser: 79-1Ph Lockout Reset, TD");
                    Device.saAlias.AddProperty("D79_1PH_TP", "Recloser: 79-1Ph Closing Pulse Time, Tp");
                    Device.saAlias.AddProperty("D79_1PH_MODE", "Recloser: 79-1Ph 1-Phase Recloser Mode");
                    Device.saAlias.AddProperty("D79_1PH_TF", "Recloser: 79-1Ph Follower Time, TF");
                    Device.saAlias.AddProperty("D79_1PH_TC", "Recloser: 79-1Ph Breaker Out of Service, TC");
                    Device.saAlias.AddProperty("D79_1PH_FS_SWITCH", "Recloser: 79-1Ph Follower Sequencer Switch");
                    Device.saAlias.AddProperty("D79_1PH_ENAB", "Recloser: 79-1Ph");
                    Device.saAlias.AddProperty("D79_1PH_MAIN_BREAKER_DETECTION", "Recloser: 79-1Ph Main Breaker Pole Dead/Live Detection");
                    Device.saAlias.AddProperty("D79_1PH_AUX_BREAKER_DETECTION", "Recloser: 79-1Ph Aux. Breaker Pole Dead/Live Detection");
                    Device.saAlias.AddProperty("D79_1PH_INITIATION_A", "Recloser: 79-1Ph CB AR External Initiation Pole A");
                    Device.saAlias.AddProperty("D79_1PH_INITIATION_B", "Recloser: 79-1Ph CB AR External Initiation Pole B");
                    Device.saAlias.AddProperty("D79_1PH_INITIATION_C", "Recloser: 79-1Ph CB AR External Initiation Pole C");

                    //System Parameters
                    Device.saAlias.AddProperty("SPROSYS_PHASE_ROTATION", "Phase Rotation");
                    // System parameters: phase rotation, then CT ratios for current inputs 1 to 4,
                    // then turns ratios for the main and auxiliary PTs.
                    Device.saAlias.AddProperty("SPROSYS_I1_CT_RATIO", "Current Input #1 CT Ratio");
                    Device.saAlias.AddProperty("SPROSYS_I2_CT_RATIO", "Current Input #2 CT Ratio");
                    Device.saAlias.AddProperty("SPROSYS_I3_CT_RATIO", "Current Input #3 CT Ratio");
                    Device.saAlias.AddProperty("SPROSYS_I4_CT_RATIO", "Current Input #4 CT Ratio");
                    Device.saAlias.AddProperty("SPROSYS_MAIN_PT_RATIO", "Main PT Turns Ratio");
                    Device.saAlias.AddProperty("SPROSYS_AUX_PT_RATIO", "Auxiliary PT Turns Ratio");

                    //Power Chanels
                    Device.saAlias.AddProperty("POWER_CHAN1_NAME", "Power Channel -1 Name");
                    // Power channels 1 and 2, each with a name and a voltage and a current
                    // channel.
                    Device.saAlias.AddProperty("POWER_CHAN1_VOLTAGE_INPT", "Power Channel -1 Voltage Channel");
                    Device.saAlias.AddProperty("POWER_CHAN1_CURRENT_INPT", "Power Channel -1 Current Channel");
                    Device.saAlias.AddProperty("POWER_CHAN2_NAME", "Power Channel -2 Name");
                    Device.saAlias.AddProperty("POWER_CHAN2_VOLTAGE_INPT", "Power Channel -2 Voltage Channel");
                    Device.saAlias.AddProperty("POWER_CHAN2_CURRENT_INPT", "Power Channel -2 Current Channel");

                    //Summation Channels
                    Device.saAlias.AddProperty("SUM_CHAN1_NAME", "Summation Channels-1 Name");
                    // Summation channels 1 to 4, each with a name and two input channels: twelve
                    // keys.
                    Device.saAlias.AddProperty("SUM_CHAN1_INPUT_CHAN1", "Summation Channels-1 Input Channel 1");
                    Device.saAlias.AddProperty("SUM_CHAN1_INPUT_CHAN2", "Summation Channels-1 Input Channel 2");
                    Device.saAlias.AddProperty("SUM_CHAN2_NAME", "Summation Channels-2 Name");
                    Device.saAlias.AddProperty("SUM_CHAN2_INPUT_CHAN1", "Summation Channels-2 Input Channel 1");
                    Device.saAlias.AddProperty("SUM_CHAN2_INPUT_CHAN2", "Summation Channels-2 Input Channel 2");
                    Device.saAlias.AddProperty("SUM_CHAN3_NAME", "Summation Channels-3 Name");
                    Device.saAlias.AddProperty("SUM_CHAN3_INPUT_CHAN1", "Summation Channels-3 Input Channel 1");
                    Device.saAlias.AddProperty("SUM_CHAN3_INPUT_CHAN2", "Summation Channels-3 Input Channel 2");
                    Device.saAlias.AddProperty("SUM_CHAN4_NAME", "Summation Channels-4 Name");
                    Device.saAlias.AddProperty("SUM_CHAN4_INPUT_CHAN1", "Summation Channels-4 Input Channel 1");
                    Device.saAlias.AddProperty("SUM_CHAN4_INPUT_CHAN2", "Summation Channels-4 Input Channel 2");

                    // Sub-harmonic detector settings for current input 1, detector 1. These are
                    // the fourteen suffixes of the voltage detectors plus six harmonic blocking
                    // keys, twenty per detector. The labels here start with two spaces, several
                    // end with one, and that whitespace is part of the stored label.
                    Device.saAlias.AddProperty("DSHD1_I1_NAME", "  Detector 1 Name ");
                    Device.saAlias.AddProperty("DSHD1_I1_TP", "  Detector 1 Pickup Delay ");
                    Device.saAlias.AddProperty("DSHD1_I1_FMINIMUM", "  Detector 1 Minimum Frequency ");
                    Device.saAlias.AddProperty("DSHD1_I1_FMAXIMUM", "  Detector 1 Maximum Frequency ");
                    Device.saAlias.AddProperty("DSHD1_I1_PKUP_CNT_THRESHOLD", "  Detector 1 Pickup Counter Threshold ");
                    Device.saAlias.AddProperty("DSHD1_I1_NOMINAL_RATIO_ENAB", "  Detector 1 Nominal Ratio ");
                    Device.saAlias.AddProperty("DSHD1_I1_NOMINAL_RATIO_PICKUP", "  Detector 1 Nominal Ratio Setting ");
                    Device.saAlias.AddProperty("DSHD1_I1_FUND_RATIO_ENAB", "  Detector 1 Fundamental Ratio ");
                    Device.saAlias.AddProperty("DSHD1_I1_FUND_RATIO_PICKUP", "  Detector 1 Fundamental Ratio Setting ");
                    Device.saAlias.AddProperty("DSHD1_I1_TOTAL_SHD_ENAB", "  Detector 1 Total Sub-Harmonic Distortion ");
                    Device.saAlias.AddProperty("DSHD1_I1_TOTAL_SHD_PICKUP", "  Detector 1 Total Sub-Harmonic Distortion Setting ");
                    Device.saAlias.AddProperty("DSHD1_I1_OPD_ENAB", "  Detector 1 Operations per Duration ");
                    Device.saAlias.AddProperty("DSHD1_I1_DURATION", "  Detector 1 Duration ");
                    Device.saAlias.AddProperty("DSHD1_I1_OPD_THRESHOLD", "  Detector 1 Number of Operations");
                    Device.saAlias.AddProperty("DSHD1_I1_SEC_HRM_BLK_ENAB", "  Detector 1 Second Harmonic Blocking");
                    Device.saAlias.AddProperty("DSHD1_I1_SEC_HRM_BLK_THRESHOLD", "  Detector 1 Second Harmonic Blocking Threshold");
                    Device.saAlias.AddProperty("DSHD1_I1_SEC_HRM_XBLK_ENAB", "  Detector 1 Second Harmonic Blocking Cross Blocking");
                    Device.saAlias.AddProperty("DSHD1_I1_FIFTH_HRM_BLK_ENAB", "  Detector 1 Fifth Harmonic Blocking");
                    Device.saAlias.AddProperty("DSHD1_I1_FIFTH_HRM_BLK_THRESHOLD", "  Detector 1 Fifth Harmonic Blocking Threshold");
                    Device.saAlias.AddProperty("DSHD1_I1_FIFTH_HRM_XBLK_ENAB", "  Detector 1 Fifth Harmonic Blocking Cross Blocking");

                    // Detector 2 for current input 1 has the same twenty suffixes and the same two
                    // leading spaces.
                    Device.saAlias.AddProperty("DSHD2_I1_NAME", "  Detector 2 Name ");
                    Device.saAlias.AddProperty("DSHD2_I1_TP", "  Detector 2 Pickup Delay ");
                    Device.saAlias.AddProperty("DSHD2_I1_FMINIMUM", "  Detector 2 Minimum Frequency ");
                    Device.saAlias.AddProperty("DSHD2_I1_FMAXIMUM", "  Detector 2 Maximum Frequency ");
                    Device.saAlias.AddProperty("DSHD2_I1_PKUP_CNT_THRESHOLD", "  Detector 2 Pickup Counter Threshold ");
                    Device.saAlias.AddProperty("DSHD2_I1_NOMINAL_RATIO_ENAB", "  Detector 2 Nominal Ratio ");
                    Device.saAlias.AddProperty("DSHD2_I1_NOMINAL_RATIO_PICKUP", "  Detector 2 Nominal Ratio Setting ");
                    Device.saAlias.AddProperty("DSHD2_I1_FUND_RATIO_ENAB", "  Detector 2 Fundamental Ratio ");
                    Device.saAlias.AddProperty("DSHD2_I1_FUND_RATIO_PICKUP", "  Detector 2 Fundamental Ratio Setting ");
                    Device.saAlias.AddProperty("DSHD2_I1_TOTAL_SHD_ENAB", "  Detector 2 Total Sub-Harmonic Distortion ");
                    Device.saAlias.AddProperty("DSHD2_I1_TOTAL_SHD_PICKUP", "  Detector 2 Total Sub-Harmonic Distortion Setting ");
                    Device.saAlias.AddProperty("DSHD2_I1_OPD_ENAB", "  Detector 2 Operations per Duration ");
                    Device.saAlias.AddProperty("DSHD2_I1_DURATION", "  Detector 2 Duration ");
                    Device.saAlias.AddProperty("DSHD2_I1_OPD_THRESHOLD", "  Detector 2 Number of Operations");
                    Device.saAlias.AddProperty("DSHD2_I1_SEC_HRM_BLK_ENAB", "  Detector 2 Second Harmonic Blocking");
                    Device.saAlias.AddProperty("DSHD2_I1_SEC_HRM_BLK_THRESHOLD", "  Detector 2 Second Harmonic Blocking Threshold");
                    Device.saAlias.AddProperty("DSHD2_I1_SEC_HRM_XBLK_ENAB", "  Detector 2 Second Harmonic Blocking Cross Blocking");
                    Device.saAlias.AddProperty("DSHD2_I1_FIFTH_HRM_BLK_ENAB", "  Detector 2 Fifth Harmonic Blocking");
                    Device.saAlias.AddProperty("DSHD2_I1_FIFTH_HRM_BLK_THRESHOLD", "  Detector 2 Fifth Harmonic Blocking Threshold");
                    Device.saAlias.AddProperty("DSHD2_I1_FIFTH_HRM_XBLK_ENAB", "  Detector 2 Fifth Harmonic Blocking Cross Blocking");

                    // From current input 2 on, the labels start with a single space instead of
                    // two. The text is otherwise the same as for input 1, so "  Detector 1 Name "
                    // and " Detector 1 Name " are different strings that look almost alike.
                    Device.saAlias.AddProperty("DSHD1_I2_NAME", " Detector 1 Name ");
                    Device.saAlias.AddProperty("DSHD1_I2_TP", " Detector 1 Pickup Delay ");
                    Device.saAlias.AddProperty("DSHD1_I2_FMINIMUM", " Detector 1 Minimum Frequency ");
                    Device.saAlias.AddProperty("DSHD1_I2_FMAXIMUM", " Detector 1 Maximum Frequency ");
                    Device.saAlias.AddProperty("DSHD1_I2_PKUP_CNT_THRESHOLD", " Detector 1 Pickup Counter Threshold ");
                    Device.saAlias.AddProperty("DSHD1_I2_NOMINAL_RATIO_ENAB", " Detector 1 Nominal Ratio ");
                    Device.saAlias.AddProperty("DSHD1_I2_NOMINAL_RATIO_PICKUP", " Detector 1 Nominal Ratio Setting ");
                    Device.saAlias.AddProperty("DSHD1_I2_FUND_RATIO_ENAB", " Detector 1 Fundamental Ratio ");
                    Device.saAlias.AddProperty("DSHD1_I2_FUND_RATIO_PICKUP", " Detector 1 Fundamental Ratio Setting ");
                    Device.saAlias.AddProperty("DSHD1_I2_TOTAL_SHD_ENAB", " Detector 1 Total Sub-Harmonic Distortion ");
                    Device.saAlias.AddProperty("DSHD1_I2_TOTAL_SHD_PICKUP", " Detector 1 Total Sub-Harmonic Distortion Setting ");
                    Device.saAlias.AddProperty("DSHD1_I2_OPD_ENAB", " Detector 1 Operations per Duration ");
                    Device.saAlias.AddProperty("DSHD1_I2_DURATION", " Detector 1 Duration ");
                    Device.saAlias.AddProperty("DSHD1_I2_OPD_THRESHOLD", " Detector 1 Number of Operations");
                    Device.saAlias.AddProperty("DSHD1_I2_SEC_HRM_BLK_ENAB", " Detector 1 Second Harmonic Blocking");
                    Device.saAlias.AddProperty("DSHD1_I2_SEC_HRM_BLK_THRESHOLD", " Detector 1 Second Harmonic Blocking Threshold");
                    Device.saAlias.AddProperty("DSHD1_I2_SEC_HRM_XBLK_ENAB", " Detector 1 Second Harmonic Blocking Cross Blocking");
                    Device.saAlias.AddProperty("DSHD1_I2_FIFTH_HRM_BLK_ENAB", " Detector 1 Fifth Harmonic Blocking");
                    Device.saAlias.AddProperty("DSHD1_I2_FIFTH_HRM_BLK_THRESHOLD", " Detector 1 Fifth Harmonic Blocking Threshold");
                    Device.saAlias.AddProperty("DSHD1_I2_FIFTH_HRM_XBLK_ENAB", " Detector 1 Fifth Harmonic Blocking Cross Blocking");

                    // Detector 2 for current input 2, twenty keys with a single leading space in
                    // each label.
                    Device.saAlias.AddProperty("DSHD2_I2_NAME", " Detector 2 Name ");
                    Device.saAlias.AddProperty("DSHD2_I2_TP", " Detector 2 Pickup Delay ");
                    Device.saAlias.AddProperty("DSHD2_I2_FMINIMUM", " Detector 2 Minimum Frequency ");
                    Device.saAlias.AddProperty("DSHD2_I2_FMAXIMUM", " Detector 2 Maximum Frequency ");
                    Device.saAlias.AddProperty("DSHD2_I2_PKUP_CNT_THRESHOLD", " Detector 2 Pickup Counter Threshold ");
                    Device.saAlias.AddProperty("DSHD2_I2_NOMINAL_RATIO_ENAB", " Detector 2 Nominal Ratio ");
                    Device.saAlias.AddProperty("DSHD2_I2_NOMINAL_RATIO_PICKUP", " Detector 2 Nominal Ratio Setting ");
                    Device.saAlias.AddProperty("DSHD2_I2_FUND_RATIO_ENAB", " Detector 2 Fundamental Ratio ");
                    Device.saAlias.AddProperty("DSHD2_I2_FUND_RATIO_PICKUP", " Detector 2 Fundamental Ratio Setting ");
                    Device.saAlias.AddProperty("DSHD2_I2_TOTAL_SHD_ENAB", " Detector 2 Total Sub-Harmonic Distortion ");
                    Device.saAlias.AddProperty("DSHD2_I2_TOTAL_SHD_PICKUP", " Detector 2 Total Sub-Harmonic Distortion Setting ");
                    Device.saAlias.AddProperty("DSHD2_I2_OPD_ENAB", " Detector 2 Operations per Duration ");
                    Device.saAlias.AddProperty("DSHD2_I2_DURATION", " Detector 2 Duration ");
                    Device.saAlias.AddProperty("DSHD2_I2_OPD_THRESHOLD", " Detector 2 Number of Operations");
                    Device.saAlias.AddProperty("DSHD2_I2_SEC_HRM_BLK_ENAB", " Detector 2 Second Harmonic Blocking");
                    Device.saAlias.AddProperty("DSHD2_I2_SEC_HRM_BLK_THRESHOLD", " Detector 2 Second Harmonic Blocking Threshold");
                    Device.saAlias.AddProperty("DSHD2_I2_SEC_HRM_XBLK_ENAB", " Detector 2 Second Harmonic Blocking Cross Blocking");
                    Device.saAlias.AddProperty("DSHD2_I2_FIFTH_HRM_BLK_ENAB", " Detector 2 Fifth Harmonic Blocking");
                    Device.saAlias.AddProperty("DSHD2_I2_FIFTH_HRM_BLK_THRESHOLD", " Detector 2 Fifth Harmonic Blocking Threshold");
                    Device.saAlias.AddProperty("DSHD2_I2_FIFTH_HRM_XBLK_ENAB", " Detector 2 Fifth Harmonic Blocking Cross Blocking");

                    // Current input 3, detector 1. Only the I3 in the key separates these entries
                    // from the input 2 block, since the labels match it exactly.
                    Device.saAlias.AddProperty("DSHD1_I3_NAME", " Detector 1 Name ");
                    Device.saAlias.AddProperty("DSHD1_I3_TP", " Detector 1 Pickup Delay ");
                    Device.saAlias.AddProperty("DSHD1_I3_FMINIMUM", " Detector 1 Minimum Frequency ");
                    Device.saAlias.AddProperty("DSHD1_I3_FMAXIMUM", " Detector 1 Maximum Frequency ");
                    Device.saAlias.AddProperty("DSHD1_I3_PKUP_CNT_THRESHOLD", " Detector 1 Pickup Counter Threshold ");
                    Device.saAlias.AddProperty("DSHD1_I3_NOMINAL_RATIO_ENAB", " Detector 1 Nominal Ratio ");
                    Device.saAlias.AddProperty("DSHD1_I3_NOMINAL_RATIO_PICKUP", " Detector 1 Nominal Ratio Setting ");
                    Device.saAlias.AddProperty("DSHD1_I3_FUND_RATIO_ENAB", " Detector 1 Fundamental Ratio ");
                    Device.saAlias.AddProperty("DSHD1_I3_FUND_RATIO_PICKUP", " Detector 1 Fundamental Ratio Setting ");
                    Device.saAlias.AddProperty("DSHD1_I3_TOTAL_SHD_ENAB", " Detector 1 Total Sub-Harmonic Distortion ");
                    Device.saAlias.AddProperty("DSHD1_I3_TOTAL_SHD_PICKUP", " Detector 1 Total Sub-Harmonic Distortion Setting ");
                    Device.saAlias.AddProperty("DSHD1_I3_OPD_ENAB", " Detector 1 Operations per Duration ");
                    Device.saAlias.AddProperty("DSHD1_I3_DURATION", " Detector 1 Duration ");
                    Device.saAlias.AddProperty("DSHD1_I3_OPD_THRESHOLD", " Detector 1 Number of Operations");
                    Device.saAlias.AddProperty("DSHD1_I3_SEC_HRM_BLK_ENAB", " Detector 1 Second Harmonic Blocking");
                    Device.saAlias.AddProperty("DSHD1_I3_SEC_HRM_BLK_THRESHOLD", " Detector 1 Second Harmonic Blocking Threshold");
                    Device.saAlias.AddProperty("DSHD1_I3_SEC_HRM_XBLK_ENAB", " Detector 1 Second Harmonic Blocking Cross Blocking");
                    Device.saAlias.AddProperty("DSHD1_I3_FIFTH_HRM_BLK_ENAB", " Detector 1 Fifth Harmonic Blocking");
                    Device.saAlias.AddProperty("DSHD1_I3_FIFTH_HRM_BLK_THRESHOLD", " Detector 1 Fifth Harmonic Blocking Threshold");
                    Device.saAlias.AddProperty("DSHD1_I3_FIFTH_HRM_XBLK_ENAB", " Detector 1 Fifth Harmonic Blocking Cross Blocking");

                    // Current input 3, detector 2, following the same suffix order as every other
                    // detector block.
                    Device.saAlias.AddProperty("DSHD2_I3_NAME", " Detector 2 Name ");
                    Device.saAlias.AddProperty("DSHD2_I3_TP", " Detector 2 Pickup Delay ");
                    Device.saAlias.AddProperty("DSHD2_I3_FMINIMUM", " Detector 2 Minimum Frequency ");
                    Device.saAlias.AddProperty("DSHD2_I3_FMAXIMUM", " Detector 2 Maximum Frequency ");
                    Device.saAlias.AddProperty("DSHD2_I3_PKUP_CNT_THRESHOLD", " Detector 2 Pickup Counter Threshold ");
                    Device.saAlias.AddProperty("DSHD2_I3_NOMINAL_RATIO_ENAB", " Detector 2 Nominal Ratio ");
                    Device.saAlias.AddProperty("DSHD2_I3_NOMINAL_RATIO_PICKUP", " Detector 2 Nominal Ratio Setting ");
                    Device.saAlias.AddProperty("DSHD2_I3_FUND_RATIO_ENAB", " Detector 2 Fundamental Ratio ");
                    Device.saAlias.AddProperty("DSHD2_I3_FUND_RATIO_PICKUP", " Detector 2 Fundamental Ratio Setting ");
                    Device.saAlias.AddProperty("DSHD2_I3_TOTAL_SHD_ENAB", " Detector 2 Total Sub-Harmonic Distortion ");
                    Device.saAlias.AddProperty("DSHD2_I3_TOTAL_SHD_PICKUP", " Detector 2 Total Sub-Harmonic Distortion Setting ");
                    Device.saAlias.AddProperty("DSHD2_I3_OPD_ENAB", " Detector 2 Operations per Duration ");
                    Device.saAlias.AddProperty("DSHD2_I3_DURATION", " Detector 2 Duration ");
                    Device.saAlias.AddProperty("DSHD2_I3_OPD_THRESHOLD", " Detector 2 Number of Operations");
                    Device.saAlias.AddProperty("DSHD2_I3_SEC_HRM_BLK_ENAB", " Detector 2 Second Harmonic Blocking");
                    Device.saAlias.AddProperty("DSHD2_I3_SEC_HRM_BLK_THRESHOLD", " Detector 2 Second Harmonic Blocking Threshold");
                    Device.saAlias.AddProperty("DSHD2_I3_SEC_HRM_XBLK_ENAB", " Detector 2 Second Harmonic Blocking Cross Blocking");
                    Device.saAlias.AddProperty("DSHD2_I3_FIFTH_HRM_BLK_ENAB", " Detector 2 Fifth Harmonic Blocking");
                    Device.saAlias.AddProperty("DSHD2_I3_FIFTH_HRM_BLK_THRESHOLD", " Detector 2 Fifth Harmonic Blocking Threshold");
                    Device.saAlias.AddProperty("DSHD2_I3_FIFTH_HRM_XBLK_ENAB", " Detector 2 Fifth Harmonic Blocking Cross Blocking");

                    // Current input 4, detector 1, with a single leading space in each label like
                    // inputs 2 and 3.
                    Device.saAlias.AddProperty("DSHD1_I4_NAME", " Detector 1 Name ");
                    Device.saAlias.AddProperty("DSHD1_I4_TP", " Detector 1 Pickup Delay ");
                    Device.saAlias.AddProperty("DSHD1_I4_FMINIMUM", " Detector 1 Minimum Frequency ");
                    Device.saAlias.AddProperty("DSHD1_I4_FMAXIMUM", " Detector 1 Maximum Frequency ");
                    Device.saAlias.AddProperty("DSHD1_I4_PKUP_CNT_THRESHOLD", " Detector 1 Pickup Counter Threshold ");
                    Device.saAlias.AddProperty("DSHD1_I4_NOMINAL_RATIO_ENAB", " Detector 1 Nominal Ratio ");
                    Device.saAlias.AddProperty("DSHD1_I4_NOMINAL_RATIO_PICKUP", " Detector 1 Nominal Ratio Setting ");
                    Device.saAlias.AddProperty("DSHD1_I4_FUND_RATIO_ENAB", " Detector 1 Fundamental Ratio ");
                    Device.saAlias.AddProperty("DSHD1_I4_FUND_RATIO_PICKUP", " Detector 1 Fundamental Ratio Setting ");
                    Device.saAlias.AddProperty("DSHD1_I4_TOTAL_SHD_ENAB", " Detector 1 Total Sub-Harmonic Distortion ");
                    Device.saAlias.AddProperty("DSHD1_I4_TOTAL_SHD_PICKUP", " Detector 1 Total Sub-Harmonic Distortion Setting ");
                    Device.saAlias.AddProperty("DSHD1_I4_OPD_ENAB", " Detector 1 Operations per Duration ");
                    Device.saAlias.AddProperty("DSHD1_I4_DURATION", " Detector 1 Duration ");
                    Device.saAlias.AddProperty("DSHD1_I4_OPD_THRESHOLD", " Detector 1 Number of Operations");
                    Device.saAlias.AddProperty("DSHD1_I4_SEC_HRM_BLK_ENAB", " Detector 1 Second Harmonic Blocking");
                    Device.saAlias.AddProperty("DSHD1_I4_SEC_HRM_BLK_THRESHOLD", " Detector 1 Second Harmonic Blocking Threshold");
                    Device.saAlias.AddProperty("DSHD1_I4_SEC_HRM_XBLK_ENAB", " Detector 1 Second Harmonic Blocking Cross Blocking");
                    Device.saAlias.AddProperty("DSHD1_I4_FIFTH_HRM_BLK_ENAB", " Detector 1 Fifth Harmonic Blocking");
                    Device.saAlias.AddProperty("DSHD1_I4_FIFTH_HRM_BLK_THRESHOLD", " Detector 1 Fifth Harmonic Blocking Threshold");
                    Device.saAlias.AddProperty("DSHD1_I4_FIFTH_HRM_XBLK_ENAB", " Detector 1 Fifth Harmonic Blocking Cross Blocking");

                    // Current input 4, detector 2, closes eight blocks of twenty current detector
                    // keys: 160 entries.
                    Device.saAlias.AddProperty("DSHD2_I4_NAME", " Detector 2 Name ");
                    Device.saAlias.AddProperty("DSHD2_I4_TP", " Detector 2 Pickup Delay ");
                    Device.saAlias.AddProperty("DSHD2_I4_FMINIMUM", " Detector 2 Minimum Frequency ");
                    Device.saAlias.AddProperty("DSHD2_I4_FMAXIMUM", " Detector 2 Maximum Frequency ");
                    Device.saAlias.AddProperty("DSHD2_I4_PKUP_CNT_THRESHOLD", " Detector 2 Pickup Counter Threshold ");
                    Device.saAlias.AddProperty("DSHD2_I4_NOMINAL_RATIO_ENAB", " Detector 2 Nominal Ratio ");
                    Device.saAlias.AddProperty("DSHD2_I4_NOMINAL_RATIO_PICKUP", " Detector 2 Nominal Ratio Setting ");
                    Device.saAlias.AddProperty("DSHD2_I4_FUND_RATIO_ENAB", " Detector 2 Fundamental Ratio ");
                    Device.saAlias.AddProperty("DSHD2_I4_FUND_RATIO_PICKUP", " Detector 2 Fundamental Ratio Setting ");
                    Device.saAlias.AddProperty("DSHD2_I4_TOTAL_SHD_ENAB", " Detector 2 Total Sub-Harmonic Distortion ");
                    Device.saAlias.AddProperty("DSHD2_I4_TOTAL_SHD_PICKUP", " Detector 2 Total Sub-Harmonic Distortion Setting ");
                    Device.saAlias.AddProperty("DSHD2_I4_OPD_ENAB", " Detector 2 Operations per Duration ");
                    Device.saAlias.AddProperty("DSHD2_I4_DURATION", " Detector 2 Duration ");
                    Device.saAlias.AddProperty("DSHD2_I4_OPD_THRESHOLD", " Detector 2 Number of Operations");
                    Device.saAlias.AddProperty("DSHD2_I4_SEC_HRM_BLK_ENAB", " Detector 2 Second Harmonic Blocking");
                    Device.saAlias.AddProperty("DSHD2_I4_SEC_HRM_BLK_THRESHOLD", " Detector 2 Second Harmonic Blocking Threshold");
                    Device.saAlias.AddProperty("DSHD2_I4_SEC_HRM_XBLK_ENAB", " Detector 2 Second Harmonic Blocking Cross Blocking");
                    Device.saAlias.AddProperty("DSHD2_I4_FIFTH_HRM_BLK_ENAB", " Detector 2 Fifth Harmonic Blocking");
                    Device.saAlias.AddProperty("DSHD2_I4_FIFTH_HRM_BLK_THRESHOLD", " Detector 2 Fifth Harmonic Blocking Threshold");
                    Device.saAlias.AddProperty("DSHD2_I4_FIFTH_HRM_XBLK_ENAB", " Detector 2 Fifth Harmonic Blocking Cross Blocking");

                    // Summation channel 1 uses two leading spaces in its labels, matching current
                    // input 1. Summation channels 2 to 4 use one.
                    Device.saAlias.AddProperty("DSHD1_SUM1_NAME", "  Detector 1 Name ");
                    Device.saAlias.AddProperty("DSHD1_SUM1_TP", "  Detector 1 Pickup Delay ");
                    Device.saAlias.AddProperty("DSHD1_SUM1_FMINIMUM", "  Detector 1 Minimum Frequency ");
                    Device.saAlias.AddProperty("DSHD1_SUM1_FMAXIMUM", "  Detector 1 Maximum Frequency ");
                    Device.saAlias.AddProperty("DSHD1_SUM1_PKUP_CNT_THRESHOLD", "  Detector 1 Pickup Counter Threshold ");
                    Device.saAlias.AddProperty("DSHD1_SUM1_NOMINAL_RATIO_ENAB", "  Detector 1 Nominal Ratio ");
                    Device.saAlias.AddProperty("DSHD1_SUM1_NOMINAL_RATIO_PICKUP", "  Detector 1 Nominal Ratio Setting ");
                    Device.saAlias.AddProperty("DSHD1_SUM1_FUND_RATIO_ENAB", "  Detector 1 Fundamental Ratio ");
                    Device.saAlias.AddProperty("DSHD1_SUM1_FUND_RATIO_PICKUP", "  Detector 1 Fundamental Ratio Setting ");
                    Device.saAlias.AddProperty("DSHD1_SUM1_TOTAL_SHD_ENAB", "  Detector 1 Total Sub-Harmonic Distortion ");
                    Device.saAlias.AddProperty("DSHD1_SUM1_TOTAL_SHD_PICKUP", "  Detector 1 Total Sub-Harmonic Distortion Setting ");
                    Device.saAlias.AddProperty("DSHD1_SUM1_OPD_ENAB", "  Detector 1 Operations per Duration ");
                    Device.saAlias.AddProperty("DSHD1_SUM1_DURATION", "  Detector 1 Duration ");
                    Device.saAlias.AddProperty("DSHD1_SUM1_OPD_THRESHOLD", "  Detector 1 Number of Operations");
                    Device.saAlias.AddProperty("DSHD1_SUM1_SEC_HRM_BLK_ENAB", "  Detector 1 Second Harmonic Blocking");
                    Device.saAlias.AddProperty("DSHD1_SUM1_SEC_HRM_BLK_THRESHOLD", "  Detector 1 Second Harmonic Blocking Threshold");
                    Device.saAlias.AddProperty("DSHD1_SUM1_SEC_HRM_XBLK_ENAB", "  Detector 1 Second Harmonic Blocking Cross Blocking");
                    Device.saAlias.AddProperty("DSHD1_SUM1_FIFTH_HRM_BLK_ENAB", "  Detector 1 Fifth Harmonic Blocking");
                    Device.saAlias.AddProperty("DSHD1_SUM1_FIFTH_HRM_BLK_THRESHOLD", "  Detector 1 Fifth Harmonic Blocking Threshold");
                    Device.saAlias.AddProperty("DSHD1_SUM1_FIFTH_HRM_XBLK_ENAB", "  Detector 1 Fifth Harmonic Blocking Cross Blocking");

                    // Summation channel 1, detector 2, also uses the two space form.
                    Device.saAlias.AddProperty("DSHD2_SUM1_NAME", "  Detector 2 Name ");
                    Device.saAlias.AddProperty("DSHD2_SUM1_TP", "  Detector 2 Pickup Delay ");
                    Device.saAlias.AddProperty("DSHD2_SUM1_FMINIMUM", "  Detector 2 Minimum Frequency ");
                    Device.saAlias.AddProperty("DSHD2_SUM1_FMAXIMUM", "  Detector 2 Maximum Frequency ");
                    Device.saAlias.AddProperty("DSHD2_SUM1_PKUP_CNT_THRESHOLD", "  Detector 2 Pickup Counter Threshold ");
                    Device.saAlias.AddProperty("DSHD2_SUM1_NOMINAL_RATIO_ENAB", "  Detector 2 Nominal Ratio ");
                    Device.saAlias.AddProperty("DSHD2_SUM1_NOMINAL_RATIO_PICKUP", "  Detector 2 Nominal Ratio Setting ");
                    Device.saAlias.AddProperty("DSHD2_SUM1_FUND_RATIO_ENAB", "  Detector 2 Fundamental Ratio ");
                    Device.saAlias.AddProperty("DSHD2_SUM1_FUND_RATIO_PICKUP", "  Detector 2 Fundamental Ratio Setting ");
                    Device.saAlias.AddProperty("DSHD2_SUM1_TOTAL_SHD_ENAB", "  Detector 2 Total Sub-Harmonic Distortion ");
                    Device.saAlias.AddProperty("DSHD2_SUM1_TOTAL_SHD_PICKUP", "  Detector 2 Total Sub-Harmonic Distortion Setting ");
                    Device.saAlias.AddProperty("DSHD2_SUM1_OPD_ENAB", "  Detector 2 Operations per Duration ");
                    Device.saAlias.AddProperty("DSHD2_SUM1_DURATION", "  Detector 2 Duration ");
                    Device.saAlias.AddProperty("DSHD2_SUM1_OPD_THRESHOLD", "  Detector 2 Number of Operations");
                    Device.saAlias.AddProperty("DSHD2_SUM1_SEC_HRM_BLK_ENAB", "  Detector 2 Second Harmonic Blocking");
                    Device.saAlias.AddProperty("DSHD2_SUM1_SEC_HRM_BLK_THRESHOLD", "  Detector 2 Second Harmonic Blocking Threshold");
                    Device.saAlias.AddProperty("DSHD2_SUM1_SEC_HRM_XBLK_ENAB", "  Detector 2 Second Harmonic Blocking Cross Blocking");
                    Device.saAlias.AddProperty("DSHD2_SUM1_FIFTH_HRM_BLK_ENAB", "  Detector 2 Fifth Harmonic Blocking");
                    Device.saAlias.AddProperty("DSHD2_SUM1_FIFTH_HRM_BLK_THRESHOLD", "  Detector 2 Fifth Harmonic Blocking Threshold");
                    Device.saAlias.AddProperty("DSHD2_SUM1_FIFTH_HRM_XBLK_ENAB", "  Detector 2 Fifth Harmonic Blocking Cross Blocking");

                    // Summation channel 2 detectors use one leading space, so their label text
                    // matches the current input 2 to 4 blocks exactly.
                    Device.saAlias.AddProperty("DSHD1_SUM2_NAME", " Detector 1 Name ");
                    Device.saAlias.AddProperty("DSHD1_SUM2_TP", " Detector 1 Pickup Delay ");
                    Device.saAlias.AddProperty("DSHD1_SUM2_FMINIMUM", " Detector 1 Minimum Frequency ");
                    Device.saAlias.AddProperty("DSHD1_SUM2_FMAXIMUM", " Detector 1 Maximum Frequency ");
                    Device.saAlias.AddProperty("DSHD1_SUM2_PKUP_CNT_THRESHOLD", " Detector 1 Pickup Counter Threshold ");
                    Device.saAlias.AddProperty("DSHD1_SUM2_NOMINAL_RATIO_ENAB", " Detector 1 Nominal Ratio ");
                    Device.saAlias.AddProperty("DSHD1_SUM2_NOMINAL_RATIO_PICKUP", " Detector 1 Nominal Ratio Setting ");
                    Device.saAlias.AddProperty("DSHD1_SUM2_FUND_RATIO_ENAB", " Detector 1 Fundamental Ratio ");
                    Device.saAlias.AddProperty("DSHD1_SUM2_FUND_RATIO_PICKUP", " Detector 1 Fundamental Ratio Setting ");
                    Device.saAlias.AddProperty("DSHD1_SUM2_TOTAL_SHD_ENAB", " Detector 1 Total Sub-Harmonic Distortion ");
                    Device.saAlias.AddProperty("DSHD1_SUM2_TOTAL_SHD_PICKUP", " Detector 1 Total Sub-Harmonic Distortion Setting ");
                    Device.saAlias.AddProperty("DSHD1_SUM2_OPD_ENAB", " Detector 1 Operations per Duration ");
                    Device.saAlias.AddProperty("DSHD1_SUM2_DURATION", " Detector 1 Duration ");
                    Device.saAlias.AddProperty("DSHD1_SUM2_OPD_THRESHOLD", " Detector 1 Number of Operations");
                    Device.saAlias.AddProperty("DSHD1_SUM2_SEC_HRM_BLK_ENAB", " Detector 1 Second Harmonic Blocking");
                    Device.saAlias.AddProperty("DSHD1_SUM2_SEC_HRM_BLK_THRESHOLD", " Detector 1 Second Harmonic Blocking Threshold");
                    Device.saAlias.AddProperty("DSHD1_SUM2_SEC_HRM_XBLK_ENAB", " Detector 1 Second Harmonic Blocking Cross Blocking");
                    Device.saAlias.AddProperty("DSHD1_SUM2_FIFTH_HRM_BLK_ENAB", " Detector 1 Fifth Harmonic Blocking");
                    Device.saAlias.AddProperty("DSHD1_SUM2_FIFTH_HRM_BLK_THRESHOLD", " Detector 1 Fifth Harmonic Blocking Threshold");
                    Device.saAlias.AddProperty("DSHD1_SUM2_FIFTH_HRM_XBLK_ENAB", " Detector 1 Fifth Harmonic Blocking Cross Blocking");

                    // Summation channel 2, detector 2, twenty keys in the usual suffix order.
                    Device.saAlias.AddProperty("DSHD2_SUM2_NAME", " Detector 2 Name ");
                    Device.saAlias.AddProperty("DSHD2_SUM2_TP", " Detector 2 Pickup Delay ");
                    Device.saAlias.AddProperty("DSHD2_SUM2_FMINIMUM", " Detector 2 Minimum Frequency ");
                    Device.saAlias.AddProperty("DSHD2_SUM2_FMAXIMUM", " Detector 2 Maximum Frequency ");
                    Device.saAlias.AddProperty("DSHD2_SUM2_PKUP_CNT_THRESHOLD", " Detector 2 Pickup Counter Threshold ");
                    Device.saAlias.AddProperty("DSHD2_SUM2_NOMINAL_RATIO_ENAB", " Detector 2 Nominal Ratio ");
                    Device.saAlias.AddProperty("DSHD2_SUM2_NOMINAL_RATIO_PICKUP", " Detector 2 Nominal Ratio Setting ");
                    Device.saAlias.AddProperty("DSHD2_SUM2_FUND_RATIO_ENAB", " Detector 2 Fundamental Ratio ");
                    Device.saAlias.AddProperty("DSHD2_SUM2_FUND_RATIO_PICKUP", " Detector 2 Fundamental Ratio Setting ");
                    Device.saAlias.AddProperty("DSHD2_SUM2_TOTAL_SHD_ENAB", " Detector 2 Total Sub-Harmonic Distortion ");
                    Device.saAlias.AddProperty("DSHD2_SUM2_TOTAL_SHD_PICKUP", " Detector 2 Total Sub-Harmonic Distortion Setting ");
                    Device.saAlias.AddProperty("DSHD2_SUM2_OPD_ENAB", " Detector 2 Operations per Duration ");
                    Device.saAlias.AddProperty("DSHD2_SUM2_DURATION", " Detector 2 Duration ");
                    Device.saAlias.AddProperty("DSHD2_SUM2_OPD_THRESHOLD", " Detector 2 Number of Operations");
                    Device.saAlias.AddProperty("DSHD2_SUM2_SEC_HRM_BLK_ENAB", " Detector 2 Second Harmonic Blocking");
                    Device.saAlias.AddProperty("DSHD2_SUM2_SEC_HRM_BLK_THRESHOLD", " Detector 2 Second Harmonic Blocking Threshold");
                    Device.saAlias.AddProperty("DSHD2_SUM2_SEC_HRM_XBLK_ENAB", " Detector 2 Second Harmonic Blocking Cross Blocking");
                    Device.saAlias.AddProperty("DSHD2_SUM2_FIFTH_HRM_BLK_ENAB", " Detector 2 Fifth Harmonic Blocking");
                    Device.saAlias.AddProperty("DSHD2_SUM2_FIFTH_HRM_BLK_THRESHOLD", " Detector 2 Fifth Harmonic Blocking Threshold");
                    Device.saAlias.AddProperty("DSHD2_SUM2_FIFTH_HRM_XBLK_ENAB", " Detector 2 Fifth Harmonic Blocking Cross Blocking");

                    // Summation channel 3, detector 1. Only the SUM3 in the key tells it apart
                    // from the other one space blocks.
                    Device.saAlias.AddProperty("DSHD1_SUM3_NAME", " Detector 1 Name ");
                    Device.saAlias.AddProperty("DSHD1_SUM3_TP", " Detector 1 Pickup Delay ");
                    Device.saAlias.AddProperty("DSHD1_SUM3_FMINIMUM", " Detector 1 Minimum Frequency ");
                    Device.saAlias.AddProperty("DSHD1_SUM3_FMAXIMUM", " Detector 1 Maximum Frequency ");
                    Device.saAlias.AddProperty("DSHD1_SUM3_PKUP_CNT_THRESHOLD", " Detector 1 Pickup Counter Threshold ");
                    Device.saAlias.AddProperty("DSHD1_SUM3_NOMINAL_RATIO_ENAB", " Detector 1 Nominal Ratio ");
                    Device.saAlias.AddProperty("DSHD1_SUM3_NOMINAL_RATIO_PICKUP", " Detector 1 Nominal Ratio Setting ");
                    Device.saAlias.AddProperty("DSHD1_SUM3_FUND_RATIO_ENAB", " Detector 1 Fundamental Ratio ");
                    Device.saAlias.AddProperty("DSHD1_SUM3_FUND_RATIO_PICKUP", " Detector 1 Fundamental Ratio Setting ");
                    Device.saAlias.AddProperty("DSHD1_SUM3_TOTAL_SHD_ENAB", " Detector 1 Total Sub-Harmonic Distortion ");
                    Device.saAlias.AddProperty("DSHD1_SUM3_TOTAL_SHD_PICKUP", " Detector 1 Total Sub-Harmonic Distortion Setting ");
                    Device.saAlias.AddProperty("DSHD1_SUM3_OPD_ENAB", " Detector 1 Operations per Duration ");
                    Device.saAlias.AddProperty("DSHD1_SUM3_DURATION", " Detector 1 Duration ");
                    Device.saAlias.AddProperty("DSHD1_SUM3_OPD_THRESHOLD", " Detector 1 Number of Operations");
                    Device.saAlias.AddProperty("DSHD1_SUM3_SEC_HRM_BLK_ENAB", " Detector 1 Second Harmonic Blocking");
                    Device.saAlias.AddProperty("DSHD1_SUM3_SEC_HRM_BLK_THRESHOLD", " Detector 1 Second Harmonic Blocking Threshold");
                    Device.saAlias.AddProperty("DSHD1_SUM3_SEC_HRM_XBLK_ENAB", " Detector 1 Second Harmonic Blocking Cross Blocking");
                    Device.saAlias.AddProperty("DSHD1_SUM3_FIFTH_HRM_BLK_ENAB", " Detector 1 Fifth Harmonic Blocking");
                    Device.saAlias.AddProperty("DSHD1_SUM3_FIFTH_HRM_BLK_THRESHOLD", " Detector 1 Fifth Harmonic Blocking Threshold");
                    Device.saAlias.AddProperty("DSHD1_SUM3_FIFTH_HRM_XBLK_ENAB", " Detector 1 Fifth Harmonic Blocking Cross Blocking");

                    // Summation channel 3, detector 2.
                    Device.saAlias.AddProperty("DSHD2_SUM3_NAME", " Detector 2 Name ");
                    Device.saAlias.AddProperty("DSHD2_SUM3_TP", " Detector 2 Pickup Delay ");
                    Device.saAlias.AddProperty("DSHD2_SUM3_FMINIMUM", " Detector 2 Minimum Frequency ");
                    Device.saAlias.AddProperty("DSHD2_SUM3_FMAXIMUM", " Detector 2 Maximum Frequency ");
                    Device.saAlias.AddProperty("DSHD2_SUM3_PKUP_CNT_THRESHOLD", " Detector 2 Pickup Counter Threshold ");
                    Device.saAlias.AddProperty("DSHD2_SUM3_NOMINAL_RATIO_ENAB", " Detector 2 Nominal Ratio ");
                    Device.saAlias.AddProperty("DSHD2_SUM3_NOMINAL_RATIO_PICKUP", " Detector 2 Nominal Ratio Setting ");
                    Device.saAlias.AddProperty("DSHD2_SUM3_FUND_RATIO_ENAB", " Detector 2 Fundamental Ratio ");
                    Device.saAlias.AddProperty("DSHD2_SUM3_FUND_RATIO_PICKUP", " Detector 2 Fundamental Ratio Setting ");
                    Device.saAlias.AddProperty("DSHD2_SUM3_TOTAL_SHD_ENAB", " Detector 2 Total Sub-Harmonic Distortion ");
                    Device.saAlias.AddProperty("DSHD2_SUM3_TOTAL_SHD_PICKUP", " Detector 2 Total Sub-Harmonic Distortion Setting ");
                    Device.saAlias.AddProperty("DSHD2_SUM3_OPD_ENAB", " Detector 2 Operations per Duration ");
                    Device.saAlias.AddProperty("DSHD2_SUM3_DURATION", " Detector 2 Duration ");
                    Device.saAlias.AddProperty("DSHD2_SUM3_OPD_THRESHOLD", " Detector 2 Number of Operations");
                    Device.saAlias.AddProperty("DSHD2_SUM3_SEC_HRM_BLK_ENAB", " Detector 2 Second Harmonic Blocking");
                    Device.saAlias.AddProperty("DSHD2_SUM3_SEC_HRM_BLK_THRESHOLD", " Detector 2 Second Harmonic Blocking Threshold");
                    Device.saAlias.AddProperty("DSHD2_SUM3_SEC_HRM_XBLK_ENAB", " Detector 2 Second Harmonic Blocking Cross Blocking");
                    Device.saAlias.AddProperty("DSHD2_SUM3_FIFTH_HRM_BLK_ENAB", " Detector 2 Fifth Harmonic Blocking");
                    Device.saAlias.AddProperty("DSHD2_SUM3_FIFTH_HRM_BLK_THRESHOLD", " Detector 2 Fifth Harmonic Blocking Threshold");
                    Device.saAlias.AddProperty("DSHD2_SUM3_FIFTH_HRM_XBLK_ENAB", " Detector 2 Fifth Harmonic Blocking Cross Blocking");

                    // Summation channel 4, detector 1, with a single leading space.
                    Device.saAlias.AddProperty("DSHD1_SUM4_NAME", " Detector 1 Name ");
                    Device.saAlias.AddProperty("DSHD1_SUM4_TP", " Detector 1 Pickup Delay ");
                    Device.saAlias.AddProperty("DSHD1_SUM4_FMINIMUM", " Detector 1 Minimum Frequency ");
                    Device.saAlias.AddProperty("DSHD1_SUM4_FMAXIMUM", " Detector 1 Maximum Frequency ");
                    Device.saAlias.AddProperty("DSHD1_SUM4_PKUP_CNT_THRESHOLD", " Detector 1 Pickup Counter Threshold ");
                    Device.saAlias.AddProperty("DSHD1_SUM4_NOMINAL_RATIO_ENAB", " Detector 1 Nominal Ratio ");
                    Device.saAlias.AddProperty("DSHD1_SUM4_NOMINAL_RATIO_PICKUP", " Detector 1 Nominal Ratio Setting ");
                    Device.saAlias.AddProperty("DSHD1_SUM4_FUND_RATIO_ENAB", " Detector 1 Fundamental Ratio ");
                    Device.saAlias.AddProperty("DSHD1_SUM4_FUND_RATIO_PICKUP", " Detector 1 Fundamental Ratio Setting ");
                    Device.saAlias.AddProperty("DSHD1_SUM4_TOTAL_SHD_ENAB", " Detector 1 Total Sub-Harmonic Distortion ");
                    Device.saAlias.AddProperty("DSHD1_SUM4_TOTAL_SHD_PICKUP", " Detector 1 Total Sub-Harmonic Distortion Setting ");
                    Device.saAlias.AddProperty("DSHD1_SUM4_OPD_ENAB", " Detector 1 Operations per Duration ");
                    Device.saAlias.AddProperty("DSHD1_SUM4_DURATION", " Detector 1 Duration ");
                    Device.saAlias.AddProperty("DSHD1_SUM4_OPD_THRESHOLD", " Detector 1 Number of Operations");
                    Device.saAlias.AddProperty("DSHD1_SUM4_SEC_HRM_BLK_ENAB", " Detector 1 Second Harmonic Blocking");
                    Device.saAlias.AddProperty("DSHD1_SUM4_SEC_HRM_BLK_THRESHOLD", " Detector 1 Second Harmonic Blocking Threshold");
                    Device.saAlias.AddProperty("DSHD1_SUM4_SEC_HRM_XBLK_ENAB", " Detector 1 Second Harmonic Blocking Cross Blocking");
                    Device.saAlias.AddProperty("DSHD1_SUM4_FIFTH_HRM_BLK_ENAB", " Detector 1 Fifth Harmonic Blocking");
                    Device.saAlias.AddProperty("DSHD1_SUM4_FIFTH_HRM_BLK_THRESHOLD", " Detector 1 Fifth Harmonic Blocking Threshold");
                    Device.saAlias.AddProperty("DSHD1_SUM4_FIFTH_HRM_XBLK_ENAB", " Detector 1 Fifth Harmonic Blocking Cross Blocking");

                    // Summation channel 4, detector 2, closes eight blocks of twenty summation
                    // detector keys, and with it the fill.
                    Device.saAlias.AddProperty("DSHD2_SUM4_NAME", " Detector 2 Name ");
                    Device.saAlias.AddProperty("DSHD2_SUM4_TP", " Detector 2 Pickup Delay ");
                    Device.saAlias.AddProperty("DSHD2_SUM4_FMINIMUM", " Detector 2 Minimum Frequency ");
                    Device.saAlias.AddProperty("DSHD2_SUM4_FMAXIMUM", " Detector 2 Maximum Frequency ");
                    Device.saAlias.AddProperty("DSHD2_SUM4_PKUP_CNT_THRESHOLD", " Detector 2 Pickup Counter Threshold ");
                    Device.saAlias.AddProperty("DSHD2_SUM4_NOMINAL_RATIO_ENAB", " Detector 2 Nominal Ratio ");
                    Device.saAlias.AddProperty("DSHD2_SUM4_NOMINAL_RATIO_PICKUP", " Detector 2 Nominal Ratio Setting ");
                    Device.saAlias.AddProperty("DSHD2_SUM4_FUND_RATIO_ENAB", " Detector 2 Fundamental Ratio ");
                    Device.saAlias.AddProperty("DSHD2_SUM4_FUND_RATIO_PICKUP", " Detector 2 Fundamental Ratio Setting ");
                    Device.saAlias.AddProperty("DSHD2_SUM4_TOTAL_SHD_ENAB", " Detector 2 Total Sub-Harmonic Distortion ");
                    Device.saAlias.AddProperty("DSHD2_SUM4_TOTAL_SHD_PICKUP", " Detector 2 Total Sub-Harmonic Distortion Setting ");
                    Device.saAlias.AddProperty("DSHD2_SUM4_OPD_ENAB", " Detector 2 Operations/Duration ");
                    Device.saAlias.AddProperty("DSHD2_SUM4_DURATION", " Detector 2 Duration ");
                    Device.saAlias.AddProperty("DSHD2_SUM4_OPD_THRESHOLD", " Detector 2 Number of Operations");
                    Device.saAlias.AddProperty("DSHD2_SUM4_SEC_HRM_BLK_ENAB", " Detector 2 Second Harmonic Blocking");
                    Device.saAlias.AddProperty("DSHD2_SUM4_SEC_HRM_BLK_THRESHOLD", " Detector 2 Second Harmonic Blocking Threshold");
                    Device.saAlias.AddProperty("DSHD2_SUM4_SEC_HRM_XBLK_ENAB", " Detector 2 Second Harmonic Blocking Cross Blocking");
                    Device.saAlias.AddProperty("DSHD2_SUM4_FIFTH_HRM_BLK_ENAB", " Detector 2 Fifth Harmonic Blocking");
                    Device.saAlias.AddProperty("DSHD2_SUM4_FIFTH_HRM_BLK_THRESHOLD", " Detector 2 Fifth Harmonic Blocking Threshold");
                    Device.saAlias.AddProperty("DSHD2_SUM4_FIFTH_HRM_XBLK_ENAB", " Detector 2 Fifth Harmonic Blocking Cross Blocking");
                }
            }
            catch (System.Exception)
            {

                // A bare throw rethrows the caught exception with its original stack trace, so the
                // caller sees the failure as if no handler were present. Nothing here removes the
                // entries added before the failure.
                throw;
            }
        }


    }
}
