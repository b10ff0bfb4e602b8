namespace Brivalin.Frame.Page
{
    /// <summary>
    /// Saved position of a container or a popped-out page window.
    /// </summary>
    [System.Xml.Serialization.XmlType("Location")]
    public class BrivalinLocation
    {
        public BrivalinLocation()
        {
        }

        public BrivalinLocation(int x, int y)
        {
            X = x;
            Y = y;
        }

        [System.Xml.Serialization.XmlAttribute]
        public int X { get; set; }

        [System.Xml.Serialization.XmlAttribute]
        public int Y { get; set; }
    }
}
