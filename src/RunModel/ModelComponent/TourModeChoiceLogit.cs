/*
 * A mode-choice component whose logsum over its alternatives other components add to their
 * utilities.
 */
using System.Collections.Generic;

namespace ModelComponent
{
    public class TourModeChoiceLogit : RunnableComponent
    {
        public double Logsum(Dictionary<string, object> row)
        {
            // Passing a copy keeps Utilities from writing Output into the caller's row.
            return utils.Logsum(Utilities(new Dictionary<string, object>(row)));
        }
    }
}
