/*
 * Logit helpers: the logsum is the log of the sum of exp(utility), and subtracting it turns
 * utilities into probabilities.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Utils
{
    public class Utils
    {
        public List<double> LogitProbabilities(IList<double> utilities)
        {
            double logsum = Logsum(utilities);
            // exp(u − logsum) equals exp(u) divided by the sum, so for example [0, 0] gives [0.5,
            // 0.5].
            return utilities.Select(utility => Math.Exp(utility - logsum)).ToList();
        }

        public double Logsum(IList<double> utilities)
        {
            return Math.Log(utilities.Sum(utility => Math.Exp(utility)));
        }
    }
}
