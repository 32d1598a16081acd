/*
 * Builds an Android screen that shows a car's status and its command buttons, all driven by
 * ManipulationViewModel. OnCreate derives a scale factor from the shorter screen side divided by
 * 320. It creates indicator images, text labels and buttons in code, registers each one with a
 * view-model helper, and then places every view with absolute margins inside a RelativeLayout.
 * Helper callbacks swap bitmaps or text on the UI thread, and button helpers change a button's
 * picture or hide it depending on its command value. A panel of additional commands slides in from
 * the right, either dragged by a handle or moved by the view model's visibility event, and is
 * animated by a timer that steps its left margin.
 */
using System;
using System.Linq;
using System.Timers;
using System.Collections.Generic;

using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Android.Graphics.Drawables;

using Cirrious.CrossCore;
using Cirrious.MvvmCross.Binding.BindingContext;

using MagnuM.Core;
using MagnuM.Core.Enums;
using MagnuM.Core.Helpers;
using MagnuM.Core.Services;
using MagnuM.Core.Extensions;
using MagnuM.Core.ViewModels;
using MagnuM.Core.Drawing;

using MagnuM.UI.Droid.Views;


namespace MagnuM.UI.Droid
{
    /// <summary>
    /// The activity is its own View.IOnTouchListener, so the drag handle registered in
    /// InitAdditionalCommandsView reports its touches to OnTouch below.
    /// </summary>
    [Activity(Label = "ManipulationView")]
    public class ManipulationView : BaseView<ManipulationViewModel>, View.IOnTouchListener
    {
        /// <summary>
        /// Converts 320-wide reference units to screen pixels; it stays 1.0 until OnCreate sets it,
        /// so the reference numbers in the fields below mean nothing on screen until OnCreate
        /// multiplies them.
        /// </summary>
        float m_scale = 1.0f;
        /// <summary>
        /// Top-left corner of the car picture, in reference units until OnCreate scales it (37 *
        /// 2.25 + 0.5 gives 83 on a 720-pixel-wide screen); every car indicator and car label is
        /// placed relative to this point.
        /// </summary>
        int m_carStartX = 37;
        int m_carStartY = 80;
        /// <summary>
        /// Origin of the top indicator row; RecalculateIndicatorsPosition centres the row
        /// horizontally on its own and uses the Y as the row's top margin and as the base for the
        /// balance and model labels.
        /// </summary>
        int m_topIndicatorsStartX = 29;
        int m_topIndicatorsStartY = 20;

        /// <summary>
        /// Area the layouts fit into; OnCreate sets the height to screen height minus 75 density
        /// units (1280 - 150 = 1130 at density 2) and the width to the screen width.
        /// </summary>
        int m_rootHeight = 775;
        int m_rootWidth = 480;

        // mainButtons                       
        private ImageButton m_topLeftButton;
        /// <summary>
        /// The five main buttons sit directly in _root; each one is also stored in its helper's Obj
        /// so ButtonHelperParamChanged can reach it later.
        /// </summary>
        private ImageButton m_topRightButton;

        private ImageButton m_centralButton;

        private ImageButton m_bottomLeftButton;
        private ImageButton m_bottomRightButton;           

        // additionalButtons
        private List<ImageButton> m_additionalButtons;

        /// <summary>
        /// Folder prefixes; an image name plus ".png" gives the normal picture and plus "_sel.png"
        /// the pressed picture.
        /// </summary>
        private static string m_mainBtnsImgPath = "Buttons/MainButtons/";
        private static string m_additionalBtnsImgPath = "Buttons/AdditionalButtons/";
            
        //Indicators
        private Dictionary<string, MultyImageView> m_topIndicators;

        /// <summary>
        /// Prefix for top indicator images; InitTopIndicator appends "indicator_" and the
        /// indicator's name.
        /// </summary>
        private static string m_topIndicatorsImgPath = "TopIndicators/";


        /// <summary>
        /// Prefix for car indicator images, combined in InitCarIndicator the same way as the top
        /// indicator prefix.
        /// </summary>
        private static string m_carIndicatorsImgPath = "CarIndicators/";

        // CarIndicators
        private TextView m_modelView;
        /// <summary>
        /// Text labels created by InitStringIndicators; their text comes only from the string
        /// helpers.
        /// </summary>
        private TextView m_balanceView;

        private TextView m_temperatureEngineView;
        private TextView m_temperatureInCarView;
        private TextView m_voltageMainView;

        /// <summary>
        /// Car outline picture; because of the order views are added, it is drawn above the hood,
        /// trunk and door indicators and below the other car indicators.
        /// </summary>
        private ImageView m_carBackgroud;
        private MultyImageView m_engineActiveView;
        private MultyImageView m_engineBlockedView;
        private MultyImageView m_akkumOffView;
        private MultyImageView m_hoodOpenedView;
        private MultyImageView m_trunkOpenedView;
        private MultyImageView m_driverDoorOpenedView;
        private MultyImageView m_driverDoor2OpenedView;
        private MultyImageView m_protectionView;
        private MultyImageView m_reforceView;
        private MultyImageView m_lightsView;

        // Additional Commands
        private RelativeLayout m_additionalCommandsView;
        /// <summary>
        /// Transparent layer the size of the root, placed under the panel; it is clickable only
        /// while the panel is open, so it swallows taps meant for the main buttons beneath.
        /// </summary>
        private View m_additionalCommandsViewBack;
        /// <summary>
        /// Panel left margin when closed; OnCreate sets it to the screen width, which puts the
        /// panel just past the right edge.
        /// </summary>
        private int m_defaultAdditionalCommandX = 320;
        /// <summary>
        /// Panel left margin when open; OnCreate computes it from m_moveWith before
        /// InitAdditionalCommandsView scales that field, so at scale 2.25 it is (int)(42 + 24.75) =
        /// 66.
        /// </summary>
        private int m_openAdditionalCommandX = 30;
        /// <summary>
        /// Width of the part of the drag handle that sticks out to the left of the panel;
        /// InitAdditionalCommandsView scales it once (42 becomes 94 at scale 2.25).
        /// </summary>
        private int m_moveWith = 42;
        /// <summary>
        /// Drag handle; its left margin always stays m_moveWith left of the panel's margin.
        /// </summary>
        ImageView m_moveAdditionalCommands;
        /// <summary>
        /// True while the panel rests at the closed position; OnTouch uses it to choose the
        /// position a drag starts from.
        /// </summary>
        private bool m_additionalCommandsHidden = true;

        // LogOut
        private ImageButton m_logOutBtn;

        /// <summary>
        /// Root RelativeLayout from the ManipulationView layout; everything is added here except
        /// the additional buttons and the log out button, which go into the panel.
        /// </summary>
        private ViewGroup _root;

