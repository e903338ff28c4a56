/*
 * Keeps a lazily created NMUnity singleton and a single NMUnityController component, creating a
 * persistent GameObject for it when none exists in the scene. The static Get*Value helpers each
 * read one field from the front of a '$'-delimited string passed by ref and remove what they
 * consume, so successive calls walk through a record field by field. GetResultValue chains them to
 * build an NMResult, and NMSession uses the same helpers for cipher data.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Globalization;

public class NMUnity
{
	public static NMUnity _instance = null;
	public NMUnityController _controller = null;

	static public String Version
	{
		get { return "3.7.0"; }
	}

	public static NMUnity Instance {
		get {
			// The instance is built on first read; because _instance is a public field, it can
			// also be assigned directly.
			if (_instance == null) 
			{
                _instance = new NMUnity();
			}
			return _instance;
		}
	}

    public NMUnityController Controller
    {
        get
        {
            if (_controller == null)
            {
                // A controller already in the scene is reused before a new one is created.
                _controller = (NMUnityController)(GameObject.FindObjectOfType(typeof(NMUnityController)));

                // if there's no object
                if (_controller == null)
                {
                    _controller = new GameObject("NMUnityObject").AddComponent<NMUnityController>();
                    // This keeps the created controller alive across scene loads.
                    GameObject.DontDestroyOnLoad(_controller);
                }
            }
            return _controller;
        }
        set
        {
            if (_controller != value)
            {
                // When a controller is held and a different non-null one is assigned, the
                // newcomer's GameObject is destroyed and the existing one is kept. Assigning null
                // clears the field, and assigning into an empty field stores the value.
                if (_controller != null && value != null)
                {
                    //instance already exsist singleton..
                    GameObject.Destroy(value.gameObject);
                }
                else
                {
                    _controller = value;
                }
            }
        }
    }

    public static bool GetIntValue(ref string source, ref int resInt)
    {
        // The integer before the first '$' is read, then stripped along with its delimiter, so
        // "42$rest" yields 42 and leaves "rest". With no '$' it returns false and changes neither
        // argument; a non-numeric prefix makes Int32.Parse throw.
        int index = source.IndexOf("$");
        if (index == -1)
        {
            return false;
        }

        resInt = System.Int32.Parse(source.Substring(0, index));
        source = source.Remove(0, index + 1);
        return true;
    }

    public static bool GetLongValue(ref string source, ref long resLong)
    {
        int index = source.IndexOf("$");

        if (index == -1)
        {
            return false;
        }

        resLong = Int64.Parse(source.Substring(0, index));
        source = source.Remove(0, index + 1);
        return true;
    }

    public static bool GetFloatValue(ref string source, ref float resFloat)
    {
        int index = source.IndexOf("$");
        if (index == -1)
        {
            return false;
        }

        // Uses the invariant culture, so "1.5" is read the same whatever the device locale.
        resFloat = float.Parse(source.Substring(0, index), CultureInfo.InvariantCulture);
        source = source.Remove(0, index + 1);

        return true;
    }

    public static bool GetDoubleValue(ref string source, ref double resDouble)
    {
        int index = source.IndexOf("$");
        if (index == -1)
        {
            return false;
        }

        resDouble = double.Parse(source.Substring(0, index), CultureInfo.InvariantCulture);
        source = source.Remove(0, index + 1);

        return true;
    }

    public static bool GetBoolValue(ref string source, ref bool resBool)
    {
        int index = source.IndexOf("$");
        if (index == -1)
        {
            return false;
        }

        // Only the exact text "true" gives true; "True" or "1" give false.
        resBool = source.Substring(0, index) == "true" ? true : false;
        source = source.Remove(0, index + 1);
        return true;
    }

    public static bool GetStringValue(ref string source, ref string resString)
    {
        int index = source.IndexOf("$");
        if (index == -1)
        {
            return false;
        }

        // Strings are length-prefixed: "3$a$b$xx" reads length 3, takes "a$b", and then drops one
        // more character (the delimiter), leaving "xx". This lets a value contain '$'.
        int strLength = Int32.Parse(source.Substring(0, index));
        source = source.Remove(0, index + 1);

        resString = source.Substring(0, strLength);
        source = source.Remove(0, strLength + 1);

        // A zero-length value is reported as null rather than as an empty string.
        if (resString.Length == 0)
        {
            resString = null;
        }

        return true;
    }

    public static NMResult GetResultValue(ref string source)
    {
        string errorCode = string.Empty;
        int retCode = 0;
        string desc = string.Empty;

        // Fields are read in the order error code, return code, description. Results are not
        // checked, so an absent field keeps its initial value.
        GetStringValue(ref source, ref errorCode);
        GetIntValue(ref source, ref retCode);
        GetStringValue(ref source, ref desc);

        return new NMResult(errorCode, retCode, desc);
    }
}
