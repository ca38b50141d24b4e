/*
 * Result of a license check: whether it is active, how many days remain and whether it ran online,
 * all fixed by the constructor.
 */
namespace DRAMEREL.ApplicationService.Results.Empresa
{
    public class LicencaResult
    {
        public LicencaResult(bool ativa, int diasRestantes, bool online)
        {
            Ativa = ativa;
            DiasRestantes = diasRestantes;
            Online = online;
        }

        public bool Ativa { get; private set; }
        public int DiasRestantes { get; private set; }
        public bool Online { get; private set; }
    }
}
