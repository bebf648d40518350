// Stand-in for the Prime31 Google Play billing plugin: nothing here is ever paid, so nothing raises
// purchaseSucceededEvent; only a test's own call raises a purchase.
using System;

namespace Prime31 {
    public class GooglePurchase {
        public string productId;
    }

    public static class GoogleIABManager {
        public static Action<GooglePurchase> purchaseSucceededEvent;
    }
}
