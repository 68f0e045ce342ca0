/*
 * Covers the data items: a new control unit's programs, type switching and change events; valve
 * head naming, temperature text and error reporting; when a configuration counts as initialized
 * and what survives DataContractSerializer; and how CsvParser splits text into a name and fields.
 * Each test builds its own objects. Only the valve head tests change shared state, the thread
 * culture.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Threading;
using HomeControl.Constants.Enumerations;
using HomeControl.DataItems;
using HomeControl.DataItems.IoT;
using HomeControl.DataItems.WeldaNix;
using Xunit;

namespace HomeControl.Tests
{
    public class ControlUnitTests
    {
        [Fact]
        public void NewUnitHas22ProgramsOf7DaysWith6Steps()
        {
            List<ProgramScheduler> programs = new WeldaNixControlUnit().Programs;

            // Programs are expected to be named Prg.1 to Prg.22, in that order.
            Assert.Equal(Enumerable.Range(1, 22).Select(i => "Prg." + i), programs.Select(p => p.Name));
            Assert.All(programs, p => Assert.Equal(7, p.Days.Count));
            Assert.All(programs.SelectMany(p => p.Days), d => Assert.Equal(6, d.Steps.Count));
        }

        /// <summary>
        /// Type byte 0 gives PH+ with the output enabled, 1 gives PH- with it disabled, and any
        /// other value, such as 2, gives undefined with the name "?".
        /// </summary>
        [Theory]
        [InlineData(0, ControlUnitTypeEnum.php, "PH+", true)]
        [InlineData(1, ControlUnitTypeEnum.phm, "PH-", false)]
        [InlineData(2, ControlUnitTypeEnum.undefined, "?", false)]
        public void UpdateCjTypeSetsTypeNameAndOutput(byte type, ControlUnitTypeEnum cjType, string name, bool pkEnable)
        {
            WeldaNixControlUnit cj = new WeldaNixControlUnit();
            cj.UpdateCjType(type);

            Assert.Equal(cjType, cj.CjType);
            Assert.Equal(name, cj.Name);
            Assert.Equal(pkEnable, cj.Pk.Enable);
        }

        [Fact]
        public void SetterRaisesUpdateStatusNamingTheProperty()
        {
            WeldaNixControlUnit cj = new WeldaNixControlUnit();
            ModuleChangedStateEventArgs raised = null;
            cj.UpdateStatus += (sender, e) => raised = (ModuleChangedStateEventArgs)sender;

            // Any assignment works; 12 only has to trigger the setter.
            cj.MinimalAllowedTemperature = 12;

            Assert.Equal(DeviceTypeEnum.controlUnit, raised.Module);
            Assert.Equal(nameof(cj.MinimalAllowedTemperature), raised.PropertyName);
        }
    }

    /// <summary>
    /// The shared collection keeps these tests from running alongside the language tests, which
    /// also change culture and the registry.
    /// </summary>
    [Collection("Registry and culture")]
    public class ValveHeadTests
    {
        [Fact]
        public void NameAndTemperatureText()
        {
            // The invariant culture makes 21.5 print with a dot whatever the machine's settings.
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            ModuleHd hd = new ModuleHd(3) { ActTemp = 21.5 };

            Assert.Equal("HD 3", hd.DeviceName);
            Assert.Equal("21.5", hd.ActTempString);
            // With RequestStatus set, the temperature text becomes the placeholder "--.-" instead
            // of the value.
            hd.CommunicationTags.RequestStatus = true;
            Assert.Equal("--.-", hd.ActTempString);
        }

        [Fact]
        public void UpdateStatusCarriesCommError()
        {
            ModuleHd hd = new ModuleHd(3);
            ModuleChangedStateEventArgs raised = null;
            hd.UpdateStatus += (sender, e) => raised = (ModuleChangedStateEventArgs)sender;

            // Assigning Properties raises UpdateStatus, and its CommError is expected to come
            // through as ComError, together with the module's name and address.
            hd.Properties = new EbModuleProperties { CommError = true };

            Assert.True(raised.ComError);
            Assert.Equal(DeviceTypeEnum.hd, raised.Module);
            Assert.Equal("HD 3", raised.ModuleName);
            Assert.Equal(3, raised.ModuleAddress);
            Assert.Equal(nameof(hd.Properties), raised.PropertyName);
        }
    }

    public class ConfigurationTests
    {
        [Fact]
        public void InitIsDoneOnlyWhenNoFlagNorProgramIsPending()
        {
            WeldaNixControlUnit cj = new WeldaNixControlUnit();
            ConfigurationDataItem configuration = new ConfigurationDataItem { Cj = cj };
            // Seven flags are cleared but ZjistitKonfigurovanePrvky is left set, so InitIsDone
            // must still be false.
            cj.ZjistitKonecDovolene = cj.ZjistitMinimalniPovolenouTeplotu = cj.ZjistitMaximalniPovolenouTeplotu = false;
            cj.ZjistitOffsetHdVentilu = cj.ZjistitRezimRegulace = cj.ZjistitKomunikacniInterval = cj.ZjistitTypCj = false;
            Assert.False(configuration.InitIsDone);

            cj.ZjistitKonfigurovanePrvky = false;
            // Every flag is now clear, but program 0 is still pending, so one program with Init
            // set is enough to keep InitIsDone false.
            cj.Programs.Skip(1).ToList().ForEach(p => p.Init = false);
            Assert.False(configuration.InitIsDone);

            cj.Programs[0].Init = false;
            Assert.True(configuration.InitIsDone);
        }

        [Fact]
        public void SavedMembersSurviveDataContractSerializer()
        {
            ConfigurationDataItem configuration = new ConfigurationDataItem { Cj = new WeldaNixControlUnit() };
            configuration.Cj.Hd.Add(new ModuleHd(3) { DeviceName = "Kitchen" });
            // Indices 21, 6 and 5 are the last program, day and step, so the whole nested list
            // must be saved.
            configuration.Cj.Programs[21].Days[6].Steps[5].Temperature = 18;
            // Type 0 enables the output and sets the name to PH+; both are checked after reading
            // back.
            configuration.Cj.UpdateCjType(0);
            configuration.DatabaseSettings.SqlServerAddress = "localhost";
            DataContractSerializer serializer = new DataContractSerializer(typeof(ConfigurationDataItem));
            MemoryStream stream = new MemoryStream();

            serializer.WriteObject(stream, configuration);
            stream.Position = 0;
            ConfigurationDataItem read = (ConfigurationDataItem)serializer.ReadObject(stream);

            Assert.Equal("Kitchen", read.Cj.Hd.Single().DeviceName);
            // ActTemp was never set, so 0.0 is expected. The same N1 format is used on both sides
            // so the check holds in any culture.
            Assert.Equal($"{0.0:N1}", read.Cj.Hd.Single().ActTempString);
            Assert.Equal("Prg.22", read.Cj.Programs[21].Name);
            Assert.Equal(18, read.Cj.Programs[21].Days[6].Steps[5].Temperature);
            Assert.True(read.Cj.Pk.Enable);
            Assert.Equal("PH+", read.Cj.Name);
            Assert.Equal("localhost", read.DatabaseSettings.SqlServerAddress);
        }
    }

    public class CsvParserTests
    {
        [Fact]
        public void ReadsNameAndFieldsSkippingLinesWithoutValue()
        {
            // The line "novalue" has no "=" and is expected to be dropped, leaving two fields.
            CsvDataItem item = new CsvParser().GetCsvDataFromString(@"sendcurrentvalues\r\nt=21.5\r\nnovalue\r\nrh=40");

            Assert.Equal("sendcurrentvalues", item.Name);
            Assert.Equal(new[] { "t", "rh" }, item.Data.Select(f => f.FieldName));
            Assert.Equal(new[] { "21.5", "40" }, item.Data.Select(f => f.Value));
        }

        [Fact]
        public void EmptyInputAndSingleLine()
        {
            // Empty input gives the name "empty source data". A single line such as "t=1" gives an
            // empty name and no fields.
            Assert.Equal("empty source data", new CsvParser().GetCsvDataFromString("").Name);
            CsvDataItem single = new CsvParser().GetCsvDataFromString("t=1");
            Assert.Equal("", single.Name);
            Assert.Empty(single.Data);
        }
    }
}
