// The support library's namespaces that the apps import without naming a type of them.
namespace Android.Support.V4.Widget
{
    class Imported
    {
    }
}

namespace Android.Support.V7.View
{
    class Imported
    {
    }
}

namespace Android.Support.V7.Widget
{
    class Imported
    {
    }
}
