/*
 * Holds the product master record: codes, grouping links, NCM/CEST, origin, PIS/COFINS CSTs, scale
 * settings, base cost, discount and commission limits, IBS/CBS rates and an image, all set in one
 * constructor call. Afterwards only a few fields can change, each through its own Atualizar
 * method, which assigns the value without checking it. EhValido runs ProdutoScope on the current
 * state and stores the result in ValidationResult, so it should follow any change. Eliminar and
 * Restaurar switch a soft-delete flag, and the virtual collections tie the product to stock,
 * sales, purchases, fiscal, inventory, recipe, quotation and boning records.
 */
using DRAMEREL.Domain.Cadastros.Scopes;
using DRAMEREL.Domain.ControleBalanco.Entities;
using DRAMEREL.Domain.ControleCompra.Entities;
using DRAMEREL.Domain.ControleCondicional.Entities;
using DRAMEREL.Domain.ControleCotacao.Entities;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.ControleInventario.Entities;
using DRAMEREL.Domain.GestorTributario.Entities;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Model;
using DRAMEREL.Domain.Movimentacao.Entities;
using DRAMEREL.Domain.Pedido.Entities;
using DRAMEREL.Domain.Receitas.Entities;

namespace DRAMEREL.Domain.Cadastros.Entities
{
    public class Produto : Entity
    {
        /// <summary>
        /// Protected, so outside code has to use the full constructor.
        /// </summary>
        protected Produto()
        { }

        /// <summary>
        /// Every value is stored exactly as passed, with no checks, defaults or conversions, so a
        /// product can hold invalid data until EhValido is run. Eliminado is not a parameter and
        /// starts false. Many neighbouring parameters share a type (strings, Guid? values,
        /// decimals), so a caller that swaps two of them still compiles.
        /// </summary>
        public Produto(Guid id, string nomeProduto, Guid produtoGrupoId, Guid? produtoSubgrupoId,
            Guid? produtoMarcaId, Guid? produtoModeloId, string codigoBarra, string unidadeId, string ncm,
            string cest, EOrigemMercadoria origem, EFiscalCstPisCofinsSaida pisCofinsCstVenda, EFiscalCstPisCofinsEntrada pisCofinsCstCompra, string pisCofinsNaturezaReceita,
            Guid? fornecedorId, string codigoAnp, string codigoAntigo, EProdutoBalancaIntegracao balancaIntegracao, int balancaCodigoProduto,
            int balancaDiasVencimento, Guid? produtoInformacaoNutricionalId,
            Guid? produtoInformacaoExtraId, string sku, bool customizavel, decimal custoBase,
            Guid? tipoCustoBaseId, int codigoProduto, byte[] imagem, string codigoReferencia,
            string referencia, decimal porcentagemDescontoMaximo, decimal porcentagemComissao, Guid? familiaId,
            string textoEtiqueta,
            string ibsCbsCST, string ibsCbsClassificacaoTributaria, decimal ibsAliquotaEstadual, decimal ibsAliquotaEstadualReducao,
            decimal ibsAliquotaMunicipal, decimal ibsAliquotaMunicipalReducao, decimal cbsAliquota, decimal cbsAliquotaReducao)
        {
            Id = id;
            NomeProduto = nomeProduto;
            ProdutoGrupoId = produtoGrupoId;
            ProdutoSubgrupoId = produtoSubgrupoId;
            ProdutoMarcaId = produtoMarcaId;
            ProdutoModeloId = produtoModeloId;
            CodigoBarra = codigoBarra;
            UnidadeId = unidadeId;
            Ncm = ncm;
            Cest = cest;
            Origem = origem;
            PisCofinsCstVenda = pisCofinsCstVenda;
            PisCofinsCstCompra = pisCofinsCstCompra;
            PisCofinsNaturezaReceita = pisCofinsNaturezaReceita;
            FornecedorId = fornecedorId;
            CodigoAnp = codigoAnp;
            CodigoAntigo = codigoAntigo;
            BalancaCodigoProduto = balancaCodigoProduto;
            BalancaIntegracao = balancaIntegracao;
            BalancaDiasVencimento = balancaDiasVencimento;
            ProdutoInformacaoNutricionalId = produtoInformacaoNutricionalId;
            ProdutoInformacaoExtraId = produtoInformacaoExtraId;
            Sku = sku;
            Customizavel = customizavel;
            CustoBase = custoBase;
            TipoCustoBaseId = tipoCustoBaseId;
            CodigoProduto = codigoProduto;
            // The array is stored by reference, not copied, so later changes the caller makes to
            // it also change Imagem.
            Imagem = imagem;
            CodigoReferencia = codigoReferencia;
            Referencia = referencia;
            PorcentagemDescontoMaximo = porcentagemDescontoMaximo;
            PorcentagemComissao = porcentagemComissao;
            FamiliaId = familiaId;
            TextoEtiqueta = textoEtiqueta;
            IbsCbsCST = ibsCbsCST;
            IbsCbsClassificacaoTributaria = ibsCbsClassificacaoTributaria;
            IbsAliquotaEstadual = ibsAliquotaEstadual;
            IbsAliquotaEstadualReducao = ibsAliquotaEstadualReducao;
            IbsAliquotaMunicipal = ibsAliquotaMunicipal;
            IbsAliquotaMunicipalReducao = ibsAliquotaMunicipalReducao;
            CbsAliquota = cbsAliquota;
            CbsAliquotaReducao = cbsAliquotaReducao;
        }

