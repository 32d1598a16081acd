// Namespaces the apps import without naming a type of them.
namespace Android.Speech
{
    class Imported
    {
    }
}

namespace Android.Speech.Tts
{
    class Imported
    {
    }
}

namespace Android.Views.InputMethods
{
    class Imported
    {
    }
}

namespace Android.Hardware
{
    class Imported
    {
    }
}
