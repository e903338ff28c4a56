using UnityEngine;

namespace DraveLio.IAP {
    // 2.6.2.2 소모 요청 콜백 델리게이트
    public delegate void OnConsumeItemsDelegate(IAPResult result);

    // 2.6.2.2 소모 요청 콜백 리스너
    public interface OnConsumeItemsListener {

        /// <summary>
        /// Receives only the overall result of a consume request.
        /// </summary>
        void onConsumeItems(IAPResult result);

    }

}