        // Mave additional Commands
        bool m_startMoveAdditionalCommands = false;
        /// <summary>
        /// Raw screen coordinates of the Down event that started a drag; Move events measure their
        /// delta from it.
        /// </summary>
        Android.Graphics.Point m_startMovePoint;


        public ManipulationView()
        {
        }

        /// <summary>
        /// A back press runs the view model's log out command, and base.OnBackPressed is not
        /// called, so the default back handling does not happen.
        /// </summary>
        public override void OnBackPressed()
        {
            ViewModel.LogOutCommand.Execute();
        }

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            // The style service supplies the screen background here and the panel and text colours
            // later.
            IVisualStyle visualStyle = Mvx.Resolve<IVisualStyle>();
            this.SetBackgroundColor(visualStyle.MainBackgroundColor);
            // Create your application here
            SetContentView(Resource.Layout.ManipulationView);

            // Every later position is a RelativeLayout.LayoutParams margin measured inside this
            // root.
            _root = (ViewGroup)FindViewById(Resource.Id.RelativeLayout1);

            // Using the smaller side gives the same scale in either orientation; 720 x 1280 gives
            // 720 / 320 = 2.25.
            m_scale = Math.Min(ScreenHeight, ScreenWidth) / 320.0f;

            // car
            m_carStartX = (int)(m_carStartX * m_scale + 0.5);
            // The Y is reset to 70 reference units and rounded like X: (int)(70 * 2.25 + 0.5) =
            // 158.
            m_carStartY = 70; 
            m_carStartY = (int)(m_carStartY * m_scale + 0.5);

            // topIndicators
            m_topIndicatorsStartX = (int)(m_topIndicatorsStartX * m_scale);
            m_topIndicatorsStartY = 20; 
  
            // The closed panel starts exactly at the right screen edge, and the open panel leaves
            // the handle's width plus 11 reference units uncovered on the left.
            m_defaultAdditionalCommandX = ScreenWidth;
            m_openAdditionalCommandX = (int)(m_moveWith +  11*m_scale);
            // Example: 1280 - (int)(75 * 2.0) = 1130, the height used for the button grid and the
            // panel.
            m_rootHeight = ScreenHeight - (int)(75*Density);
            m_rootWidth = ScreenWidth;

            // Indicators are built before buttons because RecalculateIndicatorsPosition needs
            // every indicator and label to exist, and InitButtons scales m_moveWith only after
            // m_openAdditionalCommandX has been computed above.
            InitIndicators();            

            InitButtons();

            ManipulationViewModel model = ViewModel;

            // Called only after every indicator listener and button ParamChanged handler has been
            // attached.
            model.UpdateAllViewHelpers();            
            // Lets the view model open or close the panel; the handler starts the same animation
            // that a finished drag uses.
            model.ChangeAdditionnalCommandsVisible += OnChangeAdditionalCommandsVisible;
        }

        private void OnChangeAdditionalCommandsVisible(bool visible)
        {
            // true slides the panel to m_openAdditionalCommandX, false slides it back to the right
            // screen edge.
            if (visible){ShowAdditionalCommands();}
            else {HideAdditionalCommands();}
            
        }
              
        private void InitStringIndicators()
        {
            ManipulationViewModel model = ViewModel;
            // Each call creates a label, adds it to _root and registers it with its helper; the
            // fields are filled through out parameters.
            InitStringIndicator(out m_modelView, model.Model_ViewHelper);
            InitStringIndicator(out m_balanceView, model.Balance_ViewHelper);
            InitStringIndicator(out m_temperatureEngineView, model.TemperatureEngine_ViewHelper);
            InitStringIndicator(out m_temperatureInCarView, model.TemperatureInside_ViewHelper);
            InitStringIndicator(out m_voltageMainView, model.VoltageMain_ViewHelper);
        }

        private void InitStringIndicator(out TextView indicator, InteractiveViewHelper<string> helper)
        {
            indicator = new TextView(this);
            // The helper hands this view back to the callback as an object, which lets one handler
            // serve all five labels.
            helper.AddListener(indicator, OnStringIndicatorStateChanged);
            _root.AddView(indicator);
        }


        private void OnStringIndicatorStateChanged(object indicator, InteractiveViewHelper<string> helper)
        {
            var label = indicator as TextView;
            // Calls for anything that is not a TextView, or with no helper, are ignored.
            if (label == null || helper == null)
                return;

            // Views may only be changed on the UI thread; RunOnUiThread queues the text update
            // there whatever thread raised the callback.
            RunOnUiThread(() =>
            {
                label.Text = helper.Value;
            });
        }

        private void InitTopIndicators()
        {
			ManipulationViewModel model = ViewModel;
			// Passes a trace message to the view model before the indicators are built.
			model.CheckPointerAndTrace("ManipulationView, -> InitTopIndicators");           

            // Keyed by indicator name; Add throws ArgumentException on a repeated name, so each
            // name passed below must be unique.
            m_topIndicators = new Dictionary<string, MultyImageView>();
           
            // Each top indicator uses the default of one active image, so it shows a still picture
            // rather than frames.
            InitTopIndicator("ignition", model.Ignition_ViewHelper);
            InitTopIndicator("siren", model.Siren_ViewHelper);
            InitTopIndicator("servicemode", model.ServiceMode_ViewHelper);

			InitTopIndicator("additionalchannel_1", model.AdditionalChannel_1_ViewHelper);
			InitTopIndicator("additionalchannel_2", model.AdditionalChannel_2_ViewHelper);
			InitTopIndicator("additionalchannel_3", model.AdditionalChannel_3_ViewHelper);
			InitTopIndicator("ahj", model.AHJ_ViewHelper);
            
        }

        private void InitCarIndicators()
        {            
			ManipulationViewModel model = ViewModel;
			model.CheckPointerAndTrace("ManipulationView, -> InitCarIndicators");	
            // Add order decides drawing order in the RelativeLayout: these four are added before
            // the car outline, so the outline is drawn over them.
            InitCarIndicator(out m_hoodOpenedView, model.Hood_ViewHelper, "hood", 2);
            InitCarIndicator(out m_trunkOpenedView, model.Trunk_ViewHelper, "trunk", 2);
            InitCarIndicator(out m_driverDoorOpenedView, model.DoorDriver_ViewHelper, "driverDoor", 2);
            InitCarIndicator(out m_driverDoor2OpenedView, model.DoorPassenger_ViewHelper, "driverDoor2", 2);

            m_carBackgroud = new ImageView(this);
			// Loaded directly from resources and never changed by a helper.
			m_carBackgroud.SetImageBitmap(MagnuM.Core.Resources.Default.GetBitmap("CarIndicators/car_.png"));
            _root.AddView(m_carBackgroud);

            // Added after the outline, so these indicators are drawn on top of it.
            InitCarIndicator(out m_akkumOffView, model.BateryIsDisconnected_ViewHelper, "akkum", 2);
            InitCarIndicator(out m_lightsView, model.Lights_ViewHelper, "lights", 2);

            // Three active frames: "CarIndicators/indicator_engine_active_0.png" through
            // "_active_2.png", each lasting 0.5 / 3 ≈ 0.167 of the AnimationDuration unit.
            InitCarIndicator(out m_engineActiveView, model.EngineActive_ViewHelper, "engine", 3);
            // Engine blocked is added after engine active and shares its rectangle, so it is drawn
            // above it.
            InitCarIndicator(out m_engineBlockedView, model.EngineBlocked_ViewHelper, "engineBlocked", 2);
            InitCarIndicator(out m_protectionView, model.ProtectionActive_ViewHelper, "protection", 1);
            InitCarIndicator(out m_reforceView, model.AutoArm_ViewHelper, "reforce", 2);
        }

