namespace Brivalin.Quariro.Utils.Constants
{
    /// <summary>
    /// The precondition and action state of one module action, from the user's ACCESS records.
    /// </summary>
    public class ConditionConstants
    {
        public string PRECONDITION;

        public string ACTIONSSTATE;
    }
}
