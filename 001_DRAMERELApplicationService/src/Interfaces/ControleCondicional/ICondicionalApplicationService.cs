/*
 * Declares the Condicional contract: IncluirOperacao takes a whole CondicionalViewModel,
 * EstornarOperacao needs only its Guid, and both queries return CondicionalItemViewModel lists.
 */
using DRAMEREL.ApplicationService.ViewModels.ControleCondicional;
using DRAMEREL.ApplicationService.ViewModels.Pedido;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.Interfaces.ControleCondicional
{
    public interface ICondicionalApplicationService
    {
        void IncluirOperacao(CondicionalViewModel condicional);
        void EstornarOperacao(Guid condicionalId);

        /// <summary>
        /// Needs both a client Guid and a byte company id.
        /// </summary>
        List<CondicionalItemViewModel> RecuperarSaldoCliente(Guid clienteId, byte empresaId);

        List<CondicionalItemViewModel> RecuperarProdutosOperacaoPorCondicionalId(Guid condicionalId);
    }
}
