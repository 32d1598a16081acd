#pragma warning disable 1591

namespace BarChart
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

        public partial class Id
        {

            // aapt resource value: 0x7f03000f
            public const int author = 2130903055;

            // aapt resource value: 0x7f030010
            public const int buttonInfo = 2130903056;

            // aapt resource value: 0x7f030011
            public const int buttonMore = 2130903057;

            // aapt resource value: 0x7f03000e
            public const int date = 2130903054;

            // aapt resource value: 0x7f030005
            public const int infoAuthorText = 2130903045;

            // aapt resource value: 0x7f030006
            public const int infoCommitText = 2130903046;

            // aapt resource value: 0x7f030007
            public const int infoLinkButton = 2130903047;

            // aapt resource value: 0x7f030001
            public const int infoMainProgressBar = 2130903041;

            // aapt resource value: 0x7f030002
            public const int infoMessageTextView = 2130903042;

            // aapt resource value: 0x7f030003
            public const int infoRevisionText = 2130903043;

            // aapt resource value: 0x7f030004
            public const int infoTimeText = 2130903044;

            // aapt resource value: 0x7f030000
            public const int info_Layout = 2130903040;

            // aapt resource value: 0x7f03000c
            public const int layoutInfo = 2130903052;

            // aapt resource value: 0x7f03000a
            public const int linearLayoutAds = 2130903050;

            // aapt resource value: 0x7f03000b
            public const int listView1 = 2130903051;

            // aapt resource value: 0x7f030009
            public const int loadingText = 2130903049;

            // aapt resource value: 0x7f030008
            public const int progressBar1 = 2130903048;

            // aapt resource value: 0x7f03000d
            public const int revision_number = 2130903053;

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

            // aapt resource value: 0x7f020000
            public const int Info = 2130837504;

            // aapt resource value: 0x7f020001
            public const int Main = 2130837505;

            // aapt resource value: 0x7f020002
            public const int list = 2130837506;

            static Layout()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Layout()
            {
            }
        }

        public partial class String
        {

            // aapt resource value: 0x7f040000
            public const int app_name = 2130968576;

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
