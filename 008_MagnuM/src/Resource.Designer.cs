#pragma warning disable 1591

namespace MagnuM.UI.Droid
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

            // aapt resource value: 0x7f050000
            public const int AddBtn = 2131034112;

            // aapt resource value: 0x7f050001
            public const int AppSettingsItem_CheckBox = 2131034113;

            // aapt resource value: 0x7f050002
            public const int AppSettingsItem_Text = 2131034114;

            // aapt resource value: 0x7f050003
            public const int backBtn = 2131034115;

            // aapt resource value: 0x7f050004
            public const int buttonNoShutdown = 2131034116;

            // aapt resource value: 0x7f050005
            public const int buttonYesShutdown = 2131034117;

            // aapt resource value: 0x7f050006
            public const int carIMEIEdit = 2131034118;

            // aapt resource value: 0x7f050007
            public const int carIMEILbl = 2131034119;

            // aapt resource value: 0x7f050008
            public const int carNameEdit = 2131034120;

            // aapt resource value: 0x7f050009
            public const int carNameLbl = 2131034121;

            // aapt resource value: 0x7f05000a
            public const int carSecretKeyEdit = 2131034122;

            // aapt resource value: 0x7f05000b
            public const int carSecretKeyLbl = 2131034123;

            // aapt resource value: 0x7f05000c
            public const int carsListView = 2131034124;

            // aapt resource value: 0x7f05000d
            public const int codeText = 2131034125;

            // aapt resource value: 0x7f05000e
            public const int connectLayout = 2131034126;

            // aapt resource value: 0x7f05000f
            public const int delete = 2131034127;

            // aapt resource value: 0x7f050010
            public const int DemoBtn = 2131034128;

            // aapt resource value: 0x7f050011
            public const int detail = 2131034129;

            // aapt resource value: 0x7f050012
            public const int EnterPersonalCode_Code = 2131034130;

            // aapt resource value: 0x7f050013
            public const int enterPersonalCodeViewLayout = 2131034131;

            // aapt resource value: 0x7f050014
            public const int historyEmptyImg = 2131034132;

            // aapt resource value: 0x7f050015
            public const int historyEmptyLabel = 2131034133;

            // aapt resource value: 0x7f050016
            public const int historyImgView = 2131034134;

            // aapt resource value: 0x7f050017
            public const int historyItemDate = 2131034135;

            // aapt resource value: 0x7f050018
            public const int historyItemType = 2131034136;

            // aapt resource value: 0x7f050019
            public const int historyListView = 2131034137;

            // aapt resource value: 0x7f05001a
            public const int image = 2131034138;

            // aapt resource value: 0x7f05001b
            public const int itemtext = 2131034139;

            // aapt resource value: 0x7f05001c
            public const int ListView_AutoSettingsList = 2131034140;

            // aapt resource value: 0x7f05001d
            public const int main_list = 2131034141;

            // aapt resource value: 0x7f05001e
            public const int map = 2131034142;

            // aapt resource value: 0x7f05001f
            public const int moveDown = 2131034143;

            // aapt resource value: 0x7f050020
            public const int moveUp = 2131034144;

            // aapt resource value: 0x7f050021
            public const int number = 2131034145;

            // aapt resource value: 0x7f050022
            public const int phonesList = 2131034146;

            // aapt resource value: 0x7f050023
            public const int RelativeLayout1 = 2131034147;

            // aapt resource value: 0x7f050024
            public const int saveBtn = 2131034148;

            // aapt resource value: 0x7f050025
            public const int SensetivityView = 2131034149;

            // aapt resource value: 0x7f050026
            public const int settingsList = 2131034150;

            // aapt resource value: 0x7f050027
            public const int title = 2131034151;

            // aapt resource value: 0x7f050028
            public const int yourCarsLbl = 2131034152;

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
            public const int AppSettings = 2130903040;

            // aapt resource value: 0x7f030001
            public const int AppSettings_Item = 2130903041;

            // aapt resource value: 0x7f030002
            public const int CarDetailView = 2130903042;

            // aapt resource value: 0x7f030003
            public const int CarsView = 2130903043;

            // aapt resource value: 0x7f030004
            public const int EnterPersonalCodeView = 2130903044;

            // aapt resource value: 0x7f030005
            public const int header_phone = 2130903045;

            // aapt resource value: 0x7f030006
            public const int header_settings = 2130903046;

            // aapt resource value: 0x7f030007
            public const int HistoryView = 2130903047;

            // aapt resource value: 0x7f030008
            public const int list_phoneedit_item = 2130903048;

            // aapt resource value: 0x7f030009
            public const int ManipulationNavigationView = 2130903049;

            // aapt resource value: 0x7f03000a
            public const int ManipulationView = 2130903050;

            // aapt resource value: 0x7f03000b
            public const int MapView = 2130903051;

            // aapt resource value: 0x7f03000c
            public const int phones_settings = 2130903052;

            // aapt resource value: 0x7f03000d
            public const int section_event_row = 2130903053;

            // aapt resource value: 0x7f03000e
            public const int section_header = 2130903054;

            // aapt resource value: 0x7f03000f
            public const int section_route_row = 2130903055;

            // aapt resource value: 0x7f030010
            public const int SensorSettings_Item = 2130903056;

            // aapt resource value: 0x7f030011
            public const int SensorsSettings = 2130903057;

            // aapt resource value: 0x7f030012
            public const int SettingsView = 2130903058;

            // aapt resource value: 0x7f030013
            public const int SplashScreen = 2130903059;

            static Layout()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Layout()
            {
            }
        }

        public partial class Style
        {

            // aapt resource value: 0x7f040000
            public const int Theme_Splash = 2130968576;

            static Style()
            {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Style()
            {
            }
        }
    }
}
#pragma warning restore 1591
