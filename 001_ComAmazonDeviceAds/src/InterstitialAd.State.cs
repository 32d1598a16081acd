/*
 * Exposes the five constants of a Java enum nested in the interstitial ad class as static C#
 * properties that read and write the Java static fields through JNI. Each property passes its own
 * cached field-ID slot and its field name to one shared getter or setter helper. Both helpers
 * resolve the Java class through class_ref, which caches its handle in java_class_handle on first
 * use.
 */
using System;
using Android.Runtime;

namespace Com.Amazon.Device.Ads {
	public partial class InterstitialAd {
		[Register ("com/amazon/device/ads/InterstitialAd$State", DoNotGenerateAcw = true)]
		public sealed class State : Java.Lang.Enum {

			const string StateSignature = "Lcom/amazon/device/ads/InterstitialAd$State;";

			/// <summary>
			/// Each field ID stays zero until the first get or set of that constant, and the
			/// helpers fill it in through ref.
			/// </summary>
			static IntPtr DISMISSED_jfieldId;
			static IntPtr LOADING_jfieldId;
			static IntPtr READY_TO_LOAD_jfieldId;
			static IntPtr READY_TO_SHOW_jfieldId;
			static IntPtr SHOWING_jfieldId;
			internal static IntPtr java_class_handle;

			static State GetStaticValue (ref IntPtr fieldId, string fieldName)
			{
				if (fieldId == IntPtr.Zero)
					fieldId = JNIEnv.GetStaticFieldID (class_ref, fieldName, StateSignature);
				IntPtr handle = JNIEnv.GetStaticObjectField (class_ref, fieldId);
				// The static read returns a local reference, and TransferLocalRef hands it to the
				// wrapper, so it is not deleted here.
				return Java.Lang.Object.GetObject<State> (handle, JniHandleOwnership.TransferLocalRef);
			}

			static void SetStaticValue (ref IntPtr fieldId, string fieldName, State value)
			{
				if (fieldId == IntPtr.Zero)
					fieldId = JNIEnv.GetStaticFieldID (class_ref, fieldName, StateSignature);
				IntPtr handle = JNIEnv.ToLocalJniHandle (value);
				JNIEnv.SetStaticField (class_ref, fieldId, handle);
				// The static field keeps its own reference to the object, so the temporary local
				// one is released right away instead of piling up in the JNI local reference
				// table.
				JNIEnv.DeleteLocalRef (handle);
			}

			[Register ("DISMISSED")]
			public static State Dismissed {
				get { return GetStaticValue (ref DISMISSED_jfieldId, "DISMISSED"); }
				set { SetStaticValue (ref DISMISSED_jfieldId, "DISMISSED", value); }
			}

			[Register ("LOADING")]
			public static State Loading {
				get { return GetStaticValue (ref LOADING_jfieldId, "LOADING"); }
				set { SetStaticValue (ref LOADING_jfieldId, "LOADING", value); }
			}

			[Register ("READY_TO_LOAD")]
			public static State ReadyToLoad {
				get { return GetStaticValue (ref READY_TO_LOAD_jfieldId, "READY_TO_LOAD"); }
				set { SetStaticValue (ref READY_TO_LOAD_jfieldId, "READY_TO_LOAD", value); }
			}

			[Register ("READY_TO_SHOW")]
			public static State ReadyToShow {
				get { return GetStaticValue (ref READY_TO_SHOW_jfieldId, "READY_TO_SHOW"); }
				set { SetStaticValue (ref READY_TO_SHOW_jfieldId, "READY_TO_SHOW", value); }
			}

			[Register ("SHOWING")]
			public static State Showing {
				get { return GetStaticValue (ref SHOWING_jfieldId, "SHOWING"); }
				set { SetStaticValue (ref SHOWING_jfieldId, "SHOWING", value); }
			}

			internal static IntPtr class_ref {
				get { return JNIEnv.FindClass ("com/amazon/device/ads/InterstitialAd$State", ref java_class_handle); }
			}

			protected override IntPtr ThresholdClass {
				get { return class_ref; }
			}

			protected override Type ThresholdType {
				get { return typeof (State); }
			}

			internal State (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}
		}
	}
}
