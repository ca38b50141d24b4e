/*
 * Request to release a sale. The release kind is fixed when the object is built, and a password
 * may be supplied with it.
 */
using DRAMEREL.ApplicationService.ViewModels.Pedido.Enums;

namespace DRAMEREL.ApplicationService.ViewModels.Pedido
{
    public class VendaLiberacaoViewModel
    {
        /// <summary>
        /// The private setter means the kind can only come from the constructor.
        /// </summary>
        public EVendaLiberacao Liberacao { get; private set; }

        public string? Senha { get; set; }

        public VendaLiberacaoViewModel(EVendaLiberacao liberacao)
        {
            Liberacao = liberacao;
        }
    }
}