        /// <summary>
        /// Stores an image mask and a frame count in the helper's Params; OnIndicatorStateChanged
        /// reads them back to build file names when the state changes.
        /// </summary>
        private void InitCarIndicator(out MultyImageView indicator, InteractiveViewHelper<EIndicatorState> helper, string name, int activeImagesCount = 1)
        {
            indicator = new MultyImageView(this);
            // For "hood" the mask becomes "CarIndicators/indicator_hood".
            helper.Params = Tuple.Create(string.Format("{0}{1}{2}", m_carIndicatorsImgPath, "indicator_", name), activeImagesCount);
            helper.AddListener(indicator, OnIndicatorStateChanged);
            _root.AddView(indicator);
        }

        //==================Buttons

        private void InitButtons()
        {
            // The panel must exist first because the additional buttons are added into it; the
            // binding set collects every Click binding, and they take effect together at Apply.
            ManipulationViewModel model = ViewModel;
            InitAdditionalCommandsView();
            var bindingSet = this.CreateBindingSet<ManipulationView, ManipulationViewModel>();
            #region Init Buttons

            // Filling buttons
		            InitMainButton(bindingSet, out m_topLeftButton, model.TopLeft_ButtonHelper, "bg_topLeft", vmodel => vmodel.TopLeft_ButtonHelper.Command);
		            InitMainButton(bindingSet, out m_topRightButton, model.TopRight_ButtonHelper, "bg_topRight", vmodel => vmodel.TopRight_ButtonHelper.Command);

		            InitMainButton(bindingSet, out m_bottomLeftButton, model.BottomLeft_ButtonHelper, "bg_bottomLeft", vmodel => vmodel.BottomLeft_ButtonHelper.Command);
		            InitMainButton(bindingSet, out m_bottomRightButton, model.BottomRight_ButtonHelper, "bg_bottomRight", vmodel => vmodel.BottomRight_ButtonHelper.Command);

		            InitMainButton(bindingSet, out m_centralButton, model.Central_ButtonHelper, "bg_central", vmodel => vmodel.Central_ButtonHelper.Command);

					// The list order is the grid order used in RecalculateButtonsPosition: the
					// first button takes the bottom-right cell.
					m_additionalButtons = new List<ImageButton>();
		            ImageButton btn;
		            // The out value in btn is overwritten on each call; each button stays
		            // reachable through m_additionalButtons and its helper's Obj.
		            InitAdditionalButton(bindingSet, out btn, model.Additional_1_ButtonHelper, vmodel => vmodel.Additional_1_ButtonHelper.Command);
		            InitAdditionalButton(bindingSet, out btn, model.Additional_2_ButtonHelper, vmodel => vmodel.Additional_2_ButtonHelper.Command);
		            InitAdditionalButton(bindingSet, out btn, model.Additional_3_ButtonHelper, vmodel => vmodel.Additional_3_ButtonHelper.Command);
		            InitAdditionalButton(bindingSet, out btn, model.Additional_4_ButtonHelper, vmodel => vmodel.Additional_4_ButtonHelper.Command);

		            InitAdditionalButton(bindingSet, out btn, model.Additional_5_ButtonHelper, vmodel => vmodel.Additional_5_ButtonHelper.Command);
		            InitAdditionalButton(bindingSet, out btn, model.Additional_6_ButtonHelper, vmodel => vmodel.Additional_6_ButtonHelper.Command);
		            InitAdditionalButton(bindingSet, out btn, model.Additional_7_ButtonHelper, vmodel => vmodel.Additional_7_ButtonHelper.Command);
		            InitAdditionalButton(bindingSet, out btn, model.Additional_8_ButtonHelper, vmodel => vmodel.Additional_8_ButtonHelper.Command);

					InitAdditionalButton(bindingSet, out btn, model.Additional_9_ButtonHelper, vmodel => vmodel.Additional_9_ButtonHelper.Command);
					InitAdditionalButton(bindingSet, out btn, model.Additional_10_ButtonHelper, vmodel => vmodel.Additional_10_ButtonHelper.Command);
					InitAdditionalButton(bindingSet, out btn, model.Additional_11_ButtonHelper, vmodel => vmodel.Additional_11_ButtonHelper.Command);
					InitAdditionalButton(bindingSet, out btn, model.Additional_12_ButtonHelper, vmodel => vmodel.Additional_12_ButtonHelper.Command);

		            // The log out button lives in the panel with a fixed background from
		            // SetButtonBackground; no helper changes it.
		            m_logOutBtn = new ImageButton(this);
                    SetButtonBackground(m_logOutBtn, m_additionalBtnsImgPath + "LogOut");
		            bindingSet.Bind(m_logOutBtn).For("Click").To(vmodel => vmodel.LogOutCommand);
		            m_additionalCommandsView.AddView(m_logOutBtn);

	            // Applies all the Click bindings collected above in one step.
	            bindingSet.Apply();

	            // Add order sets stacking: the back layer sits over the indicators and main
	            // buttons, the panel over the back layer, and the handle on top of everything.
	            _root.AddView(m_additionalCommandsViewBack);
	            _root.AddView(m_additionalCommandsView);	           
	            _root.AddView(m_moveAdditionalCommands);

            #endregion
            // Runs after all buttons exist, because it assigns layout parameters to each of them.
            RecalculateButtonsPosition();
        }


        private void InitIndicators()
        {
            // Top indicators must exist before RecalculateIndicatorsPosition counts them, and the
            // string labels must exist before it styles them.
            InitTopIndicators();
            InitCarIndicators();
            InitStringIndicators();
            RecalculateIndicatorsPosition();
        }

