/*
 * Wraps a Java wallet fragment class for .NET through JNI. Each member looks up its Java method ID
 * on first use, keeps it in a static field and then calls that method on the wrapped object's
 * Handle, with class_ref as the shared class handle for every lookup. The StateChanged event links
 * Java listener callbacks to .NET handlers: adding a handler gets an implementor object from a
 * weak reference or creates one, and registers it through SetOnStateChangedListener. The
 * implementor raises the event with StateChangedEventArgs. Java listener objects that reach .NET
 * are wrapped by the invoker class, which forwards OnStateChanged back to Java.
 */
using System;
using Android.Runtime;

namespace Android.Gms.Wallet.Fragment {
	[global::Android.Runtime.Register ("com/google/android/gms/wallet/fragment/WalletFragment", DoNotGenerateAcw=true)]
	public sealed class WalletFragment : global::Android.App.Fragment {
		/// <summary>
		/// Zero until class_ref is first read; FindClass stores the looked-up class here through
		/// the ref argument, so later reads reuse it.
		/// </summary>
		internal static IntPtr java_class_handle;
		
		internal static IntPtr class_ref {
			get {
				// Every method ID lookup in this class goes through this property, so the Java
				// class is resolved at most once per process.
				return JNIEnv.FindClass ("com/google/android/gms/wallet/fragment/WalletFragment", ref java_class_handle);
			}
		}

		/// <summary>
		/// Reports the Java class and .NET type of this wrapper to the Java.Lang.Object base, which
		/// uses them when making calls on the wrapped object.
		/// </summary>
		protected override IntPtr ThresholdClass {
			get { return class_ref; }
		}

		protected override global::System.Type ThresholdType {
			get { return typeof (WalletFragment); }
		}

		/// <summary>
		/// Wraps an existing Java reference; transfer decides whether this wrapper takes ownership
		/// of that reference.
		/// </summary>
		internal WalletFragment (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		/// <summary>
		/// Constructor method ID, filled on the first construction of a plain WalletFragment and
		/// reused afterwards.
		/// </summary>
		static IntPtr id_ctor;
		// Metadata.xml XPath constructor reference: path="/api/package[@name='com.google.android.gms.wallet.fragment']/class[@name='WalletFragment']/constructor[@name='WalletFragment' and count(parameter)=0]"
		[Register (".ctor", "()V", "")]
		public WalletFragment () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A nonzero handle means a Java object is already attached, and creating another here
			// would leave two Java peers for one wrapper.
			if (Handle != IntPtr.Zero)
				return;
			
			if (GetType () != typeof (WalletFragment)) {
				SetHandle (Android.Runtime.JNIEnv.StartCreateInstance (GetType (), "()V"),
						JniHandleOwnership.TransferLocalRef);
				Android.Runtime.JNIEnv.FinishCreateInstance (Handle, "()V");
				return;
			}

			// The lookup needs class_ref, so the first construction may also resolve the Java
			// class.
			if (id_ctor == IntPtr.Zero)
				id_ctor = JNIEnv.GetMethodID (class_ref, "<init>", "()V");
			// The handle must be set before FinishCreateInstance runs the Java constructor on it;
			// TransferLocalRef hands the new local reference to this wrapper.
			SetHandle (Android.Runtime.JNIEnv.StartCreateInstance (class_ref, id_ctor), JniHandleOwnership.TransferLocalRef);
			JNIEnv.FinishCreateInstance (Handle, class_ref, id_ctor);
		}

		/// <summary>
		/// Method ID for getState, filled lazily by the State getter.
		/// </summary>
		static IntPtr id_getState;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.wallet.fragment']/class[@name='WalletFragment']/method[@name='getState' and count(parameter)=0]"
		public int State {
			[Register ("getState", "()I", "GetGetStateHandler")]
			get {
				if (id_getState == IntPtr.Zero) {
					id_getState = JNIEnv.GetMethodID (class_ref, "getState", "()I");
				}
				
				// Returns the raw int from Java; the meaning of each state value is not defined
				// here.
				return JNIEnv.CallIntMethod (Handle, id_getState);
			}
		}

