/*
 * Command-line launcher that builds model components from Python configuration scripts and runs
 * them. It runs a single script, a script paired with a logsum script, or a contiguous range of
 * rows from a fixed ordered list. Main picks the mode from the arguments. The range mode goes
 * through RunAll, which walks GetComponentList and sends one-entry rows to RunComponentForScript
 * and two-entry rows to RunComponentWithLogsums. Components are built through the nested
 * DoScriptTest, and start, end and duration are printed to the console.
 */
using System;
using System.Collections.Generic;
using ModelComponent;

namespace ComponentLauncher
{
    class Program
    {
        /// <summary>
        /// Arguments are checked in this order: no arguments runs the whole list, a leading -h or
        /// /h in any case prints help, an integer first argument runs a range, and anything else is
        /// taken as a script name without its .py extension.
        /// </summary>
        static void Main(string[] args)
        {
            // Used only by the script-name mode at the end of Main; the range modes create their
            // own instance inside RunAll.
            var scriptTest = new DoScriptTest();
            DateTime testStart;
            if (args.Length == 0)
            {
                testStart = DateTime.Now;
                Console.WriteLine("Starting {0}", testStart.ToLongTimeString());
                // The full run spans index 0 through the last index inclusive, so the 35 rows of
                // the list give RunAll(0, 34).
                RunAll(0, GetComponentList().Count - 1);
                DateTime testEnd = DateTime.Now;
                Console.WriteLine("Ending {0}", testEnd.ToLongTimeString());
                Console.WriteLine("Duration: {0}", (testEnd - testStart).ToString());
                return;
            }
            else if (args.Length >= 1)
            {
                int index;
                if ((args[0].StartsWith("-h", StringComparison.CurrentCultureIgnoreCase))
                 || (args[0].StartsWith("/h", StringComparison.CurrentCultureIgnoreCase)))
                {
                    PrintHelp();
                    return;
                }
                // A numeric first argument selects a range, and a first argument that does not
                // parse falls through to the script-name mode below. The index must lie inside the
                // component list, because it is used directly to look up the name printed next.
                if (int.TryParse(args[0], out index))
                {
                    var componentList = GetComponentList();
                    testStart = DateTime.Now;
                    // The end index defaults to the last row and is inclusive, so "3 7" runs rows
                    // 3 through 7 and "3" runs row 3 through the end.
                    int endIndex = componentList.Count - 1;
                    Console.WriteLine("Starting at component {0} at time {1}", componentList[index][0], testStart.ToLongTimeString());
                    if (args.Length > 1)
                    {
                        int.TryParse(args[1], out endIndex);
                    }
                    Console.WriteLine("Running through component {0}", componentList[endIndex][0]);
                    RunAll(index, endIndex);
                    DateTime testEnd = DateTime.Now;
                    Console.WriteLine("Ending {0}", testEnd.ToLongTimeString());
                    Console.WriteLine("Overall Duration: {0}", (testEnd - testStart).ToString());
                    return;
                }
            }
            // In script mode the argument gets .py appended, so "StopGeneration" becomes
            // "StopGeneration.py".
            string script = args[0] + ".py";
            scriptTest.GenerateComponentFromScript(script);
            // A second argument names the logsum script whose component is attached to the main
            // one before it runs.
            if (args.Length > 1)
            {
                string logsumScript = args[1] + ".py";
                RunComponentWithLogsums(scriptTest, script, logsumScript);
            }
            else
            {
                RunComponentForScript(scriptTest, script);
            }
        }

        /// <summary>
        /// Builds a component from one script, runs it, and prints its type with the start time,
        /// end time and elapsed time. Returns the component after the run.
        /// </summary>
        private static IRunnableComponent RunComponentForScript(DoScriptTest scriptTest, string scriptFile)
        {
            IRunnableComponent component = scriptTest.GenerateComponentFromScript(scriptFile);
            DateTime now = DateTime.Now;
            Console.WriteLine("Running model component {0} @ {1}", component.GetType(), now);
            component.Run();
            DateTime end = DateTime.Now;
            Console.WriteLine("After Running model component {0} @ {1} = {2} elapsed time.", component.GetType(), end, end - now);
            return component;
        }

