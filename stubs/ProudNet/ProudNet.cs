// Stand-in for Nettention ProudNet (Nettention.Proud): placeholder until the ProudNet stand-in is written.
namespace Nettention.Proud
{
}
