using UnityEngine;

namespace DraveLio.IAP {
    // 2.6.2.5 IAP 생성 콜백 델리게이트
    public delegate void OnCreateIAPDelegate(IAPResult result);

    // 2.6.2.5 IAP 생성 콜백 리스너
    public interface OnCreateIAPListener {

        /// <summary>
        /// Receives the outcome of createIAP. Other requests follow only after this result.
        /// </summary>
        void onCreateIAP(IAPResult result);

    }

}