        /// <summary>
        /// Builds the main component and a second component from the logsum script, then hands the
        /// second to the first. Only the main component's Run is called here.
        /// </summary>
        private static IRunnableComponent RunComponentWithLogsums(DoScriptTest scriptTest, string mainScript, string logsumFile)
        {
            IRunnableComponent mainComponent = scriptTest.GenerateComponentFromScript(mainScript);
            // The logsum script must yield a TourModeChoiceLogit and the main script a component
            // implementing ILogsumUser, because the assignment below depends on both as casts
            // holding.
            var logsumComponent = scriptTest.GenerateComponentFromScript(logsumFile) as TourModeChoiceLogit;
            (mainComponent as ILogsumUser).TourModeChoiceLogsum = logsumComponent;
            var startTime = DateTime.Now;
            Console.WriteLine("Starting {0}: {1}", mainScript, startTime.ToLongTimeString());
            mainComponent.Run();
            DateTime endTime = DateTime.Now;
            Console.WriteLine("Ending {0}: {1}", mainScript, endTime.ToLongTimeString());
            Console.WriteLine("Duration: {0}", (endTime - startTime).ToString());
            return mainComponent;
        }

        /// <summary>
        /// The numbers printed in the component list come from the same list RunAll indexes, so
        /// they are the values to pass as n.
        /// </summary>
        private static void PrintHelp()
        {
            Console.WriteLine("Component Launcher help:");
            Console.WriteLine("Command line: ComponentLauncher help| scriptname | scriptname logsumscriptname| n | n n");
            Console.WriteLine(" where:");
            Console.WriteLine("   scriptname is name without .py");
            Console.WriteLine("   logsumscriptname is associated logsum for scriptname without .py");
            Console.WriteLine("   n is ordinal of first component to run (see list below)");
            Console.WriteLine("   second n is ordinal of last component to run (see list below)");
            Console.WriteLine("Component list:");
            int i = 0;
            foreach (var list in GetComponentList())
            {
                // Only the first script of each row is shown, even for rows that pair a component
                // with a logsum script.
                Console.WriteLine("# {0:G2}: {1}", i++, list[0]);
            }

        }

