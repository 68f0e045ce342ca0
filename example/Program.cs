/*
 * Runs each library job once, in a fixed order, from the four command-line arguments. It lists
 * serial ports, sends one HTTP query to a device and parses the reply into a named set of fields,
 * then drives a control unit while recording its UpdateStatus events. Next it checks whether the
 * unit's configuration counts as initialized and round-trips that configuration through an XML
 * file. The culture is set last, so every text printed after that comes in the chosen language.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using HomeControl.Communication;
using HomeControl.Communication.Network;
using HomeControl.Constants.Enumerations;
using HomeControl.DataItems;
using HomeControl.DataItems.IoT;
using HomeControl.DataItems.WeldaNix;
using HomeControl.Languages;

namespace HomeControl.Example
{
    /// <summary>
    /// Calls each job of the three libraries once: mono Example.exe ADDRESS PORT COMMAND CULTURE
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            // All four arguments are needed; with fewer, the usage line is printed and the program
            // ends before touching ports, network or files.
            if (args.Length < 4)
            {
                Console.WriteLine("usage: mono Example.exe ADDRESS PORT COMMAND CULTURE, for example 127.0.0.1 8080 \"/sendcurrentvalues?t=21.5&rh=40\" cs-CZ");
                return;
            }

            SerialPortHelper ports = new SerialPortHelper();
            // The names are read once, so the printed count and the existence check work from the
            // same list. The && skips ExistSerialPort when there are no ports.
            string[] portNames = ports.SerialPortList().Select(p => p.PortName).ToArray();
            Console.WriteLine($"Serial ports: {ports.SerialPortCount} [{string.Join(", ", portNames)}], first exists: {portNames.Length > 0 && ports.ExistSerialPort(portNames[0])}");

            // int.Parse throws FormatException when PORT is not a number. COMMAND is sent as the
            // path, with its query string, so it must be quoted in the shell.
            string reply = new HcWebRequest().GetResponseFromDevice(args[0], int.Parse(args[1]), args[2]);
            CsvDataItem sensor = new CsvParser().GetCsvDataFromString(reply);
            Console.WriteLine($"Sensor '{sensor.Name}': {string.Join(", ", sensor.Data.Select(f => f.FieldName + "=" + f.Value))}");

            WeldaNixControlUnit cj = new WeldaNixControlUnit();
            string nameBefore = cj.Name;
            List<string> events = new List<string>();
            // The event arguments arrive as the sender, so the handler casts sender, not e, and
            // records only the property name.
            cj.UpdateStatus += (sender, e) => events.Add(((ModuleChangedStateEventArgs)sender).PropertyName);
            // Type 0 is expected to turn the unit into PH+ and enable its output. The handler
            // records every UpdateStatus raised along the way.
            cj.UpdateCjType(0);
            Console.WriteLine($"Control unit: {nameBefore} -> {cj.Name}, {cj.Programs.Count} programs, UpdateStatus: {string.Join(", ", events)}");

            ModuleHd hd = new ModuleHd(3) { ActTemp = 21.5 };
            Console.WriteLine($"Valve head: {hd.DeviceName} {hd.ActTempString}");

            cj.Hd.Add(hd);
            // A new unit starts with every Zjistit flag and every program's Init set, so
            // InitIsDone prints False here.
            ConfigurationDataItem configuration = new ConfigurationDataItem { Cj = cj };
            Console.Write($"InitIsDone: {configuration.InitIsDone}");
            // All eight flags here and each program's Init below must be cleared before InitIsDone
            // turns True. This stands in for the unit having answered every query.
            cj.ZjistitKonfigurovanePrvky = cj.ZjistitKonecDovolene = cj.ZjistitMinimalniPovolenouTeplotu = cj.ZjistitMaximalniPovolenouTeplotu = false;
            cj.ZjistitOffsetHdVentilu = cj.ZjistitRezimRegulace = cj.ZjistitKomunikacniInterval = cj.ZjistitTypCj = false;
            cj.Programs.ForEach(p => p.Init = false);
            Console.WriteLine($", once the unit has answered: {configuration.InitIsDone}");
            string file = Path.Combine(Path.GetTempPath(), "HomeControlConfiguration.xml");
            // Only DataMember values travel through the file; Init is IgnoreDataMember and is not
            // saved.
            DataContractSerializer serializer = new DataContractSerializer(typeof(ConfigurationDataItem));
            // File.Create overwrites any earlier file of the same name in the temp folder.
            using (FileStream stream = File.Create(file))
                serializer.WriteObject(stream, configuration);
            using (FileStream stream = File.OpenRead(file))
                configuration = (ConfigurationDataItem)serializer.ReadObject(stream);
            Console.WriteLine($"Read back from {file}: {configuration.Cj.Name} with valve head {configuration.Cj.Hd[0].DeviceName}");

            // Setting the culture also saves a language number in the registry. An unsupported
            // culture falls back to US English, as the language tests expect.
            LanguageMethods.CurrentCultureInfo = new CultureInfo(args[3]);
            Console.WriteLine($"Language: {LanguageMethods.CurrentCultureInfo.Name}");
            foreach (OperatingModesEnum mode in Enum.GetValues(typeof(OperatingModesEnum)))
                Console.WriteLine($"  {mode}: {GeneralTexts.OperatingModeDescription(mode)}");
            // Day indices 0 to 6 give Monday through Sunday.
            Console.WriteLine("  " + string.Join(", ", Enumerable.Range(0, 7).Select(GeneralTexts.DayName)));
            Console.WriteLine($"  Output off: {GeneralTexts.OutputText(false)}");
            Console.WriteLine($"Translation checks (empty is fine): count '{LanguageMethods.CheckStringResourcesCount()}', keys '{LanguageMethods.CheckDictionary()}'");
        }
    }
}
