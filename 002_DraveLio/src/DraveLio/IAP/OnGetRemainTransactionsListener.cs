using UnityEngine;
using System.Collections.Generic;

namespace DraveLio.IAP {

    // 2.6.2.1 남은거래 요청 콜백 델리게이트
    public delegate void OnGetRemainTransactionsDeleate(IAPResult result, List<Purchase> purchases);

    // 2.6.2.1 남은거래 요청 콜백 리스너
    public interface OnGetRemainTransactionsListener {

        /// <summary>
        /// The purchases list goes together with result. Check result before reading the list.
        /// </summary>
        void onGetRemainTransactions(IAPResult result, List<Purchase> purchases);

    }

}
