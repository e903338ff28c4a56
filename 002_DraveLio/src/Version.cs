/// <summary>
/// Holds the app's version (major.minor.build) and its server-selection settings in static fields
/// shared process-wide. The version is exposed two ways: as a dotted string, and as one packed
/// integer built by ConvertToVersion. SetCurVersion replaces the starting values, and both views
/// pick up the change. The server flags and indices are plain static storage with no checks on
/// their values.
/// </summary>
public class Version
{
    private static int m_versionMajor = 1;
    private static int m_versionMinor;
    private static int m_versionBuild = 3;
    private static bool m_isConnectSubmit;
    private static bool m_isConnectQA;
    private static int m_devServerIndex;
    private static int m_qaServerIndex;
    private static int m_submitServerIndex;
    private static int m_newLiveServerIndex;

    public static bool IsConnectionSubmitServer
    {
        get
        {
            return m_isConnectSubmit;
        }
        set
        {
            m_isConnectSubmit = value;
        }
    }

    public static bool IsConnectionQAServer
    {
        get
        {
            return m_isConnectQA;
        }
        set
        {
            m_isConnectQA = value;
        }
    }

    public static int DevServerIndex
    {
        get
        {
            return m_devServerIndex;
        }
        set
        {
            m_devServerIndex = value;
        }
    }

    public static int QAServerIndex
    {
        get
        {
            return m_qaServerIndex;
        }
        set
        {
            m_qaServerIndex = value;
        }
    }

    public static int SubmitServerIndex
    {
        get
        {
            return m_submitServerIndex;
        }
        set
        {
            m_submitServerIndex = value;
        }
    }

    public static int NewLiveServerIndex
    {
        get
        {
            return m_newLiveServerIndex;
        }
        set
        {
            m_newLiveServerIndex = value;
        }
    }

    public static string CurrentVersion
    {
        get
        {
            return string.Format("{0}.{1}.{2}", m_versionMajor, m_versionMinor, m_versionBuild);
        }
    }

    public static int CurrentVersionNumber
    {
        get
        {
            return Version.ConvertToVersion(m_versionMajor, m_versionMinor, m_versionBuild);
        }
    }

    /// <summary>
    /// Replaces all three parts together, so a later read of CurrentVersion or CurrentVersionNumber
    /// never mixes old and new parts.
    /// </summary>
    public static void SetCurVersion(int major, int minor, int build)
    {
        m_versionMajor = major;
        m_versionMinor = minor;
        m_versionBuild = build;
    }

    public static int ConvertToVersion(int major, int minor, int build)
    {
        // Packs the version as major*10000 + minor*100 + build; for example 1,0,3 gives 10003. The
        // numbers stay distinct and ordered like the versions only while minor and build each stay
        // within 0–99.
        return (((major * 0x2710) + (minor * 100)) + build);
    }
}