        #region "Propriedades"
        public string NomeProduto { get; private set; } = null!;
        
        /// <summary>
        /// The only non-nullable grouping link; subgroup, brand and model are optional Guid?
        /// values.
        /// </summary>
        public Guid ProdutoGrupoId { get; private set; }

        public Guid? ProdutoSubgrupoId { get; private set; }

        public Guid? ProdutoMarcaId { get; private set; }

        public Guid? ProdutoModeloId { get; private set; }

        public string? CodigoBarra { get; private set; }

        /// <summary>
        /// The unit is identified by a string id rather than a Guid.
        /// </summary>
        public string UnidadeId { get; private set; } = null!;

        public string? Ncm { get; private set; } = null!;

        public string? Cest { get; private set; } = null!;

        public EOrigemMercadoria Origem { get; private set; }

        /// <summary>
        /// A numeric product code kept alongside the Guid Id. Nothing in this class generates it or
        /// checks that it is unique.
        /// </summary>
        public int CodigoProduto { get; private set; }

        public string? CodigoReferencia { get; private set; } = null!;

        public EFiscalCstPisCofinsSaida PisCofinsCstVenda { get; private set; }

        public EFiscalCstPisCofinsEntrada PisCofinsCstCompra { get; private set; }

        public string? PisCofinsNaturezaReceita { get; private set; } = null!;

        public Guid? FornecedorId { get; private set; }

        public string? CodigoAnp { get; private set; }

        public string? CodigoAntigo { get; private set; }

        /// <summary>
        /// The three Balanca values are stored as passed. Nothing in this class ties
        /// BalancaCodigoProduto or BalancaDiasVencimento to the chosen BalancaIntegracao.
        /// </summary>
        public int BalancaCodigoProduto { get; private set; }

        public EProdutoBalancaIntegracao BalancaIntegracao { get; private set; }

        public int BalancaDiasVencimento { get; private set; }

        public Guid? ProdutoInformacaoNutricionalId { get; private set; }

        public Guid? ProdutoInformacaoExtraId { get; private set; }

        public string? Sku { get; private set; }

        public string? Referencia { get; private set; }

        /// <summary>
        /// Both percentages are raw decimals with no range check in this class. Whether ten percent
        /// is stored as 10 or as 0.10 is therefore decided by the code that writes and reads them.
        /// </summary>
        public decimal PorcentagemDescontoMaximo { get; private set; }

        public decimal PorcentagemComissao { get; private set; }

        public Guid? FamiliaId { get; private set; }

        /// <summary>
        /// Unlike the other values, this one has a public setter, so any caller can change it
        /// without an Atualizar method and without validation.
        /// </summary>
        public string? TextoEtiqueta { get; set; }

        public string? IbsCbsCST { get; private set; }

        public string? IbsCbsClassificacaoTributaria { get; private set; }