        private void InitAdditionalCommandsView()
        {
            // Scales the handle width in place, so this must run only once; 42 * 2.25 truncates to
            // 94.
            m_moveWith = (int)(m_moveWith * m_scale);
            m_additionalCommandsView = new RelativeLayout(this);

            m_additionalCommandsViewBack = new View(this);
            // Covers the whole root area, so when it is clickable it intercepts taps anywhere
            // outside the panel and the handle.
            RelativeLayout.LayoutParams backLayoutParams = new RelativeLayout.LayoutParams(m_rootWidth, m_rootHeight);
            m_additionalCommandsViewBack.LayoutParameters = backLayoutParams;
            m_additionalCommandsViewBack.SetBackgroundColor(Color.Transparent);
            m_additionalCommandsViewBack.Clickable = false;

            RelativeLayout.LayoutParams additionalLayoutParams = new RelativeLayout.LayoutParams(m_rootWidth, m_rootHeight);
            // Left margin equal to the screen width starts the panel off screen; the negative
            // right margin lets it extend past the parent's right edge instead of being squeezed.
            additionalLayoutParams.LeftMargin = m_defaultAdditionalCommandX;
            additionalLayoutParams.RightMargin = -m_rootWidth;
            m_additionalCommandsView.LayoutParameters = additionalLayoutParams;
            IVisualStyle visualStyle = Mvx.Resolve<IVisualStyle>();
            m_additionalCommandsView.SetBackgroundColor(visualStyle.SecondBackgroundColor.ToColor());
            
            // Move additionalCommands
            m_moveAdditionalCommands = new ImageView(this);            
            // The handle is m_moveWith plus 11 reference units wide; at scale 2.25 that is 118 x
            // 238 pixels.
            RelativeLayout.LayoutParams moveAdditionalCommandsLayoutParams = new RelativeLayout.LayoutParams((int)(m_moveWith + 11 * m_scale), (int)( 106*m_scale));
            // Only m_moveWith pixels (94) of the handle show at the right edge, and the negative
            // right margin lets the remaining 24 pixels sit under the panel's edge.
            moveAdditionalCommandsLayoutParams.LeftMargin = m_defaultAdditionalCommandX - m_moveWith;
            moveAdditionalCommandsLayoutParams.RightMargin = (int)(-11 * m_scale);
            // m_rootHeight / 2 is integer division; with 1130 the top margin is (int)(565 - 292.5)
            // = 272.
            moveAdditionalCommandsLayoutParams.TopMargin = (int)(m_rootHeight / 2 - 130 * m_scale);
            m_moveAdditionalCommands.LayoutParameters = moveAdditionalCommandsLayoutParams;
            // Marked clickable so it keeps receiving the whole gesture; OnTouch handles the drag.
            m_moveAdditionalCommands.Clickable = true;
            Bitmap bitmap = MagnuM.Core.Resources.Default.GetBitmap("AdditionalCommands/additionalComandsMove.png");
            m_moveAdditionalCommands.SetImageBitmap(bitmap);
            m_moveAdditionalCommands.SetOnTouchListener(this);         
        }

        private void InitTopIndicator(string name, InteractiveViewHelper<EIndicatorState> helper, int activeImagesCount = 1)
        {
            MultyImageView indicator = new MultyImageView(this);
            // Example: "ignition" gives the mask "TopIndicators/indicator_ignition" and one active
            // image.
            helper.Params = Tuple.Create(string.Format("{0}{1}{2}", m_topIndicatorsImgPath, "indicator_", name), activeImagesCount);
            helper.AddListener(indicator, OnIndicatorStateChanged);
            // Stored by name so RecalculateIndicatorsPosition can count and place the visible
            // ones.
            m_topIndicators.Add(name, indicator);
            _root.AddView(indicator);
        }

		private void OnIndicatorStateChanged(object imgView, InteractiveViewHelper<EIndicatorState> helper)
        {
            MultyImageView indicator = imgView as MultyImageView;
            if (indicator == null || helper == null)
                return;

            // Params must be the tuple set in InitTopIndicator or InitCarIndicator; anything else
            // leaves the indicator unchanged.
            Tuple<string, int> tuple = helper.Params as Tuple<string, int>;
            if (tuple == null)
                return;

            string imageMask = tuple.Item1;
            int activeImagesCount = tuple.Item2;

            RunOnUiThread(() =>
            {
                List<Bitmap> bitmaps = new List<Bitmap>();

                // Every state shows the view except the final branch, which hides it again.
                indicator.Hidden = false;
                if (helper.Value == EIndicatorState.Active)
                {
                    // A single active image is loaded as mask + "_active.png" with no frame
                    // number.
                    if (activeImagesCount == 1)
                        bitmaps.Add(MagnuM.Core.Resources.Default.GetBitmap(imageMask + "_active.png"));
                    else
                        if (activeImagesCount > 1)
                        {

                            // Frames are numbered from 0; for a count of 2 the names are
                            // "_active_0.png" and "_active_1.png".
                            for (int i = 0; i < activeImagesCount; i++)
                            {
                                Bitmap bmp = MagnuM.Core.Resources.Default.GetBitmap(imageMask + "_active_" + i + ".png");
                                // A missing frame is replaced by "empty.png", so the frame count
                                // and timing stay as requested.
                                if (bmp == null)
                                    bmp = MagnuM.Core.Resources.Default.GetBitmap("empty.png");
                                bitmaps.Add(bmp);
                            }

                            // Spreads 0.5 across the frames, so one cycle lasts 0.5 whatever the
                            // count; a count of 3 gives 0.167 per frame.
                            indicator.AnimationDuration = 0.5f / activeImagesCount;
                        }
                }
                else
                    if (helper.Value == EIndicatorState.NotActive)
                        bitmaps.Add(MagnuM.Core.Resources.Default.GetBitmap(imageMask + "_notactive.png"));
                    else
                    {
                        // Any other state hides the indicator and re-centres the top row, since
                        // the number of visible top indicators may have dropped.
                        indicator.Hidden = true;
                        RecalculateIndicatorsPosition();
                    }

                // Hidden indicators, and active ones with a count of zero or less, receive an
                // empty list.
                indicator.SetBitmaps(bitmaps);
            });
        }


		private void InitMainButton(Cirrious.MvvmCross.Binding.BindingContext.MvxFluentBindingDescriptionSet<ManipulationView, 
            MagnuM.Core.ViewModels.ManipulationViewModel> bSet, out ImageButton btn, 
                ButtonViewHelper<ECarExecuteCommand> helper, string background, System.Linq.Expressions.Expression<Func<MagnuM.Core.ViewModels.ManipulationViewModel, object>> sourceProperty)
        {
			// Main buttons go straight into _root with backgrounds from the main folder; the
			// helper keeps the button in Obj for ParamChanged.
			InitButton(bSet, out btn, m_mainBtnsImgPath, background, _root, sourceProperty);
            helper.ParamChanged += MainButtonHelperParamChanged;
            helper.Obj = btn; 
        }

