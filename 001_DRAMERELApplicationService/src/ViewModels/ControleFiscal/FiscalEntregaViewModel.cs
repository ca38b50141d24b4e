/*
 * Delivery location for a fiscal document. CidadeId is a plain Guid, so it is Guid.Empty when
 * unset.
 */
using System;

namespace DRAMEREL.ApplicationService.ViewModels.ControleFiscal
{
    public class FiscalEntregaViewModel
    {

        public string CpfCnpj { get; set; }
        public string IE { get; set; }
        public string Endereco { get; set; }
        public string Numero { get; set; }
        public string Complemento { get; set; }
        public string Bairro { get; set; }
        public string CodigoIBGE { get; set; }
        public Guid CidadeId { get; set; }
        public string Cidade { get; set; }
        public string UF { get; set; }
    }
}
