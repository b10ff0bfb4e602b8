/*
 * An AutoStop XML entry; all its data comes from MethodBase in Brivalin.Frame.Utils.
 */
using System.Xml.Serialization;
using Brivalin.Frame.Utils;

namespace Brivalin.Frame.Login
{
    [XmlType("AutoStop")]
    public class AutoStopObject : MethodBase
    {
       
    }
}
