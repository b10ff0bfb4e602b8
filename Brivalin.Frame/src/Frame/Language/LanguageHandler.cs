/*
 * A process-wide singleton that keeps a list of ILanguage objects. SetLanguage records the choice,
 * sets the UI culture of the calling thread and the default for new threads, and passes the
 * culture name to PageManager. It then calls Set on each registered object that still reports it
 * exists.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Threading;
using Brivalin.Frame.Page;

namespace Brivalin.Frame.Language
{
    /// <summary>
    /// Switches the UI language: the UI culture that DisplayName follows ("zh-CHS" or "en"), the titles and
    /// module texts of every open page, then each registered ILanguage.
    /// </summary>
    public class LanguageHandler
    {
        private static readonly LanguageHandler instance = new LanguageHandler();
        private readonly List<ILanguage> languages = new List<ILanguage>();

        public static LanguageHandler Instance
        {
            get { return instance; }
        }

        public static LanguageEnum CurrentLanguage { get; private set; }

        public void Registor(ILanguage language)
        {
            // Registering the same object twice keeps only one entry.
            if (!languages.Contains(language))
            {
                languages.Add(language);
            }
        }

        public void Unregistor(ILanguage language)
        {
            languages.Remove(language);
        }

        public void SetLanguage(LanguageEnum language)
        {
            CurrentLanguage = language;
            // Any value other than 中文 selects "en".
            string name = language == LanguageEnum.中文 ? "zh-CHS" : "en";
            CultureInfo culture = new CultureInfo(name);
            Thread.CurrentThread.CurrentUICulture = culture;
            CultureInfo.DefaultThreadCurrentUICulture = culture;
            PageManager.SetLanguage(name);
            // A copy of the list is walked, so Set may register or unregister objects without
            // breaking the loop. Objects whose IsExist returns false are skipped but stay
            // registered.
            foreach (ILanguage item in languages.ToArray())
            {
                if (item.IsExist())
                {
                    item.Set(language);
                }
            }
        }
    }
}
