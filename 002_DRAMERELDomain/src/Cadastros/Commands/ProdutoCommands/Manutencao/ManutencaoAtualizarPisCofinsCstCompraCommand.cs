/*
 * Carries a bulk update of the PisCofins CST for the products in Ids. It is typed with the entry
 * enum EFiscalCstPisCofinsEntrada, which keeps it apart from the command that uses the exit enum.
 */
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.ControleFiscal.Enums;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands.Manutencao
{
    public class ManutencaoAtualizarPisCofinsCstCompraCommand : Command
    {
        public ManutencaoAtualizarPisCofinsCstCompraCommand(List<Guid> ids, EFiscalCstPisCofinsEntrada cst)
        {
            Ids = ids;
            Cst = cst;
        }

        public List<Guid> Ids { get; private set; }
        public EFiscalCstPisCofinsEntrada Cst { get; private set; }
    }
}