        private void InitAdditionalButton(Cirrious.MvvmCross.Binding.BindingContext.MvxFluentBindingDescriptionSet<ManipulationView, MagnuM.Core.ViewModels.ManipulationViewModel> bSet, 
            out ImageButton btn, ButtonViewHelper<ECarExecuteCommand> helper, System.Linq.Expressions.Expression<Func<MagnuM.Core.ViewModels.ManipulationViewModel, object>> sourceProperty)
        {  
            // Every additional button gets the same "bg_additional" background; only the picture
            // set later differs.
            InitButton(bSet, out btn, m_additionalBtnsImgPath, "bg_additional", m_additionalCommandsView, sourceProperty);
            helper.ParamChanged += AdditionalButtonHelperParamChanged;
            helper.Obj = btn;
            
            // Adding to the list is what makes RecalculateButtonsPosition place this button.
            m_additionalButtons.Add(btn);
        }

        private void InitButton(Cirrious.MvvmCross.Binding.BindingContext.MvxFluentBindingDescriptionSet<ManipulationView, MagnuM.Core.ViewModels.ManipulationViewModel> bindingSet, 
            out ImageButton btn, string imgPath, string background, ViewGroup addToView, System.Linq.Expressions.Expression<Func<MagnuM.Core.ViewModels.ManipulationViewModel, object>> sourceProperty)
        {            
            btn = new ImageButton(this);

            SetButtonBackground(btn, imgPath + background);
            
            // Binds the button's Click event to the helper command chosen by sourceProperty; it
            // stays inactive until bindingSet.Apply.
            bindingSet.Bind(btn).For("Click").To(sourceProperty);
            addToView.AddView(btn);
        }

        private void SetButtonBackground(ImageButton btn, string normalStateImgPath)
        {
	        // Example: "Buttons/AdditionalButtons/LogOut" loads "LogOut.png" and "LogOut_sel.png".
	        Bitmap imgNormalState = MagnuM.Core.Resources.Default.GetBitmap(normalStateImgPath + ".png");
			Bitmap imgPressedState = MagnuM.Core.Resources.Default.GetBitmap(normalStateImgPath + "_sel.png");

            // If neither image exists the button keeps its default background.
            if (imgPressedState == null && imgNormalState == null)
                return;

            StateListDrawable res = new StateListDrawable();

            BitmapDrawable drawablePressed = new BitmapDrawable(imgPressedState);
            BitmapDrawable drawableNormal = new BitmapDrawable(imgNormalState);

            // States are matched in the order they are added, so the pressed state must come
            // before the wildcard; the wildcard matches every state and would hide the pressed
            // picture if added first.
            if (imgPressedState != null)
                res.AddState(new int[] { Android.Resource.Attribute.StatePressed }, drawablePressed);

            if ( imgNormalState != null )
                res.AddState(Android.Util.StateSet.WildCard.ToArray(), drawableNormal);

            btn.SetBackgroundDrawable(res);
        }



        private void MainButtonHelperParamChanged(ButtonViewHelper<ECarExecuteCommand> helper)
		{
			ButtonHelperParamChanged(helper, m_mainBtnsImgPath);
		}

		private void AdditionalButtonHelperParamChanged(ButtonViewHelper<ECarExecuteCommand> helper)
		{
			ButtonHelperParamChanged(helper, m_additionalBtnsImgPath);
		}

		private void ButtonHelperParamChanged(ButtonViewHelper<ECarExecuteCommand> helper, string imgPath)
		{
			// Obj was set to the button in InitMainButton or InitAdditionalButton; a helper
			// without a button is ignored.
			ImageButton btn = helper.Obj as ImageButton;
			if(btn == null)
				return;

			RunOnUiThread(() =>
				{

					// Empty hides and disables the button; Invisible keeps its grid cell so the
					// other buttons do not shift.
					if (helper.Param == ECarExecuteCommand.Empty)
					{
						btn.Enabled = false;
						btn.Visibility = ViewStates.Invisible;
						return;
					}
					else
						btn.Visibility = ViewStates.Visible;

					btn.Enabled = true;

					// The command's enum member name becomes the file name, with localizable
					// lookup, such as imgPath + name + ".png" and + "_sel.png".
					Bitmap imgNormal = MagnuM.Core.Resources.Default.GetLocalizableBitmap(imgPath + helper.Param + ".png");
					Bitmap imgHightlight = MagnuM.Core.Resources.Default.GetLocalizableBitmap(imgPath + helper.Param + "_sel.png");

                    StateListDrawable res = new StateListDrawable();


                    // This is the image drawn over the bg_ background, not the background itself.
                    BitmapDrawable drawableNormal = new BitmapDrawable(imgNormal);
                    BitmapDrawable drawablePressed = new BitmapDrawable(imgHightlight);


                    
                    
                    // Pressed is added first for the same matching-order reason as in
                    // SetButtonBackground; the normal image is added even if it failed to load.
                    if (imgHightlight != null)
                        res.AddState(new int[] { Android.Resource.Attribute.StatePressed }, drawablePressed);

                    
                    res.AddState(Android.Util.StateSet.WildCard.ToArray(), drawableNormal);

                    
                    // CenterCrop fills the button and crops whatever overflows.
                    btn.SetScaleType(ImageView.ScaleType.CenterCrop);
                    btn.SetImageDrawable(res);

				});
		}
        //==========


