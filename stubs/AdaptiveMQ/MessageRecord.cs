// Stand-in for com.adaptiveMQ2.message.MessageRecord: a message body of string fields keyed by field number.
using System.Collections.Generic;

namespace com.adaptiveMQ2.message
{
    public class MessageRecord
    {
        private readonly Dictionary<short, string> fields = new Dictionary<short, string>();

        public void setString(short field, string value)
        {
            fields[field] = value;
        }

        public string getString(short field)
        {
            string value;
            return fields.TryGetValue(field, out value) ? value : null;
        }
    }
}
