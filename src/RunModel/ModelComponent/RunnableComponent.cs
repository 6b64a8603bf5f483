/*
 * A component configured from JSON that loads its Table CSV, fills each row, and saves the table
 * back. For every row it first evaluates each Columns expression in Python and stores the result
 * in the row. If Output is set, it then draws one of the Alternatives by logit probability.
 * Utilities evaluates each alternative's Python expression and adds LogsumCoefficient times the
 * logsum of an attached TourModeChoiceLogit. Use must be called before Run.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Data;
using ModelEngine;
using ModelFramework;

namespace ModelComponent
{
    public class RunnableComponent : IRunnableComponent, ILogsumUser
    {
        protected Utils.Utils utils;
        private DBMapper dbMapper;
        private MonteCarlo monteCarlo;
        private PythonManager pythonManager;
        private string scriptDirectory;

        public string Component { get; set; }
        public string Table { get; set; }
        /// <summary>
        /// Initialised empty so a configuration without Columns still runs; Alternatives has no
        /// default, so setting Output without Alternatives fails in Run.
        /// </summary>
        public Dictionary<string, string> Columns { get; set; } = new Dictionary<string, string>();
        public string Output { get; set; }
        public Dictionary<string, string> Alternatives { get; set; }
        public double LogsumCoefficient { get; set; }
        public TourModeChoiceLogit TourModeChoiceLogsum { get; set; }

        public void Use(DBMapper dbMapper, MonteCarlo monteCarlo, Utils.Utils utils, PythonManager pythonManager, string scriptDirectory)
        {
            this.dbMapper = dbMapper;
            this.monteCarlo = monteCarlo;
            this.utils = utils;
            this.pythonManager = pythonManager;
            this.scriptDirectory = scriptDirectory;
        }

        public void Run()
        {
            string tableFile = Path.Combine(scriptDirectory, Table);
            List<Dictionary<string, object>> rows = dbMapper.Load(tableFile);
            foreach (var row in rows)
            {
                foreach (var column in Columns)
                {
                    // Results go into the row at once, so later expressions and the utilities can
                    // read earlier columns.
                    row[column.Key] = pythonManager.Evaluate(column.Value, row);
                }
                if (Output != null)
                {
                    // Utilities walks Alternatives in the same order, so the drawn index selects
                    // the matching key; for example utilities [0, ln 3] give probabilities [0.25,
                    // 0.75].
                    int chosen = monteCarlo.Draw(utils.LogitProbabilities(Utilities(row)));
                    // A numeric key such as "1" is stored as 1.0, matching how DBMapper loads
                    // numbers.
                    row[Output] = DBMapper.ToValue(Alternatives.Keys.ElementAt(chosen));
                }
            }
            dbMapper.Save(tableFile, rows);
        }

        /// <summary>
        /// each alternative's utility, computed with that alternative in the row under the Output name
        /// </summary>
        protected List<double> Utilities(Dictionary<string, object> row)
        {
            var utilities = new List<double>();
            foreach (var alternative in Alternatives)
            {
                // This leaves the row holding the last alternative, which Run then overwrites with
                // the drawn one.
                row[Output] = DBMapper.ToValue(alternative.Key);
                // Wrapping in float() makes an integer result come back as a double, so the cast
                // works.
                double utility = (double)pythonManager.Evaluate("float(" + alternative.Value + ")", row);
                if (TourModeChoiceLogsum != null)
                {
                    utility += LogsumCoefficient * TourModeChoiceLogsum.Logsum(row);
                }
                utilities.Add(utility);
            }
            return utilities;
        }
    }
}
