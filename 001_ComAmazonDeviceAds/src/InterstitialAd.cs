/*
 * Binds a Java interstitial ad object to a C# peer, so managed code can build one from an
 * Activity, load and show ads, read its loading and showing flags, set a listener and a timeout.
 * Each instance member caches its JNI method ID in a static field on first use. It then calls Java
 * either virtually or nonvirtually on class_ref, chosen by comparing GetType() with ThresholdType.
 * The paired Get...Handler factories and static n_ methods carry calls the other way, from Java
 * into a managed override. The nested loader callback class repeats the same pattern for its own
 * Java class.
 */
using System;
using Android.App;
using Android.Runtime;

namespace Com.Amazon.Device.Ads {
	[Register ("com/amazon/device/ads/InterstitialAd", DoNotGenerateAcw = true)]
	public partial class InterstitialAd : Java.Lang.Object, IAd {

		/// <summary>
		/// These mirror Java static final fields, but as C# const values they are compiled into
		/// callers, so changing one here does not touch the Java side.
		/// </summary>
		[Register ("ACTION_INTERSTITIAL_DISMISSED")]
		protected const string ActionInterstitialDismissed = "dismissed";
		[Register ("ACTION_INTERSTITIAL_FINISHED_LOADING")]
		protected const string ActionInterstitialFinishedLoading = "finished";
		[Register ("BROADCAST_ACTION")]
		protected const string BroadcastAction = "action";
		[Register ("BROADCAST_CREATIVE")]
		protected const string BroadcastCreative = "creative";
		[Register ("BROADCAST_INTENT")]
		protected const string BroadcastIntent = "amazon.mobile.ads.interstitial";
		[Register ("BROADCAST_UNIQUE_IDENTIFIER_KEY")]
		protected const string BroadcastUniqueIdentifierKey = "uniqueIdentifier";
		[Register ("MSG_PREPARE_AD_DESTROYED")]
		protected const string MsgPrepareAdDestroyed = "This interstitial ad has been destroyed and can no longer be used. Create a new InterstitialAd object to load a new ad.";
		[Register ("MSG_PREPARE_AD_LOADING")]
		protected const string MsgPrepareAdLoading = "An interstitial ad is currently loading. Please wait for the ad to finish loading and showing before loading another ad.";
		[Register ("MSG_PREPARE_AD_READY_TO_SHOW")]
		protected const string MsgPrepareAdReadyToShow = "An interstitial ad is ready to show. Please call showAd() to show the ad before loading another ad.";
		[Register ("MSG_PREPARE_AD_SHOWING")]
		protected const string MsgPrepareAdShowing = "An interstitial ad is currently showing. Please wait for the user to dismiss the ad before loading an ad.";
		[Register ("MSG_SHOW_AD_ANOTHER_SHOWING")]
		protected const string MsgShowAdAnotherShowing = "Another interstitial ad is currently showing. Please wait for the InterstitialAdListener.onAdDismissed callback of the other ad.";
		[Register ("MSG_SHOW_AD_DESTROYED")]
		protected const string MsgShowAdDestroyed = "The interstitial ad cannot be shown because it has been destroyed. Create a new InterstitialAd object to load a new ad.";
		[Register ("MSG_SHOW_AD_DISMISSED")]
		protected const string MsgShowAdDismissed = "The interstitial ad cannot be shown because it has already been displayed to the user. Please call loadAd(AdTargetingOptions) to load a new ad.";
		[Register ("MSG_SHOW_AD_EXPIRED")]
		protected const string MsgShowAdExpired = "This interstitial ad has expired. Please load another ad.";
		[Register ("MSG_SHOW_AD_LOADING")]
		protected const string MsgShowAdLoading = "The interstitial ad cannot be shown because it is still loading. Please wait for the AdListener.onAdLoaded() callback before showing the ad.";
		[Register ("MSG_SHOW_AD_READY_TO_LOAD")]
		protected const string MsgShowAdReadyToLoad = "The interstitial ad cannot be shown because it has not loaded successfully. Please call loadAd(AdTargetingOptions) to load an ad first.";
		[Register ("MSG_SHOW_AD_SHOWING")]
		protected const string MsgShowAdShowing = "The interstitial ad cannot be shown because it is already displayed on the screen. Please wait for the InterstitialAdListener.onAdDismissed() callback and then load a new ad.";

