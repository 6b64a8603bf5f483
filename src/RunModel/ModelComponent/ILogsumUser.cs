/*
 * Lets a component receive the mode-choice logit whose logsum it adds to its utilities.
 */
namespace ModelComponent
{
    public interface ILogsumUser
    {
        TourModeChoiceLogit TourModeChoiceLogsum { set; }
    }
}
