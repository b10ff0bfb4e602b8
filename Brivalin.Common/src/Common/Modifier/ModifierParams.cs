namespace Brivalin.Common.Modifier
{
    /// <summary>
    /// What a modifier is looked up by: user, instrument (offer group), currency pair and price component.
    /// </summary>
    public class ModifierParams
    {
        public string UserName { get; set; }

        public string Instrument { get; set; }

        public string CcyPair { get; set; }

        public ModifierType ModifierType { get; set; }
    }
}