        private void RecalculateButtonsPosition()
        {
            // Worked at scale 2.25 with root height 1130: padding 6.75, buttons 319.5 x 220.5,
            // left 36, top = 1130 - 441 - 67.5 = 621.5.
            float padding = 3 * m_scale;
            float buttonHeight = 98 * m_scale;
            float buttonWight = 142 * m_scale;

            float left = 16 * m_scale;
            float top = m_rootHeight - buttonHeight* 2 - padding*10;


            RelativeLayout.LayoutParams topLeftFrameLayoutParams = new RelativeLayout.LayoutParams((int)buttonWight, (int)buttonHeight);
            topLeftFrameLayoutParams.LeftMargin = (int)left;
            topLeftFrameLayoutParams.TopMargin = (int)top;
            m_topLeftButton.LayoutParameters = topLeftFrameLayoutParams;  


            RelativeLayout.LayoutParams topRightFrameLayoutParams = new RelativeLayout.LayoutParams((int)buttonWight, (int)buttonHeight);
            // The right column starts one button width plus padding from the left: 319.5 + 6.75 +
            // 36 gives 362.
            topRightFrameLayoutParams.LeftMargin = (int)(buttonWight + padding + left);
            topRightFrameLayoutParams.TopMargin = (int)top;
            m_topRightButton.LayoutParameters = topRightFrameLayoutParams;   
            

            // The square central button, 267 pixels at scale 2.25, sits at (225, 720) over the
            // middle of the 2 x 2 block; it was added last, so it is drawn over the corner
            // buttons.
            RelativeLayout.LayoutParams centralFrameLayoutParams = new RelativeLayout.LayoutParams((int)(119*m_scale), (int)(119*m_scale));
            centralFrameLayoutParams.LeftMargin = (int)(84 * m_scale + left);
            centralFrameLayoutParams.TopMargin = (int)(44 * m_scale + top);
            m_centralButton.LayoutParameters = centralFrameLayoutParams;   


            RelativeLayout.LayoutParams bottomLeftFrameLayoutParams = new RelativeLayout.LayoutParams((int)buttonWight, (int)buttonHeight);
            bottomLeftFrameLayoutParams.LeftMargin = (int)left;
            // The bottom row starts at 220.5 + 6.75 + 621.5, which gives 848, so it ends at 1068
            // inside 1130.
            bottomLeftFrameLayoutParams.TopMargin = (int)(buttonHeight + padding + top);
            m_bottomLeftButton.LayoutParameters = bottomLeftFrameLayoutParams;

            RelativeLayout.LayoutParams bottomRightFrameLayoutParams = new RelativeLayout.LayoutParams((int)buttonWight, (int)buttonHeight);
			bottomRightFrameLayoutParams.LeftMargin = (int)(buttonWight + padding + left);
            bottomRightFrameLayoutParams.TopMargin = (int)(buttonHeight + padding + top);
            m_bottomRightButton.LayoutParameters = bottomRightFrameLayoutParams;            

            // additional
            int columnsCount = 3;
            // Both operands are int, so the division truncates before the float conversion: (720 -
            // 66) / 3 = 218.
            float buttonWidth = (m_rootWidth - m_openAdditionalCommandX)/columnsCount;            
            // Fixed aspect ratio: 218 * 0.9533679 ≈ 207.8.
            float buttonHeight2 = buttonWidth * 0.9533679f;            
            // Simplifies to two button widths (436), the left margin of the rightmost column
            // inside the panel; the three columns span 0 to 654, which the open panel (left 66)
            // fits on screen.
            float leftPadding = m_rootWidth - buttonWidth - (m_rootWidth - buttonWidth * columnsCount);
            float top2 = (m_rootHeight - buttonHeight2);
            float left3 = leftPadding;
            float top3 = top2;
            int column = 0;
            // Fills right to left and then upward: buttons 0, 1, 2 sit at x = 436, 218, 0 on the
            // bottom row (top ≈ 922), and with 12 buttons the fourth row starts at ≈ 299.
            for (int i = 0; i < m_additionalButtons.Count; i++)
            {
                RelativeLayout.LayoutParams buttonFrameLayoutParams2 = new RelativeLayout.LayoutParams((int)buttonWidth, (int)buttonHeight2);
                buttonFrameLayoutParams2.LeftMargin = (int)left3;
                buttonFrameLayoutParams2.TopMargin = (int)top3;
                m_additionalButtons[i].LayoutParameters = buttonFrameLayoutParams2;

                left3 -= buttonWidth;
                ++column;
                if (column >= columnsCount){
                    column = 0;
                    left3 = leftPadding;
                    top3 -= buttonHeight2;
                }
            }

            //LogOut
            float logOutBtnTop = 0;
			// The log out button is a 40-unit square at the top of the panel, 248 units from the
			// panel's left edge (558 pixels at scale 2.25).
			RelativeLayout.LayoutParams logOutBtnLayoutParams = new RelativeLayout.LayoutParams((int)(40 * m_scale), (int)(40 * m_scale));
			logOutBtnLayoutParams.LeftMargin = (int)(248 * m_scale);
			logOutBtnLayoutParams.TopMargin = (int)logOutBtnTop;
            m_logOutBtn.LayoutParameters = logOutBtnLayoutParams;
        }


