using UnityEngine;

namespace DraveLio.IAP {
    /// <summary>
    /// Store bridge. Every request reports back through the OnCallback it is given, with the
    /// matching CallbackType.
    /// </summary>
    internal interface IIAP {

        // 2.6.0.0 앱에 모려지는 스토어 타입 지정
        void setSkuZone(string zone);

        // 2.6.0.1 네이버 가격 정책 서비스 기동
        void startupSkuService(StoreType storeType, string gameCode);

        // 2.6.1.0 IAP 생성
        void createIAP(StoreType storeType, bool debuggable, OnCallback listener);
        /// <summary>
        /// Same as the StoreType overload, with the store passed by name.
        /// </summary>
        void createIAP(string storeType, bool debuggable, OnCallback listener);

        // 2.6.1.1 초기화
        void initialize(string applicationId, OnCallback listener);

        // 2.6.1.2 남은 거래 요청
        void getRemainTransactions(OnCallback listener);

        // 2.6.1.3 소모 요청
        void consumeItems(string purchases, OnCallback listener);

        // 2.6.1.4 구매 요청
        void purchase(string itemInfo, long transactionId, OnCallback listener);

        // 2.6.1.5 sku 리스트 요청
        void skuList(string skuInfo, OnCallback listener);

    }

}
