namespace Brivalin.Quariro.Utils.Public.Objects
{
    /// <summary>
    /// A caption in English and Chinese; DisplayCaption follows the client's language (English unless CN).
    /// </summary>
    public class LanguageObject
    {
        public LanguageObject(string enCaption, string cnCaption)
        {
            ENCaption = enCaption;
            CNCaption = cnCaption;
        }

        public string ENCaption { get; set; }

        public string CNCaption { get; set; }

        public string DisplayCaption
        {
            get { return EnvDef.CurrentLanguageType == LanguageType.CN ? CNCaption : ENCaption; }
        }
    }
}
