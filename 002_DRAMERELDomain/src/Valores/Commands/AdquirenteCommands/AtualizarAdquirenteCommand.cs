/*
 * Command to update an acquirer. The constructor sets only the scalar fields, and plans, means and
 * brands are filled afterwards through Planos, AdicionarMeios and AdicionarBandeira on the base
 * class.
 */
using System;

namespace DRAMEREL.Domain.Valores.Commands.AdquirenteCommands
{
    public class AtualizarAdquirenteCommand : BaseAdquirenteCommand
    {
        public AtualizarAdquirenteCommand(Guid id, Guid fornecedorId, string identificacao, string nomeRede,
                                          int prazoRecebimentoDebito, int prazoRecebimentoCredito, bool detalharBandeiraFechamentoCaixa)
        {
            Id = id;
            FornecedorId = fornecedorId;
            Identificacao = identificacao;
            NomeRede = nomeRede;
            PrazoRecebimentoDebito = prazoRecebimentoDebito;
            PrazoRecebimentoCredito = prazoRecebimentoCredito;
            DetalharBandeiraFechamentoCaixa = detalharBandeiraFechamentoCaixa;
        }
    }
}
