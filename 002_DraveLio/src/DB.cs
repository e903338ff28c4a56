/*
 * Loads every table named in the TABLE enum from a JSON text asset into a static dictionary keyed
 * by table name, each table mapping an integer row id to a row object, and reads cells back as
 * typed values. Init must run first, since every getter reads the dictionary it builds. The typed
 * getters fetch a row, use an enum's integer value as the column index, and pass the cell through
 * GetDecryptionValue, which Base64-decodes, decrypts, UTF-8 decodes and converts it. The soul and
 * tower promotion and evolution getters return default(T) for ids ending in zero or ids with no
 * row.
 */
#define ENABLE_DEBUG_LOG

using DF;
using HelperExtensions;
using MiniJSON;
using System;
using System.Collections.Generic;
using UnityEngine;

// =============================================================================
// DB class
// =============================================================================
public static class DB
{
    /// <summary>
    /// Null until Init runs; keys are TABLE names as strings and values are Dictionary&lt;int,
    /// object&gt; tables.
    /// </summary>
    public static Dictionary<string, object> db = null;
    public static void Init()
    {
        // Each Init call builds a fresh dictionary, so calling it again reloads every table.
        db = new Dictionary<string, object>();
        foreach (TABLE tI in Enum.GetValues(typeof(TABLE)))
        {
            // Assets are looked up in the "DB/" folder under the enum name; a missing asset is
            // logged and its table is left out, so a later GetTable for it logs and returns null.
            TextAsset asset = Util.LoadObject(tI.ToString(), typeof(TextAsset), "DB/", false) as TextAsset;
            if (asset == null)
            {
                Debug.LogError("Failed to load table. Table : " + tI);
            }
            else
            {
                // Table
                Dictionary<int, object> table = new Dictionary<int, object>();

                // Convert JSON data to dictionary
                Dictionary<string, object> dic = Json.Deserialize(asset.text) as Dictionary<string, object>;
                //Index
                foreach (KeyValuePair<string, object> kV in dic)
                {
                    // If the key is not numeric, the error is logged and seq stays 0, so that row
                    // is stored under id 0; Add throws on any repeated id.
                    int seq = 0;
                    try
                    {
                        seq = Convert.ToInt32(kV.Key);
                    }
                    catch
                    {
                        Debug.LogError(string.Format("Failed Converty DB Key : Table : {0}, Key : {1}", tI, kV.Key));
                    }

                    table.Add(seq, kV.Value);
                }
                // Stored under the enum name so the string overload of GetTable finds the same
                // table.
                db.Add(tI.ToString(), table);
            }
        }
    }

    //DB중 table Dictionary 추출.
    public static Dictionary<int, object> GetTable(TABLE table)
    {
        try
        {
            // An unknown name throws KeyNotFoundException, and a null db throws
            // NullReferenceException; both are caught, logged and turned into null.
            return db[table.ToString()] as Dictionary<int, object>;
        }
        catch
        {
            Debug.LogError("*********************************************");
            Debug.LogError("DB 테이블을 찾을 수 없습니다. " + table);
            Debug.LogError("*********************************************");
            return null;
        }
    }

    /// <summary>
    /// Same lookup as the enum overload, for callers that hold the table name as text.
    /// </summary>
    public static Dictionary<int, object> GetTable(string table)
    {
        try
        {
            return db[table.ToString()] as Dictionary<int, object>;
        }
        catch
        {
            Debug.LogError("*********************************************");
            Debug.LogError("DB 테이블을 찾을 수 없습니다. " + table);
            Debug.LogError("*********************************************");
            return null;
        }
    }

    // Index로 Table 추출.
    public static List<object> GetRow(TABLE table, int seq)
    {
        try
        {
            // A missing seq, or a null table, throws inside the try and yields null after logging;
            // a value that is not a List<object> yields null without a log.
            return GetTable(table)[seq] as List<object>;
        }
        catch
        {
            Debug.LogError("*********************************************");
            Debug.LogError("유효하지 않은 id입니다. " + table + ", Index = " + seq);
            Debug.LogError("*********************************************");
            return null;
        }
    }

    public static bool IsExistRow(TABLE table, int seq)
    {
        // Uses the table from GetTable directly, so a table that failed to load makes this call
        // throw.
        return GetTable(table).ContainsKey(seq);
    }

    /// <summary>
    /// With localization, the decrypted cell is used as a key into LocalizationManager; if that
    /// lookup throws, the decrypted text itself is returned, and a null result becomes an empty
    /// string.
    /// </summary>
    public static string GetString(TABLE table, Enum e, int seq, bool localization = true)
    {
        string value;

        if (localization)
        {
            try
            {
                value = LocalizationManager.Instance.GetString(GetDecryptionValue<string>(GetRow(table, seq)[e.ToInt32()]));
            }
            catch
            {
                // Fallback decrypts the same cell again and returns it unlocalized.
                value = GetDecryptionValue<string>(GetRow(table, seq)[e.ToInt32()]);
            }
        }
        else
        {
            value = GetDecryptionValue<string>(GetRow(table, seq)[e.ToInt32()]);
        }

        return value == null? string.Empty : value;
    }

    public static string GetStringFromInt(TABLE table, Enum e, int seq)
    {
        // Returns the decrypted text as is, so a null cell gives null rather than the empty string
        // GetString returns.
        return GetDecryptionValue<string>(GetRow(table, seq)[e.ToInt32()]);
    }

    //int 타입 반환
    public static int GetInt(TABLE table, Enum e, int seq = 1)
    {
        // seq defaults to 1, so calls without an id read the first row.
        List<object> row = GetRow(table, seq);
        int index = e.ToInt32();
        // A null cell returns 0 without decrypting.
        if (row[index] == null)
        {
            return 0;
        }
        return GetDecryptionValue<int>(row[index]);
    }

