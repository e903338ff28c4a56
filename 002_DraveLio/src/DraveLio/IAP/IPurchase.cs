using UnityEngine;

namespace DraveLio.IAP {

    /// <summary>
    /// A game-side transaction id and the store's own id are kept apart. getTransactionId returns
    /// the game's id and getTransactionIdOnMarket returns the store's id.
    /// </summary>
    internal interface IPurchase {

        // 2.6.3.0 게임에서 발급하는 ID
        long getTransactionId();
        /// <summary>
        /// Lets the game assign its own id after the object has been created.
        /// </summary>
        void setTransactionId(long transactionId);

        // 2.6.3.1 아이템 ID
        string getItemId();

        // 2.6.3.2 스토어 상품 ID
        string getProductId();

        // 2.6.3.3 스토어에서 발급하는 ID
        string getTransactionIdOnMarket();

        // 2.6.3.4 가격의 통화 코드
        string getCurrencyCodeOnMarket();

        // 2.6.3.5 결제 금액 (1/10000)
        string getAmountMicrosOnMarket();

        // 2.6.3.6 결제자의 IP
        string getIpaddr();

        // 2.6.3.7 마켓에서 제공하는 결제 정보
        string getPurchaseData();

        // 2.6.3.8 마켓에서 제공하는 결제 정보 검증 서명
        string getSignature();

        // 2.6.3.9 스토어에서 제공된 영수증 (Amazon)
        string getReceipt();

        // 2.6.3.10 마케팅 상품 여부
        string getPromoFlag();

        // 2.6.3.11 JSON 문자열 변경
        string toJSONString();

    }

}