        /// <summary>
        /// The IBS and CBS rates and their reductions are only stored; this class computes no
        /// effective rate from a rate and its reduction.
        /// </summary>
        public decimal IbsAliquotaEstadual { get; private set; }

        public decimal IbsAliquotaEstadualReducao { get; private set; }

        public decimal IbsAliquotaMunicipal { get; private set; }

        /// <summary>
        /// This setter and the two CBS setters are protected rather than private, so a derived
        /// class can change them. Every other value here except TextoEtiqueta is private set.
        /// </summary>
        public decimal IbsAliquotaMunicipalReducao { get; protected set; }

        public decimal CbsAliquota { get; protected set; }
        public decimal CbsAliquotaReducao { get; protected set; }

        public bool Customizavel { get; private set; }

        public decimal CustoBase { get; private set; }

        public Guid? TipoCustoBaseId { get; private set; }

        public byte[]? Imagem { get; private set; }

        public bool Eliminado { get; private set; }
        #endregion "Propriedades"

        #region "Relacionamentos"
        public virtual Unidade Unidade { get; set; } = null!;

        public virtual ProdutoGrupo? ProdutoGrupo { get; set; }

        public virtual ProdutoSubgrupo ProdutoSubgrupo { get; set; } = null!;

        public virtual ProdutoMarca ProdutoMarca { get; set; } = null!;

        public virtual Fornecedor? Fornecedor { get; set; } = null!;

        public virtual ICollection<ProdutoEstoque>? Estoques { get; set; } = null!;

        public virtual ICollection<VendaItem>? VendaItens { get; set; } = null!;

        public virtual ICollection<ComandaOperacaoItem>? ComandaOperacaoItens { get; set; } = null!;

        public virtual ICollection<ComandaItem>? ComandaItens { get; set; } = null!;

        public virtual ICollection<FiscalProduto>? FiscalProdutos { get; set; } = null!;
        public virtual ICollection<CompraProduto>? CompraProdutos { get; set; } = null!;
        public virtual ICollection<CompraProdutoFornecedorCodigo>? CompraProdutoFornecedorCodigos { get; set; } = null!;

        public virtual ICollection<MovimentacaoProduto>? MovimentacoesProduto { get; set; } = null!;

        public virtual ICollection<ImendesEnvioProduto>? ImendesEnvioProdutos { get; set; } = null!;

        public virtual ICollection<InventarioProduto>? InventarioProdutos { get; set; } = null!;
        public virtual ICollection<ProdutoDralenix>? ProdutosDralenix { get; set; } = null!;

        /// <summary>
        /// Like every collection on this entity, these start out null because neither constructor
        /// creates them. They must be assigned or loaded before items are added or iterated.
        /// </summary>
        public virtual ICollection<ProdutoPrecoQuantidade> PrecosPorQuantidade { get; set; }

        public virtual ICollection<ProdutoIngrediente> Ingredientes { get; set; }

        /// <summary>
        /// Ingredientes and Receitas both hold ProdutoIngrediente, so the same record type links
        /// this product in two different roles.
        /// </summary>
        public virtual ICollection<ProdutoIngrediente>? Receitas { get; set; } = null!;
        public virtual ICollection<VendaItemIngrediente>? VendaItemIngredientes { get; set; } = null!;

        public virtual ICollection<ComandaItemIngrediente>? ComandaItemIngredientes { get; set; } = null!;

        public virtual ICollection<ProdutoAdicional>? ProdutosAdicionais { get; set; } = null!;

        public virtual ICollection<CondicionalItem>? CondicionaisItens { get; set; } = null!;

        public virtual ICollection<CondicionalSaldo>? CondicionaisSaldos { get; set; } = null!;
        public virtual ICollection<BalancoResultado>? BalancoResultados { get; set; } = null!;

        public virtual ProdutoInformacaoNutricional? ProdutoInformacaoNutricional { get; set; } = null!;

        public virtual ProdutoInformacaoExtra? ProdutoInformacaoExtra { get; set; } = null!;

        public virtual ICollection<BalancoSecaoContagemOperacaoItem>? BalancoSecaoContagemOperacaoItens { get; set; } = null!;

        public virtual ICollection<ProdutoTabelaPreco>? ProdutoTabelaPrecos { get; set; } = null!;

