/*
 * Binds C# to functions exported by the native library nmsssa through P/Invoke with the Cdecl
 * calling convention, and defines the NM_SECUREVAR_TYPE numbering. Every function except ctsvar
 * and rlsvarall takes a long hHandle. ctsvar is the only one that takes no handle and returns a
 * long. The set, ad and su calls for long, float and double return bool, and the get calls return
 * a value of the matching type, while rlsvar takes one handle and rlsvarall takes none.
 */
using System.Runtime.InteropServices;
using UnityEngine;

namespace TORRALOR
{
    public static class CTorraLorWrapper
    {
        /// <summary>
        /// C# long is always 64 bits, and bool marshals by default as a 4-byte Win32 BOOL, so the
        /// native signatures must use 64-bit integers and a 4-byte boolean for the values to match.
        /// </summary>
        [DllImport("nmsssa", CallingConvention = CallingConvention.Cdecl)]
        public static extern long ctsvar(int type);
        [DllImport("nmsssa", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool setnvl(long hHandle, long value);
        [DllImport("nmsssa", CallingConvention = CallingConvention.Cdecl)]
        public static extern long getnvl(long hHandle);
        [DllImport("nmsssa", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool nvlad(long hHandle, long value);
        [DllImport("nmsssa", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool nvlsu(long hHandle, long value);
        [DllImport("nmsssa", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool setfvl(long hHandle, float value);
        [DllImport("nmsssa", CallingConvention = CallingConvention.Cdecl)]
        public static extern float getfvl(long hHandle);
        [DllImport("nmsssa", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool fvlad(long hHandle, float value);
        [DllImport("nmsssa", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool fvlsu(long hHandle, float value);
        [DllImport("nmsssa", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool setdvl(long hHandle, double value);
        [DllImport("nmsssa", CallingConvention = CallingConvention.Cdecl)]
        public static extern double getdvl(long hHandle);
        [DllImport("nmsssa", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool dvlad(long hHandle, double value);
        [DllImport("nmsssa", CallingConvention = CallingConvention.Cdecl)]
        public static extern bool dvlsu(long hHandle, double value);
        [DllImport("nmsssa", CallingConvention = CallingConvention.Cdecl)]
        public static extern void rlsvar(long hHandle);
        [DllImport("nmsssa", CallingConvention = CallingConvention.Cdecl)]
        public static extern void rlsvarall();

    }

	/// <summary>
	/// Values are set explicitly from 1 to 11, so reordering the members keeps each value, and none
	/// of them equals 0, the default of the enum type.
	/// </summary>
	public enum NM_SECUREVAR_TYPE
	{
		S_BYTE = 1,
		S_SHORT = 2,
		S_INT = 3,
		S_LONG = 4,
		S_INT64 = 5,
		S_FLOAT = 6,
		S_DOUBLE = 7,
		S_USHORT = 8,		
		S_UINT = 9,
		S_ULONG = 10,
		S_UINT64 = 11
	}
}
