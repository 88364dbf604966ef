/*
 * Moves settings loaded from older device files into the current layout by editing the setting
 * objects kept in vGroups under SettingInfoGroupName. Three methods act only when the file type is
 * 4000 and the version is 402 or 401. They add default load impedance entries, drop TARGET
 * properties from PL settings, or remove the SOTF setting. The unit method runs for any version
 * and rewrites the line length using the distance unit from the SystemParameters group.
 */
using System.Collections.Generic;
using System.Linq;

namespace DravaDex.Library
{
    public partial class Device : SettingObject
    {
        /// <summary>
        /// Appends resistance and reactance defaults to the 21P and 21N setting objects; a missing
        /// group or setting is skipped without error.
        /// </summary>
        private void AddRAndXDefaultValuesTo402Files()
        {
            ParamInfo R = new ParamInfo();
            ParamInfo X = new ParamInfo();

            if (Device.FileVersion == "402" && Device.FileType == "4000")
            {
                var cSettings = vGroups.ContainsKey(SettingInfoGroupName) ? vGroups[SettingInfoGroupName] : null;

                var f21PSetting = cSettings?.vSettingObject.Where(x => x.GetName() == "21P").FirstOrDefault() as SettingObject;

                if (f21PSetting != null)
                {
                    R.Name = "D21LOADIMP_RESISTANCE";
                    R.Sequence = 46;
                    // Value starts unset, so eight appends give "20.0 ohm;" eight times, and the
                    // trim below drops only the last semicolon, leaving eight semicolon-separated
                    // entries.
                    for (int i = 0; i < 8; i++) R.Value += "20.0 ohm;";
                    R.Value = R.Value.TrimEnd(';');
                    f21PSetting.cProperties.Add(R);

                    X.Name = "D21LOADIMP_REACTANCE";
                    X.Sequence = 47;
                    for (int i = 0; i < 8; i++) X.Value += "15.0 ohm;";
                    X.Value = X.Value.TrimEnd(';');
                    f21PSetting.cProperties.Add(X);
                }

                // New instances are needed here: reusing the ones just added to 21P would put the
                // same objects in both property lists, so editing one would change the other.
                R = new ParamInfo();
                X = new ParamInfo();

                var f21NSetting = cSettings?.vSettingObject.Where(x => x.GetName() == "21N").FirstOrDefault() as SettingObject;

                if (f21NSetting != null)
                {
                    R.Name = "D21LOADIMP_RESISTANCE";
                    R.Sequence = 100;
                    for (int i = 0; i < 8; i++) R.Value += "20.0 ohm;";
                    R.Value = R.Value.TrimEnd(';');
                    f21NSetting.cProperties.Add(R);

                    X.Name = "D21LOADIMP_REACTANCE";
                    X.Sequence = 101;
                    for (int i = 0; i < 8; i++) X.Value += "15.0 ohm;";
                    X.Value = X.Value.TrimEnd(';');
                    f21NSetting.cProperties.Add(X);
                }
            }
        }

        private void RemoveTargetFromPrologicin402Files()
        {
            if (Device.FileType == "4000" && Device.FileVersion == "402")
            {
                var cSettings = vGroups.ContainsKey(SettingInfoGroupName) ? vGroups[SettingInfoGroupName] : null;

                // Matches every setting whose name begins with PL; for each, only the first
                // property whose name ends in TARGET is removed.
                var cPrologicSettings = cSettings?.vSettingObject.Where(x => x.GetName().StartsWith("PL")).ToList();

                if (cPrologicSettings != null)
                {
                    foreach (SettingObject setting in cPrologicSettings)
                    {
                        var TARGETSetting = setting.cProperties.Where(x => x.Name.EndsWith("TARGET")).FirstOrDefault();

                        if(TARGETSetting != null)
                        {
                            setting.cProperties.Remove(TARGETSetting);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Rewrites the LENGTH entries of Line Parameters to carry the unit named in the first
        /// SystemParameters setting; it returns unchanged when either property is absent, and
        /// leaves the value alone for units other than miles or km.
        /// </summary>
        private void UnitChangeFromSystemParametersToLine()
        {

            ParamInfo unit = null, length = null;

            var cSettings = vGroups.ContainsKey(SettingInfoGroupName) ? vGroups[SettingInfoGroupName] : null;

            var systemparameters = vGroups.ContainsKey("SystemParameters") ? vGroups["SystemParameters"] : null;

            if (systemparameters != null)
            {
                unit = (((systemparameters.vSettingObject.FirstOrDefault() as SettingObject).cProperties.Where(x => x.Name.EndsWith("_DISTANCE_UNITS")).FirstOrDefault()));

                length = ((cSettings?.vSettingObject.Where(x => x.GetName() == "Line Parameters").FirstOrDefault() as SettingObject)?.cProperties.Where(x => x.Name =="LENGTH").FirstOrDefault());

                if (unit == null || length == null)
                    return;

                if (unit.Value == "miles")
                {
                    string[] values = length.Value.Split(';');
                    for (int i = 0; i < values.Length; i++)
                    {
                        // Only the text before the first space is parsed, so an entry whose number
                        // is 10 gives 10 × 0.621371 = 6.21371, rounded to 6.21 and written as
                        // "6.21 miles".
                        string firstpart = values[i].Split(' ')[0];
                        double doublevalue = double.Parse(firstpart);// parse it as a double
                        double convertedvalue = System.Math.Round(doublevalue *  0.621371, 2);
                        values[i] = convertedvalue.ToString("0.00") + " miles";  // recompose with new value
                    }
                    length.Value = string.Join(";", values);
                }
                else if (unit.Value == "km")
                {
                    string[] values = length.Value.Split(';');
                    for (int i = 0; i < values.Length; i++)
                    {
                        // No numeric conversion here; each entry's text is kept and " km" is
                        // appended.
                        values[i] = values[i]  + " km";  // recompose with new value
                    }
                    length.Value = string.Join(";", values);
                }

            }
        }
        private void RemoveSOTFin401()
        {
            if (Device.FileType == "4000" && Device.FileVersion == "401")
            {
                var cSettings = vGroups.ContainsKey(SettingInfoGroupName) ? vGroups[SettingInfoGroupName] : null;

                var SOTFSettings = cSettings?.vSettingObject.Where(x => x.GetName() == "SOTF").FirstOrDefault() as SettingObject;

                // Removes the whole SOTF setting object from the group, not just its properties.
                if (cSettings != null && SOTFSettings !=null)
                {
                    cSettings.vSettingObject.Remove(SOTFSettings);
                }
            }
            

        }



    }
}
