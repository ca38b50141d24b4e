/*
 * Carries one product's scale data: its ids, the integer code used for the scale, barcode, name,
 * sale price and shelf-life days, plus two extra codes and the integration kind.
 */
using DRAMEREL.Domain.Cadastros.Enums;

namespace DRAMEREL.ApplicationService.ViewModels.Balanca;

/// <summary>
/// A product sent to the scales; mapped from ProdutoBalancaCommand.
/// </summary>
public class BalancaItemViewModel
{
    public Guid ProdutoId { get; set; }
    public Guid ProdutoGrupoId { get; set; }
    public int CodigoProdutoBalanca { get; set; }
    public string CodigoBarra { get; set; }
    public string NomeProduto { get; set; }
    public EProdutoBalancaIntegracao Integracao { get; set; }
    public int DiasVencimento { get; set; }
    public decimal PrecoVenda { get; set; }
    public int CodigoNutricional { get; set; }
    public int CodigoExtra { get; set; }
}