		/// <summary>
		/// Holds the current implementor weakly, so the event helper can reuse it while it is alive
		/// without this field keeping it alive.
		/// </summary>
		WeakReference weak_implementor_SetOnStateChangedListener;
		public event EventHandler<StateChangedEventArgs> StateChanged {
			add {
				// The helper reuses the implementor in the weak reference or builds one with the
				// factory below and registers it through SetOnStateChangedListener, then appends
				// the handler.
				global::Java.Interop.EventHelper.AddEventHandler<global::Android.Gms.Wallet.Fragment.WalletFragment.IOnStateChangedListener, IOnStateChangedListenerImplementor>(ref weak_implementor_SetOnStateChangedListener, __CreateIOnStateChangedListenerImplementor, SetOnStateChangedListener, __ih => __ih.Handler += value);
			}
			remove {
				// After detaching the handler, the helper uses __IsEmpty to detect an implementor
				// with no handlers left and then clears the Java listener by passing null.
				global::Java.Interop.EventHelper.RemoveEventHandler<global::Android.Gms.Wallet.Fragment.WalletFragment.IOnStateChangedListener, IOnStateChangedListenerImplementor>(ref weak_implementor_SetOnStateChangedListener, IOnStateChangedListenerImplementor.__IsEmpty, __v => SetOnStateChangedListener (null), __ih => __ih.Handler -= value);
			}
		}

		/// <summary>
		/// Passing this as sender means every StateChanged handler receives this fragment as its
		/// sender argument.
		/// </summary>
		IOnStateChangedListenerImplementor __CreateIOnStateChangedListenerImplementor ()
		{
			return new IOnStateChangedListenerImplementor (this);
		}

