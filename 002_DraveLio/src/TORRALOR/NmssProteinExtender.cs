/*
 * Wraps byte, short, int, long, float and double values in objects that keep only a handle and
 * send every read, write, add and subtract through CTorraLorWrapper. Each class gets its handle
 * from ctsvar in its constructor, passing a number that differs per class. It hands the handle
 * back with rlsvar in its finalizer. The integer classes share getnvl, setnvl, nvlad and nvlsu,
 * and widen their arguments to long; float uses the fvl calls and double the dvl calls. The bool
 * results of set, add and sub come straight from the wrapper.
 */
using TORRALOR;

namespace TORRALOR
{
    //*********************************************
    // Wrapper Class
    //*********************************************
    public class TorraLorByte
    {
        /// <summary>
        /// Handle returned by ctsvar; the value itself is never held in this object.
        /// </summary>
        private long m_handle = 0;

        public TorraLorByte()
        {
            m_handle = CTorraLorWrapper.ctsvar(1);
        }
        /// <summary>
        /// The finalizer runs when the garbage collector finalizes the object, so the handle is
        /// released at that point, not when the object goes out of scope.
        /// </summary>
        ~TorraLorByte()
        {
            CTorraLorWrapper.rlsvar(m_handle);
        }

        public byte get()
        {
            // The long from getnvl is cast down, which in C#'s default unchecked context keeps the
            // low 8 bits; for example, 300 would become 44.
            return (byte)CTorraLorWrapper.getnvl(m_handle);
        }

        public bool set(byte value)
        {
            return CTorraLorWrapper.setnvl(m_handle, (long)value);
        }

        public bool add(byte value)
        {
            return CTorraLorWrapper.nvlad(m_handle, (long)value);
        }

        public bool sub(byte value)
        {
            return CTorraLorWrapper.nvlsu(m_handle, (long)value);
        }
    }


    public class TorraLorShort
    {
        private long m_handle = 0;

        public TorraLorShort()
        {
            m_handle = CTorraLorWrapper.ctsvar(2);
        }

        ~TorraLorShort()
        {
            CTorraLorWrapper.rlsvar(m_handle);
        }

        public short get()
        {
            // The cast keeps the low 16 bits; for example, 70000 would become 4464.
            return (short)CTorraLorWrapper.getnvl(m_handle);
        }

        public bool set(short value)
        {
            return CTorraLorWrapper.setnvl(m_handle, (long)value);
        }

        public bool add(short value)
        {
            return CTorraLorWrapper.nvlad(m_handle, (long)value);
        }

        public bool sub(short value)
        {
            return CTorraLorWrapper.nvlsu(m_handle, (long)value);
        }
    }


    public class TorraLorInt
    {
        private long m_handle = 0;

        public TorraLorInt()
        {
            m_handle = CTorraLorWrapper.ctsvar(3);
        }

        /// <summary>
        /// Allocates the handle, then stores the value; the bool returned by set is not checked
        /// here.
        /// </summary>
        public TorraLorInt(int value)
        {
            m_handle = CTorraLorWrapper.ctsvar(3);
            this.set(value);
        }

        ~TorraLorInt()
        {
            CTorraLorWrapper.rlsvar(m_handle);
        }

        public int get()
        {
            return (int)CTorraLorWrapper.getnvl(m_handle);
        }


        public bool set(int value)
        {
            return CTorraLorWrapper.setnvl(m_handle, (long)value);
        }

        public bool add(int value)
        {
            return CTorraLorWrapper.nvlad(m_handle, (long)value);
        }

        public bool sub(int value)
        {
            return CTorraLorWrapper.nvlsu(m_handle, (long)value);
        }
    }


    public class TorraLorLong
    {
        private long m_handle = 0;

        public TorraLorLong()
        {
            m_handle = CTorraLorWrapper.ctsvar(5);
        }

        ~TorraLorLong()
        {
            CTorraLorWrapper.rlsvar(m_handle);
        }

        public long get()
        {
            return CTorraLorWrapper.getnvl(m_handle);
        }

        public bool set(long value)
        {
            return CTorraLorWrapper.setnvl(m_handle, value);
        }

        public bool add(long value)
        {
            return CTorraLorWrapper.nvlad(m_handle, value);
        }

        public bool sub(long value)
        {
            return CTorraLorWrapper.nvlsu(m_handle, value);
        }
    }


    public class TorraLorFloat
    {
        private long m_handle = 0;

        public TorraLorFloat()
        {
            m_handle = CTorraLorWrapper.ctsvar(6);
        }

        /// <summary>
        /// Allocates the handle, then sets the value, as the TorraLorInt value constructor does;
        /// set's result is not checked.
        /// </summary>
        public TorraLorFloat(float value)
        {
            m_handle = CTorraLorWrapper.ctsvar(6);
            this.set(value);
        }

        ~TorraLorFloat()
        {
            CTorraLorWrapper.rlsvar(m_handle);
        }

        public float get()
        {
            return (float)CTorraLorWrapper.getfvl(m_handle);
        }

        public bool set(float value)
        {
            return CTorraLorWrapper.setfvl(m_handle, value);
        }

        public bool add(float value)
        {
            return CTorraLorWrapper.fvlad(m_handle, value);
        }

        public bool sub(float value)
        {
            return CTorraLorWrapper.fvlsu(m_handle, value);
        }
    }


    public class TorraLorDouble
    {
        private long m_handle = 0;

        public TorraLorDouble()
        {
            m_handle = CTorraLorWrapper.ctsvar(7);
        }

        ~TorraLorDouble()
        {
            CTorraLorWrapper.rlsvar(m_handle);
        }

        public double get()
        {
            return (double)CTorraLorWrapper.getdvl(m_handle);
        }

        public bool set(double value)
        {
            return CTorraLorWrapper.setdvl(m_handle, value);
        }

        /// <summary>
        /// add and sub change the stored value through the wrapper, so callers don't read it with
        /// get and write it back with set.
        /// </summary>
        public bool add(double value)
        {
            return CTorraLorWrapper.dvlad(m_handle, value);
        }

        public bool sub(double value)
        {
            return CTorraLorWrapper.dvlsu(m_handle, value);
        }
    }
}
