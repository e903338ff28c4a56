/*
 * Creates one PrireNia.Stub per handler and exposes it through a getter-only property.
 */
using UnityEngine;


public partial class GamePacketHandler
{
    private PrireNia.Stub m_s2cStub = new PrireNia.Stub();
    public PrireNia.Stub S2CStub { get { return m_s2cStub; } }

    public GamePacketHandler()
    {
    }
}
