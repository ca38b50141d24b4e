/*
 * Filter for sold-product queries, fixed at construction. The company id is a byte and always
 * holds a value, while the start date, end date, product group and customer are nullable and may
 * be left unset.
 */
using System;

namespace DRAMEREL.Domain.ControleFiscal.Commands.FiscalCommands;

public class ProdutosVendidosFiltroViewCommand
{
    public ProdutosVendidosFiltroViewCommand(byte empresaId, DateTime? dataInicial, DateTime? dataFinal, Guid? produtoGrupoId, Guid? clienteId)
    {
        EmpresaId = empresaId;
        DataInicial = dataInicial;
        DataFinal = dataFinal;
        ProdutoGrupoId = produtoGrupoId;
        ClienteId = clienteId;
    }

    public DateTime? DataInicial { get; private set; }
    public DateTime? DataFinal { get; private set; }
    public Guid? ClienteId { get; private set; }
    public Guid? ProdutoGrupoId { get; private set; }
    public byte EmpresaId { get; private set; }
}
