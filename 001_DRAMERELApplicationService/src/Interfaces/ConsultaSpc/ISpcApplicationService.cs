/*
 * Declares one query that takes a CPF or CNPJ as a single string and returns an
 * SpcConsultaViewModel.
 */
using DRAMEREL.ApplicationService.ViewModels.ConsultaSpc;

namespace DRAMEREL.ApplicationService.Interfaces.ConsultaSpc
{
    public interface ISpcApplicationService
    {
        SpcConsultaViewModel Consulta(string cpfCnpj);
    }
}