        private void RecalculateIndicatorsPosition()
        {
            ManipulationViewModel model = ViewModel;
            // Passes a trace message to the view model before the indicators are laid out.
            model.CheckPointerAndTrace("ManipulationView, -> RecalculateIndicatorsPosition");

            float width = 20 * m_scale;
            float height = 20 * m_scale;
            // The gap between icons is 21.5 units, so one step is width + offset = 93.375 pixels
            // at scale 2.25.
            float offset = 21.5f * m_scale;

            float startX = m_topIndicatorsStartX;
            float startY = m_topIndicatorsStartY;            

            // Only visible top indicators take part in the layout; hidden ones keep their old
            // layout parameters.
            int visibleIndicatorsCount = m_topIndicators.Count(x => !x.Value.Hidden);

            // Centres the row; the cast applies before the division, so the halving is integer.
            // With 7 visible icons: (int)(720 - 315 - 290.25) = 114, / 2 = 57.
            startX = (int)((m_rootWidth) - visibleIndicatorsCount * width - (visibleIndicatorsCount - 1) * offset) / 2;

            // Placement follows the dictionary's enumeration order, not any explicit ordering.
            foreach (var m_topIndicator in m_topIndicators)
            {
                if (m_topIndicator.Value.Hidden)
                    continue;

                RelativeLayout.LayoutParams topIndicatorFrameLayoutParams = new RelativeLayout.LayoutParams((int)width, (int)height);
                topIndicatorFrameLayoutParams.LeftMargin = (int)startX;
                topIndicatorFrameLayoutParams.TopMargin = (int)startY;
                m_topIndicator.Value.LayoutParameters = topIndicatorFrameLayoutParams;

                startX += offset + width;
            }


            var additionalIndicatorWidth = (int)(30 * m_scale);
            var additionalIndicatorHeight = (int)(12 * m_scale);

            IVisualStyle visualStyle = Mvx.Resolve<IVisualStyle>();

            Color mainTextColor = visualStyle.MainTextColor.ToColor();

            // Balance and model share one full-width row just under the icons (top (int)(45 + 20 +
            // 22.5) = 87); balance is centred and model is right-aligned, so the two texts overlap
            // only if they are long.
            RelativeLayout.LayoutParams balanceFrameLayoutParams = new RelativeLayout.LayoutParams(m_rootWidth, (int) (15 * m_scale));
            balanceFrameLayoutParams.LeftMargin = 0;
            balanceFrameLayoutParams.TopMargin =  (int)(height+   m_topIndicatorsStartY + 10 * m_scale);
            m_balanceView.LayoutParameters = balanceFrameLayoutParams;
            // Text size is set in raw pixels, so it follows m_scale rather than the system font
            // scale.
            m_balanceView.SetTextSize(Android.Util.ComplexUnitType.Px, 12 * m_scale);
			m_balanceView.SetTextColor(mainTextColor);
			m_balanceView.SetBackgroundColor(Color.Transparent);
            m_balanceView.Gravity = GravityFlags.CenterHorizontal;


            RelativeLayout.LayoutParams modelFrameLayoutParams = new RelativeLayout.LayoutParams(m_rootWidth, (int)(15 * m_scale));
            modelFrameLayoutParams.LeftMargin = 0;
            // The right margin keeps the right-aligned model text 10 units inside the row edge.
            modelFrameLayoutParams.RightMargin = (int)(10*m_scale);
            modelFrameLayoutParams.TopMargin = (int)(height+ m_topIndicatorsStartY + 10 * m_scale);
            m_modelView.LayoutParameters= modelFrameLayoutParams;
            m_modelView.SetTextSize(Android.Util.ComplexUnitType.Px, 12 * m_scale);
            m_modelView.SetTextColor(mainTextColor);
			m_modelView.SetBackgroundColor(Color.Transparent);
            m_modelView.Gravity = GravityFlags.Right;

            RelativeLayout.LayoutParams temperatureEngineFrameLayoutParams = new RelativeLayout.LayoutParams(additionalIndicatorWidth, additionalIndicatorHeight);
            // The three small labels are offsets from the car origin, so moving m_carStartX or
            // m_carStartY moves them together with the car.
            temperatureEngineFrameLayoutParams.LeftMargin = (int)(m_carStartX + 35 * m_scale);
            temperatureEngineFrameLayoutParams.TopMargin = (int)(m_carStartY + 70 * m_scale);
            m_temperatureEngineView.LayoutParameters = temperatureEngineFrameLayoutParams;
            m_temperatureEngineView.SetTextSize(Android.Util.ComplexUnitType.Px, 10 * m_scale);
			m_temperatureEngineView.SetTextColor(mainTextColor);
			m_temperatureEngineView.SetBackgroundColor(Color.Transparent);
  

            RelativeLayout.LayoutParams voltageMainFrameLayoutParams = new RelativeLayout.LayoutParams(additionalIndicatorWidth, additionalIndicatorHeight);
            voltageMainFrameLayoutParams.LeftMargin = (int)(m_carStartX + 27 * m_scale);
            voltageMainFrameLayoutParams.TopMargin = (int)(m_carStartY + 20 * m_scale);
            m_voltageMainView.LayoutParameters = voltageMainFrameLayoutParams;
            m_voltageMainView.SetTextSize(Android.Util.ComplexUnitType.Px, 10 * m_scale);
			m_voltageMainView.SetTextColor(mainTextColor);
			m_voltageMainView.SetBackgroundColor(Color.Transparent);


            RelativeLayout.LayoutParams temperatureInCarFrameLayoutParams = new RelativeLayout.LayoutParams(additionalIndicatorWidth, additionalIndicatorHeight);
            temperatureInCarFrameLayoutParams.LeftMargin = (int)(m_carStartX + 164 * m_scale);
            temperatureInCarFrameLayoutParams.TopMargin = (int)(m_carStartY + 58 * m_scale);
            m_temperatureInCarView.LayoutParameters = temperatureInCarFrameLayoutParams;
            m_temperatureInCarView.SetTextSize(Android.Util.ComplexUnitType.Px, 10 * m_scale);
			m_temperatureInCarView.SetTextColor(mainTextColor);
			m_temperatureInCarView.SetBackgroundColor(Color.Transparent);


            // Car Indicators

            RelativeLayout.LayoutParams carBackgroudFrameLayoutParams = new RelativeLayout.LayoutParams((int)(242 * m_scale), (int)(104 * m_scale));            
            // The car outline is 242 x 104 units with its corner at the car origin.
            carBackgroudFrameLayoutParams.LeftMargin = m_carStartX;
            carBackgroudFrameLayoutParams.TopMargin = m_carStartY;
            m_carBackgroud.LayoutParameters = carBackgroudFrameLayoutParams;

            // The lights overlay starts 25 units left of the car and covers its full height.
            RelativeLayout.LayoutParams lightsFrameLayoutParams = new RelativeLayout.LayoutParams((int)(57.5 * m_scale), (int)(104 * m_scale));
            lightsFrameLayoutParams.LeftMargin = (int)((m_carStartX - 25 * m_scale));            
            lightsFrameLayoutParams.TopMargin = m_carStartY;
            m_lightsView.LayoutParameters = lightsFrameLayoutParams;


            RelativeLayout.LayoutParams engineIsRunningFrameLayoutParams = new RelativeLayout.LayoutParams((int)(33 * m_scale), (int)(25 * m_scale));            
            engineIsRunningFrameLayoutParams.LeftMargin = (int)(m_carStartX + 6 * m_scale);
            engineIsRunningFrameLayoutParams.TopMargin = (int)(m_carStartY + 37 * m_scale);
            m_engineActiveView.LayoutParameters = engineIsRunningFrameLayoutParams;
            // Both engine views share one LayoutParams object, so they occupy the same rectangle
            // and a change to it affects both.
            m_engineBlockedView.LayoutParameters = engineIsRunningFrameLayoutParams;


            RelativeLayout.LayoutParams akkumIsDischardFrameLayoutParams = new RelativeLayout.LayoutParams((int)(20 * m_scale), (int)(13 * m_scale));            
            akkumIsDischardFrameLayoutParams.LeftMargin = (int)(m_carStartX + 34 * m_scale);
            akkumIsDischardFrameLayoutParams.TopMargin = (int)(m_carStartY + 31 * m_scale);
            m_akkumOffView.LayoutParameters = akkumIsDischardFrameLayoutParams;


            RelativeLayout.LayoutParams reforceIsEnabledFrameLayoutParams = new RelativeLayout.LayoutParams((int)(30.5f * m_scale), (int)(29.5f * m_scale));
			reforceIsEnabledFrameLayoutParams.LeftMargin = (int)(m_carStartX + 123 * m_scale);
			reforceIsEnabledFrameLayoutParams.TopMargin = (int)(m_carStartY + 36 * m_scale);
            m_protectionView.LayoutParameters = reforceIsEnabledFrameLayoutParams;
            // Protection and autoarm also share one rectangle; autoarm was added later, so it is
            // drawn above protection.
            m_reforceView.LayoutParameters = reforceIsEnabledFrameLayoutParams;



            RelativeLayout.LayoutParams hoodIsOpendFrameLayoutParams = new RelativeLayout.LayoutParams((int)(73 * m_scale), (int)(85 * m_scale));            
            hoodIsOpendFrameLayoutParams.LeftMargin = (int)(m_carStartX + 3 * m_scale);
            hoodIsOpendFrameLayoutParams.TopMargin = (int)(m_carStartY + 10 * m_scale);
            m_hoodOpenedView.LayoutParameters = hoodIsOpendFrameLayoutParams;


            RelativeLayout.LayoutParams trunkIsOpendFrameLayoutParams = new RelativeLayout.LayoutParams((int)(27.5 * m_scale), (int)(70 * m_scale));            
            trunkIsOpendFrameLayoutParams.LeftMargin = (int)(m_carStartX + 214 * m_scale);
            trunkIsOpendFrameLayoutParams.TopMargin = (int)(m_carStartY + 17 * m_scale);
            m_trunkOpenedView.LayoutParameters = trunkIsOpendFrameLayoutParams;

            RelativeLayout.LayoutParams driverDoorIsOpendFrameLayoutParams = new RelativeLayout.LayoutParams((int)(69 * m_scale), (int)(25 * m_scale));            
            driverDoorIsOpendFrameLayoutParams.LeftMargin = (int)(m_carStartX + 73 * m_scale);
            driverDoorIsOpendFrameLayoutParams.TopMargin = (int)(m_carStartY + 79 * m_scale);
            m_driverDoorOpenedView.LayoutParameters = driverDoorIsOpendFrameLayoutParams;


            RelativeLayout.LayoutParams driverDoor2IsOpendFrameLayoutParams = new RelativeLayout.LayoutParams((int)(69 * m_scale), (int)(25 * m_scale));            
            driverDoor2IsOpendFrameLayoutParams.LeftMargin = (int)(m_carStartX + 73 * m_scale);
            // The second door overlay sits at the car's top edge, and the first at 79 units below
            // it.
            driverDoor2IsOpendFrameLayoutParams.TopMargin = m_carStartY;
            m_driverDoor2OpenedView.LayoutParameters = driverDoor2IsOpendFrameLayoutParams;
        }





