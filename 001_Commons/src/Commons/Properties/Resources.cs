// The project's resources class is A.Resources (A/Resources.Designer.cs). Callers read it under three
// other names; these subclasses give those names its static members.
namespace Commons.Properties
{
    internal class Resources : A.Resources
    {
    }
}

namespace Commons
{
    internal class Images : A.Resources
    {
    }

    internal class TEXTINFOS : A.Resources
    {
    }
}
