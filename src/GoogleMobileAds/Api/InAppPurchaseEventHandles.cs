namespace GoogleMobileAds.Api {
	/// <summary>
	/// Represents an in app purchase for the purpose of event notification.
	/// </summary>
	public interface ICustomInAppPurchase {
		/// <summary>
		/// Gets the product ID of the in app purchase.
		/// </summary>
		string ProductId { get; }

		/// <summary>
		/// Records and completes the in app purchase with the specified result.
		/// </summary>
		/// <param name="resolution">Represents the consumption state.</param>
		void RecordResolution(PurchaseResolutionType resolution);
	}

	/// <summary>
	/// Defines the responsibilities when processing individual custom in-app
	/// purchases.
	/// </summary>
	public interface ICustomInAppPurchaseProcessor {
		/// <summary>
		/// Called when an in-app purchase for the CustomClass is initiated.
		/// </summary>
		/// <param name="purchase">The CustomClass in-app purchase.</param>
		void ProcessInAppPurchase(ICustomInAppPurchase purchase);
	}

	/// <summary>
	/// Defines the responsibilities when the Google Mobile Ads is processing
	/// simple in-app purchases. Only used when processLeftoverPurchases and
	/// handleDefaultGooglePlaySimpleProducts are both true.
	/// </summary>
	public interface IDefaultInAppPurchaseProcessor {
		/// <summary>
		/// Called when a simple in app purchase (i.e. non-custom class) has been
		/// completed.
		/// </summary>
		/// <param name="result">Result.</param>
		void ProcessCompletedInAppPurchase(IInAppPurchaseResult result);

		/// <summary>
		/// Determines if the specified SKU is valid.
		/// </summary>
		/// <returns><c>true</c> if the purchase is valid; otherwise,
		/// <c>false</c>.</returns>
		/// <param name="sku">A purchase SKU.</param>
		bool IsValidPurchase(string sku);

		/// <summary>
		/// Gets the android public key.
		/// </summary>
		string AndroidPublicKey { get; }
	}

	/// <summary>
	/// Represents the consumption callback for simple in-app purchases.
	/// </summary>
	public interface IInAppPurchaseResult {
		/// <summary>
		/// Gets the product ID of the in app purchase.
		/// </summary>
		string ProductId { get; }

		/// <summary>
		/// Call this method when your app completes the purchase successfully.
		/// </summary>
		void FinishPurchase();
	}
}
