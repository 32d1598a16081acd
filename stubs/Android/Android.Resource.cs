// Stand-in for the Android platform: android.R, the platform's own resources that apps name.
namespace Android
{
    public sealed class Resource
    {
        public sealed class Attribute
        {
            public const int StatePressed = 16842919;
        }

        public sealed class Id
        {
            public const int Empty = 16908292;
            public const int List = 16908298;
            public const int Tabcontent = 16908305;
            public const int Tabhost = 16908306;
            public const int Tabs = 16908307;
            public const int Text1 = 16908308;
        }

        public sealed class Color
        {
            public const int Transparent = 17170445;
        }

        public sealed class Layout
        {
            public const int SimpleListItem1 = 17367043;
            public const int SimpleSpinnerItem = 17367048;
            public const int SimpleSpinnerDropDownItem = 17367049;
        }
    }
}
