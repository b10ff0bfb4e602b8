// Stand-in for DevExpress.Accessibility.TextEditAccessible: only named in editor registrations.
namespace DevExpress.Accessibility
{
    public partial class TextEditAccessible
    {
    }
}
