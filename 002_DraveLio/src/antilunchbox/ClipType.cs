/*
 * Three clip sources with implicit values; AudioClip is 0 and therefore the default.
 */
namespace antilunchbox
{
    public enum ClipType {
        AudioClip,
        ClipFromSoundManager,
        ClipFromGroup
    }
}