    //int 타입 반환 (row 이용)
    public static int GetInt(List<object> row, Enum e)
    {
        // Overload for a caller that already holds the row, avoiding a second table lookup.
        int index = e.ToInt32();
        if (row[index] == null)
        {
            return 0;
        }
        return GetDecryptionValue<int>(row[index]);
    }

    //float 타입 반환
    public static float GetFloat(TABLE table, Enum e, int seq)
    {
        object value = GetRow(table, seq)[e.ToInt32()];
        if (value == null)
        {
            return 0;
        }

        // Decryption or conversion errors are logged and 0 is returned instead of throwing.
        float returnFloat = 0;
        try
        {
            returnFloat = GetDecryptionValue<float>(value);
        }
        catch (Exception ex)
        {
            Debug.LogError(ex.ToString());
            Debug.LogError("Invalid row value. object : " + value.ToString());
        }

        return returnFloat;
    }

    //float 타입 반환 (Row 이용)
    public static float GetFloat(List<object> row, Enum e)
    {
        int index = e.ToInt32();
        if (row[index] == null)
        {
            return 0;
        }
        // Unlike the table overload, conversion errors here are not caught and reach the caller.
        return GetDecryptionValue<float>(row[index]);
    }

    public static T GetSoulPromotion<T>(DB_soul_promotion column, int promotionID)
    {
        // For example, 1020 % 10 is 0, so it logs and returns default(T), while 1021 goes on to
        // the lookup.
        if (promotionID % 10 == 0)
        {
            Debug.Log("PromotionID의 끝자리가 0입니다 : promotionID : " + promotionID);
            return default(T);
        }

        var table = DB.GetTable(DF.TABLE.DB_soul_promotion);

        if (table.ContainsKey(promotionID) == false)
        {
            Debug.Log("PromotionID에 맞는 값을 찾지 못했습니다 : promotionID : " + promotionID);
            return default(T);
        }

        var row = table[promotionID] as List<object>;
        // The column enum is cast to its integer index; a null cell gives default(T) without
        // decrypting.
        if (row[(int)column] != null)
            return DB.GetDecryptionValue<T>(row[(int)column]);

        return default(T);
    }

    /// <summary>
    /// Same checks as GetSoulPromotion, against the soul evolution table.
    /// </summary>
    public static T GetSoulEvolution<T>(DB_soul_evolution column, int evolutionID)
    {
        if (evolutionID % 10 == 0)
        {
            Debug.Log("evolutionID의 끝자리가 0입니다 : evolutionID : " + evolutionID);
            return default(T);
        }

        var table = DB.GetTable(DF.TABLE.DB_soul_evolution);

        if (table.ContainsKey(evolutionID) == false)
        {
            Debug.Log("EvolutionID에 맞는 값을 찾지 못했습니다 : evolutionID : " + evolutionID);
            return default(T);
        }

        var row = table[evolutionID] as List<object>;
        if (row[(int)column] != null)
            return DB.GetDecryptionValue<T>(row[(int)column]);

        return default(T);
    }

    //Tower
    public static T GetTowerPromotion<T>(DB_tower_promotion column, int promotionID)
    {
        // Same checks as GetSoulPromotion, against the tower promotion table.
        if (promotionID % 10 == 0)
        {
            Debug.Log("towerPromotionID의 끝자리가 0입니다 : promotionID : " + promotionID);
            return default(T);
        }

        var table = DB.GetTable(DF.TABLE.DB_tower_promotion);

        if (table.ContainsKey(promotionID) == false)
        {
            Debug.Log("towerPromotionID에 맞는 값을 찾지 못했습니다 : promotionID : " + promotionID);
            return default(T);
        }

        var row = table[promotionID] as List<object>;
        if (row[(int)column] != null)
            return DB.GetDecryptionValue<T>(row[(int)column]);

        return default(T);
    }

    public static T GetTowerEvolution<T>(DB_tower_evolution column, int evolutionID)
    {
        // Same checks as GetSoulPromotion, against the tower evolution table.
        if (evolutionID % 10 == 0)
        {
            Debug.Log("towerevolutionID의 끝자리가 0입니다 : evolutionID : " + evolutionID);
            return default(T);
        }

        var table = DB.GetTable(DF.TABLE.DB_tower_evolution);

        if (table.ContainsKey(evolutionID) == false)
        {
            Debug.Log("towerevolutionID에 맞는 값을 찾지 못했습니다 : evolutionID : " + evolutionID);
            return default(T);
        }

        var row = table[evolutionID] as List<object>;
        if (row[(int)column] != null)
            return DB.GetDecryptionValue<T>(row[(int)column]);

        return default(T);
    }

    public static T GetDecryptionValue<T>(object originalValue)
    {
        if (originalValue != null)
        {
            // 원본 데이터 복호화
            byte[] originalData;
            // The cell must be a Base64 string; its decoded bytes are decrypted into originalData.
            BundleCryptography.Instance.Decrypt(Convert.FromBase64String((string)originalValue), out originalData);
            // The decrypted text is converted with Convert.ChangeType using the current culture,
            // so "12" becomes int 12 and text that does not parse as T throws.
            string decryptedString = System.Text.Encoding.UTF8.GetString(originalData);

            // 원래 타입으로 변경해서 반환.
            return (T)Convert.ChangeType(decryptedString, typeof(T));
        }

        // A null cell gives default(T): 0 for numbers and null for string.
        return default(T);
    }
}
