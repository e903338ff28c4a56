using UnityEngine;
using System.Collections.Generic;

// 게임에서 사용하는 API
public class NMWeChat {

  /// <summary>
  /// Called with the result and the profile once the native layer answers a RequestMyProfile call.
  /// </summary>
  public delegate void RequestMyProfileDelegate (NMResult result, NMWeChatProfile weChatProfile);
  /// <summary>
  /// The friends reply comes as two lists, one of app friends and one of non-app friends.
  /// </summary>
  public delegate void RequestFriendsDelegate (NMResult result, List<NMWeChatProfile> appFriendProfileList, List<NMWeChatProfile> nonAppFriendProfileList);

  /* 자신의 프로필을 조회한다. */
  public static void RequestMyProfile(RequestMyProfileDelegate callback) {
    NMLog.Log ("[NMWeChat] RequestMyProfile");
    /* Callback을 이용하기 위한 Dictionary 키값을 생성해 둔다. */
    int key = NMUnityController.getHandlerNum ();
    
    /* 사용자의 Callback 함수를 Dictrionary에 등록해 놓는다. */
    if (callback != null) {
      // The handler is registered before the native call so it is already in the map when the
      // reply for this key arrives.
      NMUnityController.sHandlerMap.Add(key, callback);
    }
    
    /* Native모듈의 NMBASE를 호출 */
    NMUnityController.nm_weChat_requestMyProfile(key);
  }

  /* WeChat 을 통해 친구 정보를 가져온다.
   * 
   */
  public static void RequestFriends(RequestFriendsDelegate callback) {
    NMLog.Log ("[NMWeChat] RequestFriends");
    /* Callback을 이용하기 위한 Dictionary 키값을 생성해 둔다. */
    int key = NMUnityController.getHandlerNum ();
    
    /* 사용자의 Callback 함수를 Dictrionary에 등록해 놓는다. */
    if (callback != null) {
      NMUnityController.sHandlerMap.Add(key, callback);
    }
    
    /* Native모듈의 NMBASE를 호출 */
    NMUnityController.nm_weChat_requestFriends(key);
  }

}
