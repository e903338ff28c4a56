/*
 * Sixteen event kinds with implicit values from OnStart 0 to OnParticleCollision 15; the 2D
 * variants follow the 3D ones, so adding a member partway through shifts every later value.
 */
namespace antilunchbox
{
    public enum AudioSourceStandardEvent {
        OnStart,
        OnVisible,
        OnInvisible,
        OnCollisionEnter,
        OnCollisionExit,
        OnTriggerEnter,
        OnTriggerExit,
        OnMouseEnter,
        OnMouseClick,
        OnEnable,
        OnDisable,
        OnCollisionEnter2D,
        OnCollisionExit2D,
        OnTriggerEnter2D,
        OnTriggerExit2D,
        OnParticleCollision
    }
}
