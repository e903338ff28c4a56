using UnityEngine;

public class MultiLayerItem : MonoBehaviour {
    /// <summary>
    /// Exactly one layer should be front; the first flagged one is used.
    /// </summary>
    public bool m_isFrontLayer;         // 전면 레이어인지 체크
    /// <summary>
    /// Scale applied to the front layer's movement; 1 moves the same as the front layer.
    /// </summary>
    public float m_layerSize = 1;       // 전면 레이어를 기준으로 연산시 곱해지는 값
}
