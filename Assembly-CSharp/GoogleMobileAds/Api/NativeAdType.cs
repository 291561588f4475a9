/*
 * Native ad kinds; the only member is CustomTemplate, zero.
 */
namespace GoogleMobileAds.Api {

	public enum NativeAdType {
		CustomTemplate = 0
	}
}
