/*
 * Holds the client's user settings and saves them as indented JSON in setting.json, resolved
 * against the current working directory, using Newtonsoft.Json. The constructor supplies the
 * defaults. Json.NET builds the object through that parameterless constructor before it fills in
 * properties, so a property missing from the file keeps its default.
 */
using System.Collections.Generic;
using System.Drawing.Printing;
using System.IO;
using Newtonsoft.Json;

namespace DravoLio
{
    public class AppSetting
    {
        private const string FileName = "setting.json";

        public string DefaultPrinter { get; set; }

        public bool IsHeadOffice { get; set; }

        public bool UseNewSlipFormat { get; set; }

        public bool AutoFetchAwbOnSave { get; set; }

        public bool AutoFetchAWB { get; set; }
        public int AtuoFetchAWBDuration { get; set; }

        public List<ActiveCnNo> ActiveCnNos { get; set; } = new List<ActiveCnNo>();


        public AppSetting()
        {
            // A new PrinterSettings starts on the system default printer, so DefaultPrinter begins
            // as that printer's name.
            var printerSetting = new PrinterSettings();
            DefaultPrinter = printerSetting.PrinterName;
            IsHeadOffice = false;
            UseNewSlipFormat = true;
            AutoFetchAwbOnSave = true;
            AutoFetchAWB = true;
            AtuoFetchAWBDuration = 60000;
        }

        public static void SaveSettings(AppSetting setting)
        {
            File.WriteAllText(FileName, JsonConvert.SerializeObject(setting, Formatting.Indented));
        }

        public static AppSetting GetSettings()
        {
            // A missing file gives null rather than a default instance, so callers must handle
            // null. A malformed file makes the deserializer throw.
            return File.Exists(FileName)
                ? JsonConvert.DeserializeObject<AppSetting>(File.ReadAllText(FileName))
                : null;
        }
    }
}
