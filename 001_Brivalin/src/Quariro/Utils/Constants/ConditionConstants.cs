// The precondition and action state of one module action, from the user's ACCESS records.
namespace Brivalin.Quariro.Utils.Constants
{
    public class ConditionConstants
    {
        public string PRECONDITION;

        public string ACTIONSSTATE;
    }
}