        /// <summary>
        /// Ordered run list in which each row holds a main script and, for some components, a
        /// second entry that is passed along as the logsum script. Numeric arguments and RunAll
        /// address rows by position, so inserting a row shifts the number of every later row.
        /// </summary>
        private static List<List<string>> GetComponentList()
        {
            List<List<string>> runList = new List<List<string>>();
            runList.Add( new List<string>(new string[] {"VehicleAvailabilityModel.py"}));
            runList.Add( new List<string>(new string[] {"VehicleAvailabilityModelPostProcessor.py"}));
            runList.Add( new List<string>(new string[] {"SchoolLocationConstrChoice.py"}));
            runList.Add( new List<string>(new string[] {"WorkplaceLocationChoiceModelPreProcessor.py"}));
            runList.Add( new List<string>(new string[] {"UsualWorkplaceLocationChoiceModel.py","UsualWorkplaceLocationTourModeChoiceLogsumModel.py"}));
            runList.Add( new List<string>(new string[] {"PassModels.py"}));
            runList.Add( new List<string>(new string[] {"DailyActivityPatternModelPreProcessor.py"}));
            runList.Add( new List<string>(new string[] {"DailyActivityPatternModel.py"}));
            runList.Add( new List<string>(new string[] {"TourDestinationChoiceUniversity.py","TourModeChoiceLogsum_SchoolLocation.py"}));
            runList.Add( new List<string>(new string[] {"TourDestinationChoiceWork.py","TourModeChoiceLogsum_Work.py"}));
            runList.Add( new List<string>(new string[] {"MandatoryTourTimeOfDayChoiceModelPreProcessor.py"}));
            runList.Add( new List<string>(new string[] {"TourTimeOfDayDAPFirstTours.py"}));
            runList.Add( new List<string>(new string[] {"TourTimeOfDayDAPSecondTours.py"}));
            runList.Add( new List<string>(new string[] {"SchoolEscortModel.py"}));
            runList.Add( new List<string>(new string[] {"FullyJointTourPreProcessor.py"}));
            runList.Add( new List<string>(new string[] {"FullyJointTour.py"}));
            runList.Add( new List<string>(new string[] {"FullyJointTourDestinationChoice.py","TourModeChoiceLogsum_FullyJoint.py"}));
            runList.Add( new List<string>(new string[] {"FullyJointTourTimeOfDay.py"}));
            runList.Add( new List<string>(new string[] {"IndividualNonMandatoryPreProcessor.py"}));
            runList.Add( new List<string>(new string[] {"IndividualNonMandatory.py"}));
            runList.Add( new List<string>(new string[] {"IndividualNonMandatoryTourDestinationChoice.py", "TourModeChoiceLogsum_IndividualNonMandatory.py"}));
            runList.Add( new List<string>(new string[] {"IndividualNonMandatoryEscortTourDestinationChoice.py", "TourModeChoiceLogsum_IndividualNonMandatory_Escort.py"}));
            runList.Add( new List<string>(new string[] {"TourTimeOfDayIndNonMandNonEscort.py"}));
            runList.Add( new List<string>(new string[] {"TourTimeOfDayIndNonMandEscort.py"}));
            runList.Add( new List<string>(new string[] {"StopGeneration.py"}));
            runList.Add( new List<string>(new string[] {"TourModeChoiceHomeBased.py"}));
            runList.Add( new List<string>(new string[] {"WorkBasedSubTourPreProcessor.py"}));
            runList.Add( new List<string>(new string[] {"WorkBasedSubTour.py"}));
            runList.Add( new List<string>(new string[] {"WorkBasedTourDestinationChoice.py", "TourModeChoiceLogsum_WorkBased.py"}));
            runList.Add( new List<string>(new string[] {"WorkBasedTourTimeOfDay.py"}));
            runList.Add( new List<string>(new string[] {"WorkBasedStopGeneration.py"}));
            runList.Add( new List<string>(new string[] {"WorkBasedTourModeChoice.py"}));
            runList.Add( new List<string>(new string[] {"StopDestination.py"}));
            runList.Add( new List<string>(new string[] {"StopTimeOfDay.py"}));
            runList.Add( new List<string>(new string[] {"TripModeChoice.py"}));
            return runList;
        }

        /// <summary>
        /// Runs rows index through endIndex inclusive and chooses the plain or logsum path by row
        /// length. An index outside the list throws when that row is read.
        /// </summary>
        private static void RunAll(int index, int endIndex)
        {
            var scriptTest = new DoScriptTest();
            var runList = GetComponentList();
            for (int i = index; i <= endIndex; i++)
            {
                // No newline is written here, so the component's own output continues this line
                // after the ordinal.
                Console.Write("(#{0}: ", i);
                if (runList[i].Count == 1)
                {
                    RunComponentForScript(scriptTest, runList[i][0]);
                }
                else
                {
                    RunComponentWithLogsums(scriptTest, runList[i][0], runList[i][1]);
                }
            }
        }

        /// <summary>
        /// Exposes the protected GenerateFromScript of ScriptTest so the static launcher methods
        /// can call it.
        /// </summary>
        public class DoScriptTest : ScriptTest
        {
            public IRunnableComponent GenerateComponentFromScript(string scriptFile)
            {
                return base.GenerateFromScript(scriptFile);
            }
        }
    }
}
