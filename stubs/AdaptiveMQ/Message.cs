// Stand-in for com.adaptiveMQ2.message.Message: one message of the adaptiveMQ2 client, its topic and its body.
namespace com.adaptiveMQ2.message
{
    public class Message
    {
        public string Destination { get; set; }

        public object MessageBody { get; set; }
    }
}
