using UnityEngine;
using System.Collections.Generic;

namespace DraveLio.IAP {

    /// <summary>
    /// Price and display fields are all strings, so convert them before doing arithmetic.
    /// </summary>
    internal interface ISku {

        // 2.6.4.0 상품 ID 추가
        string getProductId();
        
        // 2.6.4.1 결제 수단별 상품 할당
        string getMarketId();
        
        // 2.6.4.2 상품 가격 추가
        string getAmount();
        
        // 2.6.4.3 상품 가격 정보 추가 (WON)
        string getCurrencyCd();
        
        // 2.6.4.4 통화 단위 기호
        string getCurrencySymbol();
        
        // 2.6.4.5 표시 가격
        string getDispAmount();
        
        // 2.6.4.6 상품명
        string getDispName();
        
        // 2.6.4.7 상품 설명
        string getDispNote();
        
        // 2.6.4.8 달러 환율
        string getDsntRate();
        
        // 2.6.4.9 상품 아이콘 이미지 링크
        string getImgUrl();

        /// <summary>
        /// Rewards for the product, given as IAPSku.Reward entries.
        /// </summary>
        List<IAPSku.Reward> getRewards();

        /// <summary>
        /// Each getter has a matching setter so the object can be filled from parsed store data.
        /// </summary>
        void setProductId (string productId);

        void setMarketId (string marketId);

        void setAmount (string amount);

        void setCurrencyCd (string currencyCd);

        void setCurrencySymbol (string currencySymbol);

        void setDispAmount (string dispAmount);

        void setDispName (string dispName);

        void setDispNote (string dispNote);

        void setDsntRate (string dsntRate);

        void setImgUrl (string getImgUrl);

        void setRewards (List<IAPSku.Reward> rewards);

    }

}
