// Anchor for the namespace LuaInterface (a Lua bridge plug-in), which LimitTimeExchangeItem.cs
// imports. Nothing is used from it.
namespace LuaInterface
{
    internal static class NamespaceAnchor { }
}