		internal static IntPtr java_class_handle;
		/// <summary>
		/// Each id_ field is a JNI method ID that stays zero until its member first runs. Each cb_
		/// field holds the delegate given to the runtime for the matching n_ callback and stays
		/// null until its Get...Handler is first called. All of them are static, so every instance
		/// shares them.
		/// </summary>
		static IntPtr id_ctor_Landroid_app_Activity_;
		static IntPtr id_isAdShowing;
		static Delegate cb_isLoading;
		static IntPtr id_isLoading;
		static Delegate cb_isShowing;
		static IntPtr id_isShowing;
		static Delegate cb_getTimeout;
		static Delegate cb_setTimeout_I;
		static IntPtr id_getTimeout;
		static IntPtr id_setTimeout_I;
		static Delegate cb_loadAd;
		static IntPtr id_loadAd;
		static Delegate cb_loadAd_Lcom_amazon_device_ads_AdTargetingOptions_;
		static IntPtr id_loadAd_Lcom_amazon_device_ads_AdTargetingOptions_;
		static Delegate cb_setListener_Lcom_amazon_device_ads_AdListener_;
		static IntPtr id_setListener_Lcom_amazon_device_ads_AdListener_;
		static Delegate cb_showAd;
		static IntPtr id_showAd;
		static Delegate cb_submitAndResetMetrics;
		static IntPtr id_submitAndResetMetrics;

		/// <summary>
		/// FindClass fills java_class_handle on the first lookup and reuses it afterward; every
		/// cached method ID below is resolved against this class.
		/// </summary>
		internal static IntPtr class_ref {
			get { return JNIEnv.FindClass ("com/amazon/device/ads/InterstitialAd", ref java_class_handle); }
		}

		/// <summary>
		/// When the runtime type is exactly InterstitialAd, members make a normal virtual JNI call.
		/// Otherwise the call is nonvirtual and pinned to this Java class, so a managed subclass
		/// that overrides a member and calls base reaches the Java implementation instead of
		/// looping back into its own override.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override Type ThresholdType {
			get { return typeof (InterstitialAd); }
		}

