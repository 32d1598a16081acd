#pragma warning disable 1591

namespace CandleHDAndroid
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
    public partial class Resource
    {
        static Resource()
        {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }

        public static void UpdateIdValues()
        {
        }

        public partial class Attribute
        {

            static Attribute()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Attribute()
            {
            }
        }

        public partial class Drawable
        {

            // aapt resource value: 0x7f020000
            public const int AdColny = 2130837504;

            // aapt resource value: 0x7f020001
            public const int AdKo2 = 2130837505;

            // aapt resource value: 0x7f020002
            public const int AdLuke = 2130837506;

            // aapt resource value: 0x7f020003
            public const int Icon = 2130837507;
            
            static Drawable()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Drawable()
            {
            }
        }

        public partial class Id
        {

            // aapt resource value: 0x7f08004e
            public const int VideoView = 2131230798;

            // aapt resource value: 0x7f080050
            public const int ClickMeButton = 2131230800;

            static Id()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Id()
            {
            }
        }

        public partial class Layout
        {

            // aapt resource value: 0x7f030000
            public const int ActionBarSpinner = 2130903040;

            // aapt resource value: 0x7f030018
            public const int Main = 2130903064;
            
            static Layout()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Layout()
            {
            }
        }

        public partial class Raw
        {

            // aapt resource value: 0x7f050001
            public const int CandleSlukker = 2131034113;

            // aapt resource value: 0x7f050000
            public const int Loop = 2131034112;
            
            static Raw()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Raw()
            {
            }
        }

        public partial class String
        {

            // aapt resource value: 0x7f050002
            public const int AppName = 2131034114;

            // aapt resource value: 0x7f050001
            public const int Hello = 2131034113;

            // aapt resource value: 0x7f050000
            public const int TextName = 2131034112;
            
            static String()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private String()
            {
            }
        }
    }
}
#pragma warning restore 1591
