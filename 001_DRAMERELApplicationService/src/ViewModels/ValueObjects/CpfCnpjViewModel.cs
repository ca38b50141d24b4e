/*
 * Wraps a CPF or CNPJ document as a single string.
 */
namespace DRAMEREL.ApplicationService.ViewModels.ValueObjects
{
    public class CpfCnpjViewModel
    {
        public string Documento { get; set; }
    }
}
