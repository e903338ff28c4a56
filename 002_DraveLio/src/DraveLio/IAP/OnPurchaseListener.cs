using UnityEngine;

namespace DraveLio.IAP {
    // 2.6.2.0 구매 요청 콜백 델리게이트
    public delegate void OnPurchaseDelegate(IAPResult result, Purchase purchase);

    // 2.6.2.0 구매 요청 콜백 리스너
    public interface OnPurchaseListener {

        /// <summary>
        /// purchase goes together with result. Check result before reading it.
        /// </summary>
        void onPurchase(IAPResult result, Purchase purchase);

    }

}
