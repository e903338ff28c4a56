/*
 * Tags each onResponse call with one of six request kinds, CREATE being 0.
 */
using UnityEngine;

namespace DraveLio.IAP {
    internal enum CallbackType {
        CREATE,
        INITIALIZE,
        GETREMAIN,
        CONSUME,
        PURCHASE,
        SKULIST
    }

}