        public virtual TipoCustoBase? TipoCustoBase { get; set; } = null!;

        public virtual ProdutoModelo? ProdutoModelo { get; set; } = null!;

        public virtual ICollection<ProdutoComissaoFuncionarioTipo>? ComissoesPorFuncionarioTipo { get; set; } = null!;

        public virtual ICollection<ReceitaIngrediente>? ReceitaIngredientes { get; set; } = null!;

        public virtual ICollection<ProdutoLote>? Lotes { get; set; } = null!;

        public virtual ICollection<ClientePrecoEspecial>? PrecosEspeciais { get; set; } = null!;

        public virtual ICollection<FornecedorProduto>? Fornecedores { get; set; } = null!;
        public virtual ICollection<CotacaoProduto>? Cotacoes { get; set; } = null!;
        public virtual ICollection<CotacaoFornecedorProduto>? CotacoesFornecedores { get; set; } = null!;

        public virtual Anp? Anp { get; set; } = null!;
        public virtual ProdutoFamilia? Familia { get; set; } = null!;
        public virtual ICollection<DesossaPeca>? DesossaPecas { get; set; } = null!;
        public virtual ICollection<DesossaPecaCorte>? DesossaPecasCortes { get; set; } = null!;
        #endregion "Relacionamentos"


        #region "Metodos"

        /// <summary>
        /// Validates the current state, including any changes made through the Atualizar methods,
        /// and replaces the previous ValidationResult.
        /// </summary>
        public override bool EhValido()
        {
            var validator = new ProdutoScope();
            ValidationResult = validator.Validate(this);

            return ValidationResult.IsValid;
        }

        /// <summary>
        /// Only sets the soft-delete flag; data and links are kept, and Restaurar clears the flag
        /// again.
        /// </summary>
        public void Eliminar()
        {
            Eliminado = true;
        }

        /// <summary>
        /// Each Atualizar method overwrites one field with the value given, with no null, format or
        /// range check, and none of them runs validation. Call EhValido after a batch of updates.
        /// </summary>
        public void AtualizarNcm(string ncm)
        {
            Ncm = ncm;
        }
        public void AtualizarCest(string cest)
        {
            Cest = cest;
        }
        /// <summary>
        /// Takes a non-nullable Guid because the group link is required, whereas
        /// AtualizarProdutoMarcaId accepts null and so can clear the brand.
        /// </summary>
        public void AtualizarProdutoGrupoId(Guid produtoGrupoId)
        {
            ProdutoGrupoId = produtoGrupoId;
        }
        public void AtualizarProdutoMarcaId(Guid? produtoMarcaId)
        {
            ProdutoMarcaId = produtoMarcaId;
        }
        public void AtualizarOrigem(EOrigemMercadoria origem)
        {
            Origem = origem;
        }
        public void AtualizarNomeProduto(string nomeProduto)
        {
            NomeProduto = nomeProduto;
        }
        /// <summary>
        /// Under nullable annotations the parameter is a non-nullable string, even though
        /// CodigoBarra itself is string?.
        /// </summary>
        public void AtualizarCodigoBarra(string codigoBarra)
        {
            CodigoBarra = codigoBarra;
        }
        public void AtualizarSku(string sku)
        {
            Sku = sku;
        }
        /// <summary>
        /// The sale and purchase CST setters take different enum types, so a sale code cannot be
        /// passed where a purchase code is expected.
        /// </summary>
        public void AtualizarPisCofinsCstVenda(EFiscalCstPisCofinsSaida cst)
        {
            PisCofinsCstVenda = cst;
        }
        public void AtualizarPisCofinsNaturezaReceita(string naurezaReceita)
        {
            PisCofinsNaturezaReceita = naurezaReceita;
        }
        public void AtualizarPisCofinsCstCompra(EFiscalCstPisCofinsEntrada cst)
        {
            PisCofinsCstCompra = cst;
        }
        /// <summary>
        /// Lets a product return from Eliminar, unlike Funcionario, Medico, Motoboy and
        /// ProdutoModelo, which have no method that clears the flag.
        /// </summary>
        public void Restaurar()
        {
            Eliminado = false;
        }

        #endregion "Metodos"
    }
}
