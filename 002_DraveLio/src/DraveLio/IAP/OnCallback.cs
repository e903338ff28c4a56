/*
 * Single-method receiver whose onResponse gets a CallbackType and the response as a raw string.
 */
using UnityEngine;

namespace DraveLio.IAP {

    internal interface OnCallback {

        void onResponse(CallbackType type, string response);

    }

}
