using System.Globalization;
using System.Runtime.CompilerServices;

namespace DRAMEREL.Tests
{
    /// <summary>
    /// The tests run with pt-BR as the current culture, as the front end's machines do.
    /// </summary>
    internal static class Cultura
    {
        [ModuleInitializer]
        internal static void Iniciar() => CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = new CultureInfo("pt-BR");
    }
}
