using UnityEngine;

namespace DraveLio.IAP {
    // 2.6.2.4 초기화 콜백 델리게이트
    public delegate void OnInitializeDelegate(IAPResult result);

    // 2.6.2.4 초기화 콜백 리스너
    public interface OnInitializeListener {

        /// <summary>
        /// Receives the outcome of initialize with its applicationId.
        /// </summary>
        void onInitialize(IAPResult result);

    }

}
