/*
 * Tests that copy the script and data folders into a fresh temporary directory and make an empty
 * ComponentLauncher folder there the working directory. They then run the entry point of the
 * assembly that holds ScriptTest with command-line arguments, capturing what it prints. Each test
 * checks the result by reading data/persons.csv back through DBMapper, or by calling the
 * script-parsing helpers it inherits from ScriptTest.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Data;
using Xunit;

namespace ComponentLauncher.Tests
{
    public class ComponentLauncherTests : ScriptTest
    {
        /// <summary>
        /// A random name under the temp path; xUnit creates a new instance per test, so each test
        /// works on its own copy of the files.
        /// </summary>
        private string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public ComponentLauncherTests()
        {
            // Four levels up from the build output directory, where the script and data folders
            // are copied from.
            string source = Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "..");
            foreach (string folder in new[] { "script", "data" })
            {
                Directory.CreateDirectory(Path.Combine(root, folder));
                foreach (string file in Directory.GetFiles(Path.Combine(source, folder)))
                {
                    File.Copy(file, Path.Combine(root, folder, Path.GetFileName(file)));
                }
            }
            // The working directory is process-wide, so it ends up wherever the most recently
            // constructed test put it.
            Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(root, "ComponentLauncher")).FullName);
        }

        private string Launch(params string[] args)
        {
            var output = new StringWriter();
            // Redirecting Console lets the text the entry point prints be returned as a string.
            Console.SetOut(output);
            // The entry point is static, so the target is null; args is wrapped so the whole
            // string[] is passed as its single parameter.
            typeof(ScriptTest).Assembly.EntryPoint.Invoke(null, new object[] { args });
            return output.ToString();
        }

        private List<Dictionary<string, object>> Persons()
        {
            return new DBMapper().Load(Path.Combine(root, "data", "persons.csv"));
        }

        [Fact]
        public void HelpListsTheComponents()
        {
            string help = Launch("-h");
            Assert.Contains("# 0: VehicleAvailabilityModel.py", help);
            Assert.Contains("# 34: TripModeChoice.py", help);
        }

        [Fact]
        public void ScriptRunWritesAnAlternativeToItsOutput()
        {
            Launch("VehicleAvailabilityModel");
            // DBMapper turns numeric fields into double, so the drawn vehicle counts come back as
            // 0.0, 1.0 or 2.0.
            Assert.All(Persons(), person => Assert.Contains(person["Vehicles"], new object[] { 0.0, 1.0, 2.0 }));
        }

        [Fact]
        public void DominantLogsumChoosesTheZoneItFavours()
        {
            // The appended assignment runs after the script's own one, so LogsumCoefficient ends
            // up as 50 and the logsum term outweighs the rest of each utility.
            File.AppendAllText(Path.Combine(root, "script", "TourDestinationChoiceWork.py"), "\nLogsumCoefficient = 50\n");
            Launch("TourDestinationChoiceWork", "TourModeChoiceLogsum_Work");
            Assert.All(Persons(), person => Assert.Equal(person["Zone"], person["WorkZone"]));
        }

        [Fact]
        public void DictionaryHoldsTheScriptNames()
        {
            Dictionary<object, object> configuration = GenerateDictionaryFromScript("TourDestinationChoiceWork.py");
            Assert.Equal(new object[] { "Table", "Output", "Alternatives", "LogsumCoefficient" }, configuration.Keys);
            Assert.Equal("WorkZone", configuration["Output"]);
        }

        [Fact]
        public void ScriptThatDoesNotParseIsReported()
        {
            File.WriteAllText(Path.Combine(root, "script", "Broken.py"), "Table = (");
            Exception error = Assert.Throws<Exception>(() => GenerateFromScript("Broken.py"));
            Assert.Equal("Error parsing scriptFile Broken.py", error.Message);
        }

        [Fact]
        public void OrdinalsRunExactlyThoseComponents()
        {
            Launch("0", "1");
            // Running only components 0 and 1 adds exactly two columns after the five in the input
            // file.
            Assert.Equal("Id,Age,Income,Workers,Zone,Vehicles,CarSufficiency", string.Join(",", Persons()[0].Keys));
        }

        [Fact]
        public void NoArgumentsRunsEveryListedComponent()
        {
            Launch();
            Assert.Equal("Id,Age,Income,Workers,Zone,Vehicles,CarSufficiency,SchoolZone,IsWorker,UsualWorkZone,TransitPass,IsStudent,Pattern,UniversityZone,WorkZone,MandatoryTours,FirstTourPeriod,SecondTourPeriod,Escort,JointEligible,JointTours,JointZone,JointTourPeriod,NonMandatoryEligible,NonMandatoryTours,NonMandatoryZone,EscortZone,NonMandatoryPeriod,EscortPeriod,Stops,TourMode,SubTourEligible,SubTours,SubTourZone,SubTourPeriod,SubTourStops,SubTourMode,StopZone,StopPeriod,TripMode", string.Join(",", Persons()[0].Keys));
        }
    }
}
