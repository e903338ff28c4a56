/*
 * Fifteen store kinds with implicit values from 0 to 14, Dummy being first and the default.
 */
using UnityEngine;

namespace DraveLio.IAP {

    // 2.6.2.6 IAP 스토어 컨트롤 타입
    public enum StoreType {

        Dummy, GooglePlay, NMPay, TStore, Olleh, Uplus, NStore, Cayenne, TDP, FET, MOLWallet, MarbleStore, OneTwoCall, TrueMoney, KakaoMarket

    }

}
