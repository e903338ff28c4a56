/*
 * Five actions with implicit values; None is 0, so a default value means None.
 */
namespace antilunchbox
{
    public enum AudioSourceAction {
        None,
        Play,
        PlayLoop,
        PlayCapped,
        Stop
    }
}
