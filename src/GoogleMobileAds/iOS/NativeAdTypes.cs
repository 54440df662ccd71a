/*
 * Holds three independent true/false flags, one per native ad format; a default instance has all
 * three false.
 */
using System.Diagnostics.CodeAnalysis;
using UnityEngine;

namespace GoogleMobileAds.iOS {
	/// <summary>
	/// Represents Native Ad Types
	/// </summary>
	[SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", Justification = "For compatibility with Android class.")]
	public struct NativeAdTypes {
		public bool CustomTemplateAd;
		public bool AppInstallAd;
		public bool ContentAd;
	}
}
