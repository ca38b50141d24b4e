/*
 * Product group with sale flags, a maximum discount percentage, a commission percentage, display
 * options and an optional image. Groups form a tree: ProdutoGrupoPaiId points at the parent, and
 * ProdutoGrupoPai and ProdutoGrupoFilhos are the navigation on each side. Eliminar only sets a
 * flag, so an eliminated group keeps its children, its products and its ComandaImpressoraGrupos
 * links.
 */
using DRAMEREL.Domain.Cadastros.Scopes;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Model;
using DRAMEREL.Domain.Pedido.Entities;

namespace DRAMEREL.Domain.Cadastros.Entities;

public class ProdutoGrupo : Entity
{
    protected ProdutoGrupo() { }
    public ProdutoGrupo(
        Guid id,
        string nomeGrupo,
        bool permiteLancarTotal, 
        bool editaPreco,
        bool favorito,
        bool receitaOptica,
        Guid? produtoGrupoPaiId,
        decimal porcentagemDescontoMaximo, 
        decimal procentagemComissao, 
        byte[] imagem,
        bool observacaoItem) {
        Id = id;
        NomeGrupo = nomeGrupo;
        PermiteLancarTotal = permiteLancarTotal;
        EditaPreco = editaPreco;
        Favorito = favorito;
        ReceitaOptica = receitaOptica;
        // A null value leaves the group without a parent in the tree.
        ProdutoGrupoPaiId = produtoGrupoPaiId;
        PorcentagemDescontoMaximo = porcentagemDescontoMaximo;
        // The parameter spelled procentagemComissao feeds PorcentagemComissao.
        PorcentagemComissao = procentagemComissao;
        // The array reference is stored, not copied, so later changes to the caller's array also
        // show up here.
        Imagem = imagem;
        ObservacaoItem = observacaoItem;
    }
    public string NomeGrupo { get; private set; }
    public bool PermiteLancarTotal { get; private set; }
    public bool EditaPreco {  get; private set; }
    public bool ReceitaOptica {  get; private set; }
    public bool ObservacaoItem {  get; private set; }
    public bool Favorito { get; private set; }
    public Guid? ProdutoGrupoPaiId { get; private set; }
    public decimal PorcentagemDescontoMaximo {  get; private set; }
    public decimal PorcentagemComissao { get; private set; }
    public byte[] Imagem { get; private set; }
    public bool Eliminado { get; private set; }
    public virtual ProdutoGrupo ProdutoGrupoPai {  get; set; }
    public virtual List<ProdutoGrupo> ProdutoGrupoFilhos { get; set; }
    public virtual ICollection<Produto> Produtos { get; set; }
    public virtual ICollection<ImpressoraComandaGrupo> ComandaImpressoraGrupos {  get; set; }

    public void Eliminar()
    {
        Eliminado = true;
    }
    public override bool EhValido() {
        var validator = new ProdutoGrupoScope();
        ValidationResult = validator.Validate(this);
        return ValidationResult.IsValid;
    }
}
