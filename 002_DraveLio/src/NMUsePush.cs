using UnityEngine;

/// <summary>
/// Plain holder for one notification's push setting; values are fixed by the constructor and only
/// exposed through getters.
/// </summary>
public class NMUsePush {

  private int notificationID;
  private bool isUse;

  /// <summary>
  /// Default state: notification ID 0 with push enabled.
  /// </summary>
  public NMUsePush() {
    notificationID = 0;
    isUse = true;
  }

  public NMUsePush(int notificationID, bool isUse) {
    this.notificationID = notificationID;
    this.isUse = isUse;
  }

  public override string ToString() {
    return "[NMUsePush] notificationID(" + notificationID + "), isUse(" + isUse + ")";
  }

  // 읽기 전용 프로퍼티는 public 으로 노출시켜서 쓰고, private 을 getter 로만 작성하면 읽기 전용 프로퍼티를 작성할 수 있습니다.
  public int NotificationID {
    get { return notificationID; }
  }

  public bool IsUse {
    get { return isUse; }
  }
}
