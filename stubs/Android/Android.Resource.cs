// Stand-in for the Android platform: android.R, the platform's own resources that apps name.
namespace Android
{
    public sealed class Resource
    {
        public sealed class Id
        {
            public const int Text1 = 16908308;
        }

        public sealed class Layout
        {
            public const int SimpleListItem1 = 17367043;
            public const int SimpleSpinnerItem = 17367048;
            public const int SimpleSpinnerDropDownItem = 17367049;
        }
    }
}