		/// <summary>
		/// The runtime uses this to wrap an existing Java object; transfer says whether the wrapper
		/// takes over the passed reference.
		/// </summary>
		protected InterstitialAd (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Creates the Java object for the given Activity. If Handle is already set, this peer is
		/// being built for an existing Java object and nothing more is done. StartCreateInstance
		/// allocates the object, and SetHandle binds it to this peer before FinishCreateInstance
		/// runs the Java constructor.
		/// </summary>
		[Register (".ctor", "(Landroid/app/Activity;)V", "")]
		public InterstitialAd (Activity p0) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;

			JValue[] args = new JValue[1];
			args [0] = new JValue (p0);
			// A managed subclass has its own Java peer type, so it is created from GetType() with
			// the same signature; building it from class_ref would instantiate the base Java class
			// instead.
			if (GetType () != typeof (InterstitialAd)) {
				SetHandle (JNIEnv.StartCreateInstance (GetType (), "(Landroid/app/Activity;)V", args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, "(Landroid/app/Activity;)V", args);
				return;
			}

			if (id_ctor_Landroid_app_Activity_ == IntPtr.Zero)
				id_ctor_Landroid_app_Activity_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Landroid/app/Activity;)V");
			SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Landroid_app_Activity_, args), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Landroid_app_Activity_, args);
		}

		/// <summary>
		/// This wraps a static Java method, so there is no handler and no subclass dispatch: the
		/// getter calls class_ref directly and does not depend on any instance.
		/// </summary>
		public static bool IsAdShowing {
			[Register ("isAdShowing", "()Z", "GetIsAdShowingHandler")]
			get {
				if (id_isAdShowing == IntPtr.Zero)
					id_isAdShowing = JNIEnv.GetStaticMethodID (class_ref, "isAdShowing", "()Z");
				return JNIEnv.CallStaticBooleanMethod (class_ref, id_isAdShowing);
			}
		}

		/// <summary>
		/// Returns the cached delegate named in the Register attribute of IsLoading; the runtime
		/// uses it when a Java call to isLoading must reach a managed override.
		/// </summary>
		static Delegate GetIsLoadingHandler ()
		{
			if (cb_isLoading == null)
				cb_isLoading = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsLoading);
			return cb_isLoading;
		}

		/// <summary>
		/// Entry point from Java. It looks up the C# peer of native__this without taking ownership
		/// of the caller's reference, then reads the virtual property, so a subclass override is
		/// what runs.
		/// </summary>
		static bool n_IsLoading (IntPtr jnienv, IntPtr native__this)
		{
			InterstitialAd __this = Java.Lang.Object.GetObject<InterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsLoading;
		}

		public virtual bool IsLoading {
			[Register ("isLoading", "()Z", "GetIsLoadingHandler")]
			get {
				if (id_isLoading == IntPtr.Zero)
					id_isLoading = JNIEnv.GetMethodID (class_ref, "isLoading", "()Z");
				// The ID cached above belongs to class_ref and is used only on the virtual path;
				// the nonvirtual path looks up its ID again on every call.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isLoading);
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isLoading", "()Z"));
			}
		}

		static Delegate GetIsShowingHandler ()
		{
			if (cb_isShowing == null)
				cb_isShowing = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_IsShowing);
			return cb_isShowing;
		}

		static bool n_IsShowing (IntPtr jnienv, IntPtr native__this)
		{
			InterstitialAd __this = Java.Lang.Object.GetObject<InterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.IsShowing;
		}

		public virtual bool IsShowing {
			[Register ("isShowing", "()Z", "GetIsShowingHandler")]
			get {
				if (id_isShowing == IntPtr.Zero)
					id_isShowing = JNIEnv.GetMethodID (class_ref, "isShowing", "()Z");
				// Uses the same dispatch rule as IsLoading: an exact type calls isShowing
				// virtually, and a subclass calls it pinned to ThresholdClass.
				if (GetType () == ThresholdType)
					return JNIEnv.CallBooleanMethod (Handle, id_isShowing);
				return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "isShowing", "()Z"));
			}
		}

		static Delegate GetGetTimeoutHandler ()
		{
			if (cb_getTimeout == null)
				cb_getTimeout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTimeout);
			return cb_getTimeout;
		}

		static int n_GetTimeout (IntPtr jnienv, IntPtr native__this)
		{
			InterstitialAd __this = Java.Lang.Object.GetObject<InterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.Timeout;
		}

		static Delegate GetSetTimeout_IHandler ()
		{
			if (cb_setTimeout_I == null)
				cb_setTimeout_I = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, int>) n_SetTimeout_I);
			return cb_setTimeout_I;
		}

		/// <summary>
		/// The int from Java is passed straight to the setter, and no range check happens on the C#
		/// side.
		/// </summary>
		static void n_SetTimeout_I (IntPtr jnienv, IntPtr native__this, int p0)
		{
			InterstitialAd __this = Java.Lang.Object.GetObject<InterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.Timeout = p0;
		}

		/// <summary>
		/// The getter and setter map to two separate Java methods, getTimeout and setTimeout, each
		/// with its own cached ID and its own handler.
		/// </summary>
		public virtual int Timeout {
			[Register ("getTimeout", "()I", "GetGetTimeoutHandler")]
			get {
				if (id_getTimeout == IntPtr.Zero)
					id_getTimeout = JNIEnv.GetMethodID (class_ref, "getTimeout", "()I");
				if (GetType () == ThresholdType)
					return JNIEnv.CallIntMethod (Handle, id_getTimeout);
				return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTimeout", "()I"));
			}
			[Register ("setTimeout", "(I)V", "GetSetTimeout_IHandler")]
			set {
				if (id_setTimeout_I == IntPtr.Zero)
					id_setTimeout_I = JNIEnv.GetMethodID (class_ref, "setTimeout", "(I)V");
				// The new value travels as a one-element JValue array that matches the (I)V
				// signature. The array is built before the dispatch choice because both paths pass
				// it.
				JValue[] args = new JValue[1];
				args [0] = new JValue (value);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_setTimeout_I, args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setTimeout", "(I)V"), args);
			}
		}

		static Delegate GetLoadAdHandler ()
		{
			if (cb_loadAd == null)
				cb_loadAd = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_LoadAd);
			return cb_loadAd;
		}

		static bool n_LoadAd (IntPtr jnienv, IntPtr native__this)
		{
			InterstitialAd __this = Java.Lang.Object.GetObject<InterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.LoadAd ();
		}

		/// <summary>
		/// Java methods are told apart by signature, so this parameterless overload and the
		/// AdTargetingOptions overload keep separate IDs (()Z versus the one with an argument) and
		/// separate handlers.
		/// </summary>
		[Register ("loadAd", "()Z", "GetLoadAdHandler")]
		public virtual bool LoadAd ()
		{
			if (id_loadAd == IntPtr.Zero)
				id_loadAd = JNIEnv.GetMethodID (class_ref, "loadAd", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_loadAd);
			return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "loadAd", "()Z"));
		}

		static Delegate GetLoadAd_Lcom_amazon_device_ads_AdTargetingOptions_Handler ()
		{
			if (cb_loadAd_Lcom_amazon_device_ads_AdTargetingOptions_ == null)
				cb_loadAd_Lcom_amazon_device_ads_AdTargetingOptions_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_LoadAd_Lcom_amazon_device_ads_AdTargetingOptions_);
			return cb_loadAd_Lcom_amazon_device_ads_AdTargetingOptions_;
		}

		/// <summary>
		/// Both native handles are wrapped with DoNotTransfer because the references belong to the
		/// calling Java frame; the options object is then passed to the virtual overload.
		/// </summary>
		static bool n_LoadAd_Lcom_amazon_device_ads_AdTargetingOptions_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			InterstitialAd __this = Java.Lang.Object.GetObject<InterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			AdTargetingOptions p0 = Java.Lang.Object.GetObject<AdTargetingOptions> (native_p0, JniHandleOwnership.DoNotTransfer);
			return __this.LoadAd (p0);
		}

		/// <summary>
		/// Returns the Java boolean unchanged. p0 is wrapped in a JValue, so its Java handle is
		/// passed as the single argument.
		/// </summary>
		[Register ("loadAd", "(Lcom/amazon/device/ads/AdTargetingOptions;)Z", "GetLoadAd_Lcom_amazon_device_ads_AdTargetingOptions_Handler")]
		public virtual bool LoadAd (AdTargetingOptions p0)
		{
			if (id_loadAd_Lcom_amazon_device_ads_AdTargetingOptions_ == IntPtr.Zero)
				id_loadAd_Lcom_amazon_device_ads_AdTargetingOptions_ = JNIEnv.GetMethodID (class_ref, "loadAd", "(Lcom/amazon/device/ads/AdTargetingOptions;)Z");
			JValue[] args = new JValue[1];
			args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_loadAd_Lcom_amazon_device_ads_AdTargetingOptions_, args);
			return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "loadAd", "(Lcom/amazon/device/ads/AdTargetingOptions;)Z"), args);
		}

		static Delegate GetSetListener_Lcom_amazon_device_ads_AdListener_Handler ()
		{
			if (cb_setListener_Lcom_amazon_device_ads_AdListener_ == null)
				cb_setListener_Lcom_amazon_device_ads_AdListener_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_SetListener_Lcom_amazon_device_ads_AdListener_);
			return cb_setListener_Lcom_amazon_device_ads_AdListener_;
		}

		static void n_SetListener_Lcom_amazon_device_ads_AdListener_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
		{
			InterstitialAd __this = Java.Lang.Object.GetObject<InterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The listener handle is resolved as the IAdListener interface type before the virtual
			// SetListener is called.
			IAdListener p0 = Java.Lang.Object.GetObject<IAdListener> (native_p0, JniHandleOwnership.DoNotTransfer);
			__this.SetListener (p0);
		}

		/// <summary>
		/// Hands the listener to the Java object; this method keeps no reference to it on the C#
		/// side.
		/// </summary>
		[Register ("setListener", "(Lcom/amazon/device/ads/AdListener;)V", "GetSetListener_Lcom_amazon_device_ads_AdListener_Handler")]
		public virtual void SetListener (IAdListener p0)
		{
			if (id_setListener_Lcom_amazon_device_ads_AdListener_ == IntPtr.Zero)
				id_setListener_Lcom_amazon_device_ads_AdListener_ = JNIEnv.GetMethodID (class_ref, "setListener", "(Lcom/amazon/device/ads/AdListener;)V");
			JValue[] args = new JValue[1];
			args [0] = new JValue (p0);
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_setListener_Lcom_amazon_device_ads_AdListener_, args);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "setListener", "(Lcom/amazon/device/ads/AdListener;)V"), args);
		}

		static Delegate GetShowAdHandler ()
		{
			if (cb_showAd == null)
				cb_showAd = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, bool>) n_ShowAd);
			return cb_showAd;
		}

		static bool n_ShowAd (IntPtr jnienv, IntPtr native__this)
		{
			InterstitialAd __this = Java.Lang.Object.GetObject<InterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			return __this.ShowAd ();
		}

		/// <summary>
		/// Returns the boolean from Java showAd as it is; this wrapper adds no state checks of its
		/// own.
		/// </summary>
		[Register ("showAd", "()Z", "GetShowAdHandler")]
		public virtual bool ShowAd ()
		{
			if (id_showAd == IntPtr.Zero)
				id_showAd = JNIEnv.GetMethodID (class_ref, "showAd", "()Z");
			if (GetType () == ThresholdType)
				return JNIEnv.CallBooleanMethod (Handle, id_showAd);
			return JNIEnv.CallNonvirtualBooleanMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "showAd", "()Z"));
		}

		static Delegate GetSubmitAndResetMetricsHandler ()
		{
			if (cb_submitAndResetMetrics == null)
				cb_submitAndResetMetrics = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_SubmitAndResetMetrics);
			return cb_submitAndResetMetrics;
		}

		static void n_SubmitAndResetMetrics (IntPtr jnienv, IntPtr native__this)
		{
			InterstitialAd __this = Java.Lang.Object.GetObject<InterstitialAd> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			__this.SubmitAndResetMetrics ();
		}

		/// <summary>
		/// Because it is protected, only subclasses call it from C#, yet the n_ callback still lets
		/// Java reach a managed override.
		/// </summary>
		[Register ("submitAndResetMetrics", "()V", "GetSubmitAndResetMetricsHandler")]
		protected virtual void SubmitAndResetMetrics ()
		{
			if (id_submitAndResetMetrics == IntPtr.Zero)
				id_submitAndResetMetrics = JNIEnv.GetMethodID (class_ref, "submitAndResetMetrics", "()V");
			if (GetType () == ThresholdType)
				JNIEnv.CallVoidMethod (Handle, id_submitAndResetMetrics);
			else
				JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "submitAndResetMetrics", "()V"));
		}

		/// <summary>
		/// Builds the listener implementor with this ad as its constructor argument.
		/// </summary>
		IAdListenerImplementor __CreateIAdListenerImplementor ()
		{
			return new IAdListenerImplementor (this);
		}

		/// <summary>
		/// Wraps a nested Java callback class. It has its own class_ref, threshold members and
		/// cached IDs, and its static fields are separate from the outer class's fields of the same
		/// names.
		/// </summary>
		[Register ("com/amazon/device/ads/InterstitialAd$InterstitialAdLoaderCallback", DoNotGenerateAcw = true)]
		public class InterstitialAdLoaderCallback : Java.Lang.Object, IAdLoaderCallback {

			internal static IntPtr java_class_handle;
			static IntPtr id_ctor_Lcom_amazon_device_ads_InterstitialAd_Lcom_amazon_device_ads_InterstitialAd_;
			static Delegate cb_getTimeout;
			static IntPtr id_getTimeout;
			static Delegate cb_adFailed_Lcom_amazon_device_ads_AdError_;
			static IntPtr id_adFailed_Lcom_amazon_device_ads_AdError_;
			static Delegate cb_adShown;
			static IntPtr id_adShown;
			static Delegate cb_handleResponse;
			static IntPtr id_handleResponse;

			internal static IntPtr class_ref {
				get { return JNIEnv.FindClass ("com/amazon/device/ads/InterstitialAd$InterstitialAdLoaderCallback", ref java_class_handle); }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override Type ThresholdType {
				get { return typeof (InterstitialAdLoaderCallback); }
			}

			protected InterstitialAdLoaderCallback (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			/// <summary>
			/// The Java constructor takes the enclosing InterstitialAd as a leading argument
			/// (__self) followed by p1, which is why args has two entries.
			/// </summary>
			[Register (".ctor", "(Lcom/amazon/device/ads/InterstitialAd;Lcom/amazon/device/ads/InterstitialAd;)V", "")]
			public InterstitialAdLoaderCallback (InterstitialAd __self, InterstitialAd p1) : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
			{
				if (Handle != IntPtr.Zero)
					return;

				JValue[] args = new JValue[2];
				args [0] = new JValue (__self);
				args [1] = new JValue (p1);
				if (GetType () != typeof (InterstitialAdLoaderCallback)) {
					// For a managed subclass, the first parameter type comes from the JNI name of
					// the subclass's declaring type. For example, a subclass nested in a type
					// whose JNI name is a/B gets a signature starting (La/B;, with the fixed
					// InterstitialAd parameter after it.
					string signature = "(L" + JNIEnv.GetJniName (GetType ().DeclaringType) + ";Lcom/amazon/device/ads/InterstitialAd;)V";
					SetHandle (JNIEnv.StartCreateInstance (GetType (), signature, args), JniHandleOwnership.TransferLocalRef);
					JNIEnv.FinishCreateInstance (Handle, signature, args);
					return;
				}

				// The base path instead uses the fixed two-InterstitialAd signature and caches its
				// constructor ID like the outer class does.
				if (id_ctor_Lcom_amazon_device_ads_InterstitialAd_Lcom_amazon_device_ads_InterstitialAd_ == IntPtr.Zero)
					id_ctor_Lcom_amazon_device_ads_InterstitialAd_Lcom_amazon_device_ads_InterstitialAd_ = JNIEnv.GetMethodID (class_ref, "<init>", "(Lcom/amazon/device/ads/InterstitialAd;Lcom/amazon/device/ads/InterstitialAd;)V");
				SetHandle (JNIEnv.StartCreateInstance (class_ref, id_ctor_Lcom_amazon_device_ads_InterstitialAd_Lcom_amazon_device_ads_InterstitialAd_, args), JniHandleOwnership.TransferLocalRef);
				JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor_Lcom_amazon_device_ads_InterstitialAd_Lcom_amazon_device_ads_InterstitialAd_, args);
			}

			static Delegate GetGetTimeoutHandler ()
			{
				if (cb_getTimeout == null)
					cb_getTimeout = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetTimeout);
				return cb_getTimeout;
			}

			static int n_GetTimeout (IntPtr jnienv, IntPtr native__this)
			{
				InterstitialAdLoaderCallback __this = Java.Lang.Object.GetObject<InterstitialAdLoaderCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				return __this.Timeout;
			}

			/// <summary>
			/// Only getTimeout is bound for this class, so unlike the outer Timeout this property
			/// has no setter.
			/// </summary>
			public virtual int Timeout {
				[Register ("getTimeout", "()I", "GetGetTimeoutHandler")]
				get {
					if (id_getTimeout == IntPtr.Zero)
						id_getTimeout = JNIEnv.GetMethodID (class_ref, "getTimeout", "()I");
					if (GetType () == ThresholdType)
						return JNIEnv.CallIntMethod (Handle, id_getTimeout);
					return JNIEnv.CallNonvirtualIntMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "getTimeout", "()I"));
				}
			}

			static Delegate GetAdFailed_Lcom_amazon_device_ads_AdError_Handler ()
			{
				if (cb_adFailed_Lcom_amazon_device_ads_AdError_ == null)
					cb_adFailed_Lcom_amazon_device_ads_AdError_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr>) n_AdFailed_Lcom_amazon_device_ads_AdError_);
				return cb_adFailed_Lcom_amazon_device_ads_AdError_;
			}

			/// <summary>
			/// The AdError handle belongs to the Java caller, so it is wrapped without transfer and
			/// then passed to the virtual AdFailed.
			/// </summary>
			static void n_AdFailed_Lcom_amazon_device_ads_AdError_ (IntPtr jnienv, IntPtr native__this, IntPtr native_p0)
			{
				InterstitialAdLoaderCallback __this = Java.Lang.Object.GetObject<InterstitialAdLoaderCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				AdError p0 = Java.Lang.Object.GetObject<AdError> (native_p0, JniHandleOwnership.DoNotTransfer);
				__this.AdFailed (p0);
			}

			/// <summary>
			/// Forwards the error to the Java adFailed method through the same virtual or
			/// nonvirtual choice as the other members.
			/// </summary>
			[Register ("adFailed", "(Lcom/amazon/device/ads/AdError;)V", "GetAdFailed_Lcom_amazon_device_ads_AdError_Handler")]
			public virtual void AdFailed (AdError p0)
			{
				if (id_adFailed_Lcom_amazon_device_ads_AdError_ == IntPtr.Zero)
					id_adFailed_Lcom_amazon_device_ads_AdError_ = JNIEnv.GetMethodID (class_ref, "adFailed", "(Lcom/amazon/device/ads/AdError;)V");
				JValue[] args = new JValue[1];
				args [0] = new JValue (p0);
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_adFailed_Lcom_amazon_device_ads_AdError_, args);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "adFailed", "(Lcom/amazon/device/ads/AdError;)V"), args);
			}

			static Delegate GetAdShownHandler ()
			{
				if (cb_adShown == null)
					cb_adShown = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_AdShown);
				return cb_adShown;
			}

			static void n_AdShown (IntPtr jnienv, IntPtr native__this)
			{
				InterstitialAdLoaderCallback __this = Java.Lang.Object.GetObject<InterstitialAdLoaderCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.AdShown ();
			}

			/// <summary>
			/// This call takes no arguments, so no JValue array is built.
			/// </summary>
			[Register ("adShown", "()V", "GetAdShownHandler")]
			public virtual void AdShown ()
			{
				if (id_adShown == IntPtr.Zero)
					id_adShown = JNIEnv.GetMethodID (class_ref, "adShown", "()V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_adShown);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "adShown", "()V"));
			}

			static Delegate GetHandleResponseHandler ()
			{
				if (cb_handleResponse == null)
					cb_handleResponse = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr>) n_HandleResponse);
				return cb_handleResponse;
			}

			static void n_HandleResponse (IntPtr jnienv, IntPtr native__this)
			{
				InterstitialAdLoaderCallback __this = Java.Lang.Object.GetObject<InterstitialAdLoaderCallback> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				__this.HandleResponse ();
			}

			/// <summary>
			/// Like AdShown, this is a no-argument void call; an override written in C# is reached
			/// by Java callers through GetHandleResponseHandler.
			/// </summary>
			[Register ("handleResponse", "()V", "GetHandleResponseHandler")]
			public virtual void HandleResponse ()
			{
				if (id_handleResponse == IntPtr.Zero)
					id_handleResponse = JNIEnv.GetMethodID (class_ref, "handleResponse", "()V");
				if (GetType () == ThresholdType)
					JNIEnv.CallVoidMethod (Handle, id_handleResponse);
				else
					JNIEnv.CallNonvirtualVoidMethod (Handle, ThresholdClass, JNIEnv.GetMethodID (ThresholdClass, "handleResponse", "()V"));
			}
		}
	}
}
