/*
 * Input for a registration lookup by Uf, CpfCnpj and Ie; each stays null until set.
 */
namespace DRAMEREL.ApplicationService.ViewModels.ControleFiscal
{
    public class FiscalConsultaCadastroViewModel
    {
        public string Uf
        {
            get;
            set;
        }
        public string CpfCnpj
        {
            get;
            set;
        }
        public string Ie
        {
            get;
            set;
        }
    }
}
