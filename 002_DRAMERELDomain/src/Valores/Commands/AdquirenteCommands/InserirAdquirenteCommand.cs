/*
 * Command to create an acquirer. The constructor sets the scalar fields only, and the handler adds
 * its own TEF means on top of any means added through AdicionarMeios.
 */
using System;

namespace DRAMEREL.Domain.Valores.Commands.AdquirenteCommands
{
    public class InserirAdquirenteCommand : BaseAdquirenteCommand
    {
        public InserirAdquirenteCommand(Guid id, Guid fornecedorId, string identificacao, string nomeRede,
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
