/*
 * Maps the Language environment entry to a LanguageType.
 */
using System;
using Brivalin.Common;
using Brivalin.Quariro.Utils.Public.Objects;

namespace Brivalin.Quariro.Utils.Public
{
    /// <summary>
    /// The client's language, taken from the "Language" entry of the LocalEnv system environment.
    /// </summary>
    public static class EnvDef
    {
        public static LanguageType CurrentLanguageType
        {
            get
            {
                // Read again on every access, so a changed entry takes effect on the next read.
                string language = LocalEnv.SystemEnv.GetEnvironment(Common.Constant.LANGUAGEKEY);
                if (string.Equals(language, Common.Constant.LANGUAGECN, StringComparison.OrdinalIgnoreCase))
                {
                    return LanguageType.CN;
                }
                if (string.Equals(language, Common.Constant.LANGUAGEEN, StringComparison.OrdinalIgnoreCase))
                {
                    return LanguageType.EN;
                }
                // A missing entry or any other value gives UNKnown. Both matches above ignore
                // case.
                return LanguageType.UNKnown;
            }
        }
    }
}
