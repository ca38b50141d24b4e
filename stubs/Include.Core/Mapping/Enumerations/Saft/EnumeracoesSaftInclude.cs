// Part of the replacement of the maker's library Include.Core (written from the call sites).
namespace Include.Core.Mapping.Enumerations.Saft
{
    /// <summary>
    /// Files import this namespace but call none of its members; this type only makes the
    /// namespace exist so that their using directive resolves.
    /// </summary>
    public static class EnumeracoesSaftInclude
    {
    }
}
