// Stand-in for Galvefen.Foundation.Message: the GalvefenMsg<T> envelope of every DAL reply and the MsgHelper serializer (JSON).
using Newtonsoft.Json;

namespace Galvefen.Foundation.Message
{
    public class MsgHeader
    {
        // "0000" means success; any other code is a message key of the server.
        public string Code { get; set; }
    }

    public class GalvefenMsg<T>
    {
        public GalvefenMsg()
        {
            Header = new MsgHeader();
        }

        public MsgHeader Header { get; set; }
        public T Body { get; set; }
    }

    public static class MsgHelper
    {
        public static string Serializer<T>(T obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static T Deserialize<T>(string text)
        {
            return JsonConvert.DeserializeObject<T>(text);
        }
    }
}
