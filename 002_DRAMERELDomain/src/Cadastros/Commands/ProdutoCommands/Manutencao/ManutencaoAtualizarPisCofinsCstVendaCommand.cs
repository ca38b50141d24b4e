/*
 * Carries a bulk update of the PisCofins CST for the products in Ids. It is typed with the exit
 * enum EFiscalCstPisCofinsSaida, which keeps it apart from the command that uses the entry enum.
 */
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.ControleFiscal.Enums;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands.Manutencao
{
    public class ManutencaoAtualizarPisCofinsCstVendaCommand : Command
    {
        public ManutencaoAtualizarPisCofinsCstVendaCommand(List<Guid> ids, EFiscalCstPisCofinsSaida cst)
        {
            Ids = ids;
            Cst = cst;
        }

        public List<Guid> Ids { get; private set; }
        public EFiscalCstPisCofinsSaida Cst { get; private set; }
    }
}
