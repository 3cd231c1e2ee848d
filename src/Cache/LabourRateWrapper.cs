/*
 * Wraps one Labour_Rate object in a public field set by the constructor.
 */
namespace Allafen.Cache
{
    internal class LabourRateWrapper
    {
        public Allafen.Objects.Labour_Rate labourRate;
        public LabourRateWrapper(Allafen.Objects.Labour_Rate labourRate)
        {
            this.labourRate = labourRate;
        }
    }
}
