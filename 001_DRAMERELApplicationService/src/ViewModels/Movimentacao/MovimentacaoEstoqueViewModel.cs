/*
 * A stock movement being entered: its group, operation type, note and the list of product lines it
 * moves.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;

namespace DRAMEREL.ApplicationService.ViewModels.Movimentacao
{
    public class MovimentacaoEstoqueViewModel
    {
        public MovimentacaoEstoqueViewModel()
        {
            // Every new instance gets a fresh Guid, so a new movement has an Id without the caller
            // assigning one.
            Id = Guid.NewGuid();
            // Starting with an empty list lets callers add products without a null check.
            Produtos = new List<MovimentacaoEstoqueProdutoViewModel>();
        }

        public Guid Id { get; set; }

        public Guid MovimentacaoEstoqueGrupoId { get; set; }

        public EFiscalTipoOperacao Operacao { get; set; }

        public string Observacao { get; set; }

        public List<MovimentacaoEstoqueProdutoViewModel> Produtos { get; set; }
    }
}