		static IntPtr id_initialize_Lcom_google_android_gms_wallet_fragment_WalletFragmentInitParams_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.wallet.fragment']/class[@name='WalletFragment']/method[@name='initialize' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.wallet.fragment.WalletFragmentInitParams']]"
		[Register ("initialize", "(Lcom/google/android/gms/wallet/fragment/WalletFragmentInitParams;)V", "")]
		public unsafe void Initialize (global::Android.Gms.Wallet.Fragment.WalletFragmentInitParams initParams)
		{
			if (id_initialize_Lcom_google_android_gms_wallet_fragment_WalletFragmentInitParams_ == IntPtr.Zero)
				id_initialize_Lcom_google_android_gms_wallet_fragment_WalletFragmentInitParams_ = JNIEnv.GetMethodID (class_ref, "initialize", "(Lcom/google/android/gms/wallet/fragment/WalletFragmentInitParams;)V");
			// initParams is passed as a Java object reference through JValue; the result comes
			// only from the Java side.
			JNIEnv.CallVoidMethod (Handle, id_initialize_Lcom_google_android_gms_wallet_fragment_WalletFragmentInitParams_, new JValue (initParams));
		}

		static IntPtr id_newInstance_Lcom_google_android_gms_wallet_fragment_WalletFragmentOptions_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.wallet.fragment']/class[@name='WalletFragment']/method[@name='newInstance' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.wallet.fragment.WalletFragmentOptions']]"
		[Register ("newInstance", "(Lcom/google/android/gms/wallet/fragment/WalletFragmentOptions;)Lcom/google/android/gms/wallet/fragment/WalletFragment;", "")]
		public unsafe static global::Android.Gms.Wallet.Fragment.WalletFragment NewInstance (global::Android.Gms.Wallet.Fragment.WalletFragmentOptions options)
		{
			// newInstance is static in Java, so its ID comes from GetStaticMethodID and the call
			// goes to class_ref, not to an instance handle.
			if (id_newInstance_Lcom_google_android_gms_wallet_fragment_WalletFragmentOptions_ == IntPtr.Zero)
				id_newInstance_Lcom_google_android_gms_wallet_fragment_WalletFragmentOptions_ = JNIEnv.GetStaticMethodID (class_ref, "newInstance", "(Lcom/google/android/gms/wallet/fragment/WalletFragmentOptions;)Lcom/google/android/gms/wallet/fragment/WalletFragment;");
			// GetObject wraps the returned local reference in a WalletFragment and takes ownership
			// of it through TransferLocalRef.
			global::Android.Gms.Wallet.Fragment.WalletFragment __ret = global::Java.Lang.Object.GetObject<global::Android.Gms.Wallet.Fragment.WalletFragment> (JNIEnv.CallStaticObjectMethod  (class_ref, id_newInstance_Lcom_google_android_gms_wallet_fragment_WalletFragmentOptions_, new JValue (options)), JniHandleOwnership.TransferLocalRef);
			return __ret;
		}

		static IntPtr id_setEnabled_Z;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.wallet.fragment']/class[@name='WalletFragment']/method[@name='setEnabled' and count(parameter)=1 and parameter[1][@type='boolean']]"
		[Register ("setEnabled", "(Z)V", "")]
		public unsafe void SetEnabled (bool enabled)
		{
			if (id_setEnabled_Z == IntPtr.Zero)
				id_setEnabled_Z = JNIEnv.GetMethodID (class_ref, "setEnabled", "(Z)V");
			// JValue(bool) carries the value as a Java boolean, matching the (Z)V signature.
			JNIEnv.CallVoidMethod (Handle, id_setEnabled_Z, new JValue (enabled));
		}

		static IntPtr id_setOnStateChangedListener_Lcom_google_android_gms_wallet_fragment_WalletFragment_OnStateChangedListener_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.wallet.fragment']/class[@name='WalletFragment']/method[@name='setOnStateChangedListener' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.wallet.fragment.WalletFragment.OnStateChangedListener']]"
		[Register ("setOnStateChangedListener", "(Lcom/google/android/gms/wallet/fragment/WalletFragment$OnStateChangedListener;)V", "")]
		public unsafe void SetOnStateChangedListener (global::Android.Gms.Wallet.Fragment.WalletFragment.IOnStateChangedListener listener)
		{
			if (id_setOnStateChangedListener_Lcom_google_android_gms_wallet_fragment_WalletFragment_OnStateChangedListener_ == IntPtr.Zero)
				id_setOnStateChangedListener_Lcom_google_android_gms_wallet_fragment_WalletFragment_OnStateChangedListener_ = JNIEnv.GetMethodID (class_ref, "setOnStateChangedListener", "(Lcom/google/android/gms/wallet/fragment/WalletFragment$OnStateChangedListener;)V");
			// The StateChanged event calls this method itself, passing its implementor when
			// handlers are added and null after the last one is removed.
			JNIEnv.CallVoidMethod (Handle, id_setOnStateChangedListener_Lcom_google_android_gms_wallet_fragment_WalletFragment_OnStateChangedListener_, new JValue (listener));
		}

		static IntPtr id_updateMaskedWallet_Lcom_google_android_gms_wallet_MaskedWallet_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.wallet.fragment']/class[@name='WalletFragment']/method[@name='updateMaskedWallet' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.wallet.MaskedWallet']]"
		[Register ("updateMaskedWallet", "(Lcom/google/android/gms/wallet/MaskedWallet;)V", "")]
		public unsafe void UpdateMaskedWallet (global::Android.Gms.Wallet.MaskedWallet maskedWallet)
		{
			if (id_updateMaskedWallet_Lcom_google_android_gms_wallet_MaskedWallet_ == IntPtr.Zero)
				id_updateMaskedWallet_Lcom_google_android_gms_wallet_MaskedWallet_ = JNIEnv.GetMethodID (class_ref, "updateMaskedWallet", "(Lcom/google/android/gms/wallet/MaskedWallet;)V");
			// Forwards the masked wallet object to the Java fragment unchanged.
			JNIEnv.CallVoidMethod (Handle, id_updateMaskedWallet_Lcom_google_android_gms_wallet_MaskedWallet_, new JValue (maskedWallet));
		}

		static IntPtr id_updateMaskedWalletRequest_Lcom_google_android_gms_wallet_MaskedWalletRequest_;
		// Metadata.xml XPath method reference: path="/api/package[@name='com.google.android.gms.wallet.fragment']/class[@name='WalletFragment']/method[@name='updateMaskedWalletRequest' and count(parameter)=1 and parameter[1][@type='com.google.android.gms.wallet.MaskedWalletRequest']]"
		[Register ("updateMaskedWalletRequest", "(Lcom/google/android/gms/wallet/MaskedWalletRequest;)V", "")]
		public unsafe void UpdateMaskedWalletRequest (global::Android.Gms.Wallet.MaskedWalletRequest request)
		{
			if (id_updateMaskedWalletRequest_Lcom_google_android_gms_wallet_MaskedWalletRequest_ == IntPtr.Zero)
				id_updateMaskedWalletRequest_Lcom_google_android_gms_wallet_MaskedWalletRequest_ = JNIEnv.GetMethodID (class_ref, "updateMaskedWalletRequest", "(Lcom/google/android/gms/wallet/MaskedWalletRequest;)V");
			// Same pattern as UpdateMaskedWallet: lazy method ID, then one void call with the
			// request as the only argument.
			JNIEnv.CallVoidMethod (Handle, id_updateMaskedWalletRequest_Lcom_google_android_gms_wallet_MaskedWalletRequest_, new JValue (request));
		}

		/// <summary>
		/// Wraps a Java object that implements the listener interface so .NET code can call it
		/// through IOnStateChangedListener.
		/// </summary>
		[global::Android.Runtime.Register ("com/google/android/gms/wallet/fragment/WalletFragment$OnStateChangedListener", DoNotGenerateAcw=true)]
		internal class IOnStateChangedListenerInvoker : global::Java.Lang.Object, IOnStateChangedListener {
			
			/// <summary>
			/// Used only by Validate to check that incoming handles implement the listener
			/// interface.
			/// </summary>
			static IntPtr java_class_ref = JNIEnv.FindClass ("com/google/android/gms/wallet/fragment/WalletFragment$OnStateChangedListener");
			
			/// <summary>
			/// Global reference to the wrapped object's actual runtime class, used for this
			/// instance's method lookups and released in Dispose.
			/// </summary>
			IntPtr class_ref;
			
			public static new IOnStateChangedListener GetObject (IntPtr handle, JniHandleOwnership transfer)
			{
				return global::Java.Lang.Object.GetObject<IOnStateChangedListener> (handle, transfer);
			}
			
			/// <summary>
			/// Runs inside the base constructor call, so a handle of the wrong type throws
			/// InvalidCastException before any wrapper state is set up.
			/// </summary>
			static IntPtr Validate (IntPtr handle)
			{
				if (!JNIEnv.IsInstanceOf (handle, java_class_ref))
					throw new InvalidCastException (string.Format ("Unable to convert instance of type '{0}' to type '{1}'.",
							JNIEnv.GetClassNameFromInstance (handle), "com.google.android.gms.wallet.fragment.WalletFragment.OnStateChangedListener"));
				return handle;
			}
			
			protected override void Dispose (bool disposing)
			{
				// Zeroing after deletion makes a second Dispose skip DeleteGlobalRef instead of
				// freeing the same reference twice.
				if (class_ref != IntPtr.Zero)
					JNIEnv.DeleteGlobalRef (class_ref);
				class_ref = IntPtr.Zero;
				base.Dispose (disposing);
			}
			
			public IOnStateChangedListenerInvoker (IntPtr handle, JniHandleOwnership transfer) : base (Validate (handle), transfer)
			{
				// GetObjectClass returns a local reference that is valid only in the current JNI
				// frame. It is promoted to a global reference for the object's lifetime, and the
				// local one is then deleted.
				IntPtr local_ref = JNIEnv.GetObjectClass (((global::Java.Lang.Object) this).Handle);
				class_ref = JNIEnv.NewGlobalRef (local_ref);
				JNIEnv.DeleteLocalRef (local_ref);
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}
			
			protected override global::System.Type ThresholdType {
				get { return typeof (IOnStateChangedListenerInvoker); }
			}

			/// <summary>
			/// Delegate for Java-to-.NET calls of onStateChanged, created once by the handler
			/// getter named in the interface's Register attribute.
			/// </summary>
			static Delegate cb_onStateChanged_Lcom_google_android_gms_wallet_fragment_WalletFragment_IILandroid_os_Bundle_;
#pragma warning disable 0169
			static Delegate GetOnStateChanged_Lcom_google_android_gms_wallet_fragment_WalletFragment_IILandroid_os_Bundle_Handler ()
			{
				// Created at most once and kept in a static field, so the same delegate is
				// returned on every call.
				if (cb_onStateChanged_Lcom_google_android_gms_wallet_fragment_WalletFragment_IILandroid_os_Bundle_ == null)
					cb_onStateChanged_Lcom_google_android_gms_wallet_fragment_WalletFragment_IILandroid_os_Bundle_ = JNINativeWrapper.CreateDelegate ((Action<IntPtr, IntPtr, IntPtr, int, int, IntPtr>) n_OnStateChanged_Lcom_google_android_gms_wallet_fragment_WalletFragment_IILandroid_os_Bundle_);
				return cb_onStateChanged_Lcom_google_android_gms_wallet_fragment_WalletFragment_IILandroid_os_Bundle_;
			}

			static void n_OnStateChanged_Lcom_google_android_gms_wallet_fragment_WalletFragment_IILandroid_os_Bundle_ (IntPtr jnienv, IntPtr native__this, IntPtr native_fragment, int oldState, int newState, IntPtr native_extras)
			{
				// Each incoming reference is wrapped with DoNotTransfer because the references
				// belong to the Java caller and must not be released here.
				IOnStateChangedListener __this = global::Java.Lang.Object.GetObject<IOnStateChangedListener> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
				global::Android.Gms.Wallet.Fragment.WalletFragment fragment = global::Java.Lang.Object.GetObject<global::Android.Gms.Wallet.Fragment.WalletFragment> (native_fragment, JniHandleOwnership.DoNotTransfer);
				global::Android.OS.Bundle extras = global::Java.Lang.Object.GetObject<global::Android.OS.Bundle> (native_extras, JniHandleOwnership.DoNotTransfer);
				__this.OnStateChanged (fragment, oldState, newState, extras);
			}
#pragma warning restore 0169

			/// <summary>
			/// Instance field rather than static, because the ID is looked up on this instance's
			/// own class_ref, which can differ between invoker objects.
			/// </summary>
			IntPtr id_onStateChanged_Lcom_google_android_gms_wallet_fragment_WalletFragment_IILandroid_os_Bundle_;
			public unsafe void OnStateChanged (global::Android.Gms.Wallet.Fragment.WalletFragment fragment, int oldState, int newState, global::Android.OS.Bundle extras)
			{
				if (id_onStateChanged_Lcom_google_android_gms_wallet_fragment_WalletFragment_IILandroid_os_Bundle_ == IntPtr.Zero)
					id_onStateChanged_Lcom_google_android_gms_wallet_fragment_WalletFragment_IILandroid_os_Bundle_ = JNIEnv.GetMethodID (class_ref, "onStateChanged", "(Lcom/google/android/gms/wallet/fragment/WalletFragment;IILandroid/os/Bundle;)V");
				// The fragment and extras travel as object references and both states as Java
				// ints, matching the (WalletFragment, int, int, Bundle) signature.
				JNIEnv.CallVoidMethod  (((global::Java.Lang.Object) this).Handle, id_onStateChanged_Lcom_google_android_gms_wallet_fragment_WalletFragment_IILandroid_os_Bundle_, new JValue (fragment), new JValue (oldState), new JValue (newState), new JValue (extras));
			}

		}

		/// <summary>
		/// <para>Event containing the arguments passed to the fragment's OnStateChangedListener.</para>
		/// </summary>
		public class StateChangedEventArgs : EventArgs {
			/// <summary><para>Constructs a new instance of this event.</para></summary>
			public StateChangedEventArgs (WalletFragment fragment, int oldState, int newState, global::Android.OS.Bundle extras)
			{
				this.fragment = fragment;
				this.oldState = oldState;
				this.newState = newState;
				this.extras = extras;
			}
			WalletFragment fragment;
			/// <summary><para>The same as the 'fragment' argument passed to  OnStateChanged.</para></summary>
			public WalletFragment Fragment {
				get { return fragment; }
			}
			int oldState;
			/// <summary><para>The same as the 'oldState' argument passed to  OnStateChanged.</para></summary>
			public int OldState {
				get { return oldState; }
			}
			int newState;
			/// <summary><para>The same as the 'newState' argument passed to  OnStateChanged.</para></summary>
			public int NewState {
				get { return newState; }
			}
			global::Android.OS.Bundle extras;
			/// <summary><para>The same as the 'extras' argument passed to  OnStateChanged.</para></summary>
			public global::Android.OS.Bundle Extras {
				get { return extras; }
			}
		}
		[global::Android.Runtime.Register ("mono/com/google/android/gms/wallet/fragment/WalletFragment_OnStateChangedListenerImplementor")]
		internal sealed class IOnStateChangedListenerImplementor : global::Java.Lang.Object, IOnStateChangedListener {

			/// <summary>
			/// Object passed as sender to every handler; WalletFragment supplies itself here.
			/// </summary>
			object sender;

			/// <summary>
			/// Creates the Java peer of this implementor by class name before the constructor body
			/// runs; FinishCreateInstance then runs its no-argument Java constructor.
			/// </summary>
			public IOnStateChangedListenerImplementor (object sender) :
				base (
					global::Android.Runtime.JNIEnv.StartCreateInstance ("mono/com/google/android/gms/wallet/fragment/WalletFragment_OnStateChangedListenerImplementor", "()V"),
				JniHandleOwnership.TransferLocalRef)
			{
				global::Android.Runtime.JNIEnv.FinishCreateInstance (((global::Java.Lang.Object) this).Handle, "()V");
				this.sender = sender;
			}

			public void OnStateChanged (WalletFragment fragment, int oldState, int newState, global::Android.OS.Bundle extras)
			{
				// Copying Handler to a local means a handler removed between the null check and
				// the call cannot turn the delegate null mid-invocation.
				EventHandler<StateChangedEventArgs> __h = Handler;
				if (__h != null)
					__h (sender, new StateChangedEventArgs (fragment, oldState, newState, extras));
			}
#pragma warning disable 0169
			/// <summary>
			/// Predicate the event helper uses to decide whether the Java listener can be cleared;
			/// true once every handler has been removed.
			/// </summary>
			internal static bool __IsEmpty (IOnStateChangedListenerImplementor value)
			{
				return value.Handler == null;
			}
#pragma warning restore 0169
			/// <summary>
			/// Multicast delegate of all StateChanged handlers; the event accessors add to it and
			/// remove from it.
			/// </summary>
			public EventHandler<StateChangedEventArgs> Handler;
		}
		
		/// <summary>
		/// <para>Interface that THe developer should implement for receiving notification of state changed events.</para>
		/// </summary>
		[global::Android.Runtime.Register ("com/google/android/gms/wallet/fragment/WalletFragment$OnStateChangedListener", "", "Android.Gms.Wallet.Fragment.WalletFragment/IOnStateChangedListenerInvoker")]
		public interface IOnStateChangedListener : global::Android.Runtime.IJavaObject, IDisposable {
			
			/// <summary>
			/// The Register attribute names the invoker's handler getter, which links Java calls of
			/// onStateChanged to the .NET callback.
			/// </summary>
			[global::Android.Runtime.Register ("onStateChanged", "(Lcom/google/android/gms/wallet/fragment/WalletFragment;IILandroid/os/Bundle;)V", "GetOnStateChanged_Lcom_google_android_gms_wallet_fragment_WalletFragment_IILandroid_os_Bundle_Handler:Android.Gms.Wallet.Fragment.WalletFragment/IOnStateChangedListenerInvoker, GooglePlayServicesLib")]
			void OnStateChanged (global::Android.Gms.Wallet.Fragment.WalletFragment fragment, int oldState, int newState, global::Android.OS.Bundle extras);
		}
	}
}
