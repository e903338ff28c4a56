using UnityEngine;
using System.Collections.Generic;

namespace DraveLio.IAP {

    // 2.6.2.3 sku 리스트 요청 콜백 델리게이트
    public delegate void OnSkuDelegate(IAPResult result, List<IAPSku> skuList);

    // 2.6.2.3 sku 리스트 요청 콜백 리스너
    public interface OnSkuListener {

        /// <summary>
        /// Holds the products that answer a skuList request. Read it only when result succeeds.
        /// </summary>
        void onSkuList(IAPResult result, List<IAPSku> skuList);

    }

}
