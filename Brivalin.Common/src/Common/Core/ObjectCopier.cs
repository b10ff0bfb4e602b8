using Newtonsoft.Json;

namespace Brivalin.Common.Core
{
    /// <summary>
    /// Deep copies of model objects, through a JSON round trip of their public members.
    /// </summary>
    public static class ObjectCopier
    {
        public static T Clone<T>(T source)
        {
            if (source == null)
            {
                return default(T);
            }
            return JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(source));
        }
    }
}