        // Additional Commands
        private void SetAdditionalCommandsX(int x)
        {
            // Runs on the UI thread because the animation timer calls this from its own thread. It
            // edits the existing parameters and assigns them back so the views are laid out again.
            RunOnUiThread(() =>
            {
                RelativeLayout.LayoutParams moveAdditionalCommandsLayoutParams = m_moveAdditionalCommands.LayoutParameters as RelativeLayout.LayoutParams;           
                // Keeps the handle attached: its left edge is always m_moveWith left of the panel.
                moveAdditionalCommandsLayoutParams.LeftMargin = x - m_moveWith;
                moveAdditionalCommandsLayoutParams.RightMargin = (int)(-11 * m_scale);
                m_moveAdditionalCommands.LayoutParameters = moveAdditionalCommandsLayoutParams;


                RelativeLayout.LayoutParams additionalCommandsLayoutParams = m_additionalCommandsView.LayoutParameters as RelativeLayout.LayoutParams;
                additionalCommandsLayoutParams.LeftMargin = x;
                m_additionalCommandsView.LayoutParameters = additionalCommandsLayoutParams;
            });
        }

        private void AutoMoveAdditionalCommands(int moveTo)
        {
            // Animates from the panel's current left margin; it does not use
            // m_additionalCommandsHidden.
            RelativeLayout.LayoutParams additionalCommandsLayoutParams = m_additionalCommandsView.LayoutParameters as RelativeLayout.LayoutParams;

            int currentX = additionalCommandsLayoutParams.LeftMargin;
            
            // Steps of about 5 pixels; the +1 keeps counter at least 1, so the next division never
            // divides by zero.
            int counter = (Math.Abs(moveTo - currentX) / 5) + 1;
            // Integer division drops the remainder: moving from 720 to 66 gives counter 131 and
            // increment -4, reaching 196 after 131 steps before the final tick sets 66 exactly.
            int increment = (moveTo - currentX) / counter;

            Timer timer = null;
            timer = new Timer();
            timer.Interval = 0.006f; 
		    // With AutoReset false each Elapsed handler restarts the timer itself, so the ticks
		    // never overlap.
		    timer.AutoReset = false;
            
			timer.Elapsed += (s, e) =>
			{
				// Once the steps run out, the exact target is applied and the timer is stopped and
				// disposed, which ends the chain.
				if (counter <= 0)
				{
					SetAdditionalCommandsX(moveTo);
					timer.Stop(); timer.Dispose(); timer = null;
				}
				else
				{
					--counter;
					currentX += increment;
					SetAdditionalCommandsX(currentX);
					timer.Start();
				}
			};
		
			timer.Start();
        }

        private void ShowAdditionalCommands()
        {            
            // The flag is set before the animation starts, so a drag during the animation measures
            // from the new resting position.
            m_additionalCommandsHidden = false;
            // Makes the full-screen back layer take taps, blocking the main buttons while the
            // panel is open.
            m_additionalCommandsViewBack.Clickable = true;
            AutoMoveAdditionalCommands(m_openAdditionalCommandX);            
        }

        private void HideAdditionalCommands()
        {            
            m_additionalCommandsHidden = true;
            // Makes the back layer pass taps through to the main buttons again.
            m_additionalCommandsViewBack.Clickable = false;
            AutoMoveAdditionalCommands(m_defaultAdditionalCommandX);            
        }

        private void TouchesEnd()
        { 
            // Only ends a drag that began with a Down on the handle; other ends are ignored.
            if (m_startMoveAdditionalCommands)
            {
                RelativeLayout.LayoutParams additionalCommandsLayoutParams = m_additionalCommandsView.LayoutParameters as RelativeLayout.LayoutParams;
                m_startMoveAdditionalCommands = false;
                // Snaps by halfway point: with a closed X of 720, a panel released at 420 closes
                // and one released at 320 opens.
                if (additionalCommandsLayoutParams.LeftMargin > m_defaultAdditionalCommandX/2)
                {                    
                    HideAdditionalCommands();
                }
                else
                {                    
                    ShowAdditionalCommands();
                }                
            }
        }

        public bool OnTouch(View v, MotionEvent e)
        {
            // Only the drag handle is handled; raw coordinates are screen-based, so they do not
            // change as the handle moves under the finger.
            if (v == m_moveAdditionalCommands)
            {                
                var x = (int)e.RawX;
                var y = (int)e.RawY;

                switch (e.Action)
                {
                    case MotionEventActions.Down:
                        // Starts a drag; Move events are applied only after this Down.
                        m_startMoveAdditionalCommands = true;
                        m_startMovePoint = new Point(x, y);
                        break;
                    case MotionEventActions.Up:
                        TouchesEnd();
                        break;
                    case MotionEventActions.Cancel:
                        TouchesEnd();
                        break;
                    // A secondary finger lifting also ends the drag and snaps the panel.
                    case MotionEventActions.PointerUp:
                        TouchesEnd();
                        break;
                    case MotionEventActions.Move:
                        if (m_startMoveAdditionalCommands)
                        {
                            // Horizontal movement only; the Y of the start point is recorded but
                            // not used here.
                            int delta = x - m_startMovePoint.X;

                            // The drag is measured from the resting position: closed (720) while
                            // hidden, open (66) while shown.
                            int currentX = m_defaultAdditionalCommandX;
                            if (!m_additionalCommandsHidden)
                                currentX = m_openAdditionalCommandX;

                            // Example: hidden at 720, dragging 300 pixels left gives 420.
                            int moveTo = currentX + delta;

                            // Clamped to the range between the open and closed positions, so the
                            // panel cannot pass either end.
                            if (moveTo < m_openAdditionalCommandX)
                                moveTo = m_openAdditionalCommandX;

                            if (moveTo > m_defaultAdditionalCommandX)
                                moveTo = m_defaultAdditionalCommandX;

                            SetAdditionalCommandsX(moveTo);
                        }
                        break;
                }

            }
            // Returns true for every event, including the Down, which keeps the following Move and
            // Up events of the gesture coming to this listener.
            return true;
        }
    }
}
