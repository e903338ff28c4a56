/*
 * Keeps one lazily created registry of world server entries, each with a number, port, IP, name
 * and server type, plus a map from country code to default world number. Entries are added only
 * when no entry with equal values exists yet. They are read back by index, by world number or as
 * counts. SetDefaultWorldNumbers loads the map in one step, and GetDefaultWorldNumber resolves a
 * code against it with fallbacks. Reset discards the registry, so the next Instance access starts
 * empty.
 */
using System.Collections.Generic;
using System;
using System.Linq;

public class WorldInfoManager
{
    private List<WorldInfoManager.WorldInfo> m_worldInfoList;
    /// <summary>
    /// Keys are whatever strings SetDefaultWorldNumbers receives; "GLOBAL" acts as the fallback
    /// key.
    /// </summary>
    private Dictionary<string, int> m_defaultWorldNumbers;

    private WorldInfoManager()
    {
        this.m_worldInfoList = new List<WorldInfoManager.WorldInfo>();
        this.m_defaultWorldNumbers = new Dictionary<string, int>();
    }

    static WorldInfoManager instance = null;
    public static WorldInfoManager Instance
    {
        get
        {
            // Built on first access; callers still holding the old instance after Reset keep
            // seeing its data.
            if (instance == null)
            {
                instance = new WorldInfoManager();
            }

            return instance;
        }
    }

    public static void Reset()
    {
        instance = null;
    }

    ~WorldInfoManager()
    {
        if (this.m_worldInfoList != null)
        {
            this.m_worldInfoList.Clear();
            this.m_worldInfoList = null;
        }

        if (this.m_defaultWorldNumbers != null)
        {
            this.m_defaultWorldNumbers.Clear();
            this.m_defaultWorldNumbers = null;
        }
    }

    public WorldInfoManager.WorldInfo this[int index]
    {
        get
        {
            if (this.m_worldInfoList == null)
            {
                return null;
            }

            // Out-of-range indices give null instead of throwing; with 3 entries, index 3 or -1
            // returns null.
            if (index < 0 || this.m_worldInfoList.Count <= index)
            {
                return null;
            }

            return this.m_worldInfoList[index];
        }
    }

    public void AddWorldInfo(int port, int worldNo, string name, string ip, string serverType)
    {
        WorldInfoManager.WorldInfo worldInfo = new WorldInfoManager.WorldInfo(worldNo, port, ip, name, serverType);
        // Contains goes through WorldInfo.Equals, so an entry counts as a duplicate only when all
        // five fields match. The same world number with another port is stored a second time, and
        // GetWorldInfo then returns the earlier entry.
        if (this.m_worldInfoList.Contains(worldInfo))
        {
            return;
        }

        this.m_worldInfoList.Add(worldInfo);
    }

    public void AddWorldInfo(WorldInfoManager.WorldInfo newWorldInfo)
    {
        if (this.m_worldInfoList.Contains(newWorldInfo))
        {
            return;
        }

        this.m_worldInfoList.Add(newWorldInfo);
    }

    public void SetDefaultWorldNumbers(Dictionary<string, object> param)
    {
        // The map is replaced as a whole. If Convert.ToInt32 throws partway through, the map is
        // left holding only the pairs converted so far.
        this.m_defaultWorldNumbers.Clear();

        foreach (KeyValuePair<string, object> w in param)
        {
            this.m_defaultWorldNumbers.Add(w.Key, Convert.ToInt32(w.Value));
        }
    }

    /// <summary>
    /// Lookup order is the exact code, then "GLOBAL", then 1. With {"GLOBAL": 5}, a code missing
    /// from the map gives 5; an empty map gives 1.
    /// </summary>
    public int GetDefaultWorldNumber(string countyCode)
    {
        if (this.m_defaultWorldNumbers.ContainsKey(countyCode) == true)
        {
            return this.m_defaultWorldNumbers[countyCode];
        }

        if (this.m_defaultWorldNumbers.ContainsKey("GLOBAL") == true)
        {
            return this.m_defaultWorldNumbers["GLOBAL"];
        }

        return 1;
    }

    public WorldInfoManager.WorldInfo GetWorldInfo(int worldNumber)
    {
        int count = this.m_worldInfoList.Count;
        // Linear scan in insertion order; the first matching entry wins, and null means no match.
        for (int i = 0; i < count; ++i)
        {
            WorldInfoManager.WorldInfo worldInfo = this[i];
            if (worldInfo.worldNumber == worldNumber)
            {
                return worldInfo;
            }
        }

        return null;
    }

    public int GetWorldInfoCount()
    {
        if (this.m_worldInfoList == null)
        {
            return 0;
        }

        return this.m_worldInfoList.Count;
    }

    public int GetWorldInfoCountExceptSubmit()
    {
        int result = 0;
        int nCount = this.m_worldInfoList.Count;

        for (int i = 0; i < nCount; ++i)
        {
            WorldInfoManager.WorldInfo worldInfo = this.m_worldInfoList[i];
            // Compares against the name of BuildType.Submit, ignoring case, so "submit" and
            // "SUBMIT" are both excluded. An entry with a null serverType is counted.
            if (BuildType.Submit.ToString().Equals(worldInfo.serverType, StringComparison.OrdinalIgnoreCase) == false)
            {
                ++result;
            }
        }

        return result;
    }

    /// <summary>
    /// Value type for one server entry; equality covers every field.
    /// </summary>
    public class WorldInfo : IEquatable<WorldInfoManager.WorldInfo>
    {
        private int m_worldNumber;
        private int m_port;
        private string m_ip;
        private string m_name;
        private string m_serverType;

        /// <summary>
        /// Starts the string fields as empty rather than null, so Equals can compare
        /// default-constructed entries.
        /// </summary>
        public WorldInfo()
        {
            this.worldNumber = 0;
            this.port = 0;
            this.ip = string.Empty;
            this.name = string.Empty;
            this.serverType = string.Empty;
        }

        public WorldInfo(int nWorldNo, int nPort, string strIP, string strName, string strServerType)
        {
            this.worldNumber = nWorldNo;
            this.port = nPort;
            this.ip = strIP;
            this.name = strName;
            this.serverType = strServerType;
        }

        public int worldNumber
        {
            get
            {
                return this.m_worldNumber;
            }
            set
            {
                this.m_worldNumber = value;
            }
        }

        public int port
        {
            get
            {
                return this.m_port;
            }
            set
            {
                this.m_port = value;
            }
        }

        public string ip
        {
            get
            {
                return this.m_ip;
            }
            set
            {
                this.m_ip = value;
            }
        }

        public string name
        {
            get
            {
                return this.m_name;
            }
            set
            {
                this.m_name = value;
            }
        }

        public string serverType
        {
            get
            {
                return this.m_serverType;
            }
            set
            {
                this.m_serverType = value;
            }
        }

        public override string ToString()
        {
            return string.Format("World Number : {0}, Name : {1}, IP : {2}, Port : {3}, Server Type : {4}",
                this.worldNumber, this.name, this.ip, this.port, this.serverType);
        }

        public bool Equals(WorldInfoManager.WorldInfo other)
        {
            // String fields are compared ordinally and case-sensitively, so "Main" and "main"
            // count as different entries.
            return this.worldNumber == other.worldNumber && this.port == other.port && this.ip.Equals(other.ip) == true
                && this.name.Equals(other.name) == true && this.serverType.Equals(other.serverType) == true;
        }
    }
}
