namespace Brivalin.Frame.Language
{
    /// <summary>
    /// 语言接口
    /// </summary>
    public interface ILanguage
    {
        /// <summary>
        /// Switches the interface to the given language.
        /// </summary>
        void Set(LanguageEnum language);

        /// <summary>
        /// Tells whether language data exists for use.
        /// </summary>
        bool IsExist();
    }
    /// <summary>
    /// 语言
    /// </summary>
    public enum LanguageEnum
    {
        /// <summary>
        /// 英文
        /// </summary>
        English = 0,
        /// <summary>
        /// 中文
        /// </summary>
        中文 = 1
    }

}
