/*
 * Carries the full set of product fields for an update request, copying every constructor argument
 * into the protected properties of BaseProdutoCommand, plus one flag of its own. Stock data
 * arrives as an AtualizarProdutoEstoqueCommand and is kept in the base Estoque property, which is
 * typed as BaseProdutoEstoqueCommand. The price-table, lot and special-price lists start empty and
 * are filled by the caller after construction.
 */
using System;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoEstoqueCommands;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.ControleFiscal.Enums;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands
{
    /// <summary>
    /// Differs from InserirProdutoCommand only in its stock command type and the AtualizandoImendes
    /// flag; the rest of the argument list and the assignments match.
    /// </summary>
    public class AtualizarProdutoCommand : BaseProdutoCommand
    {
        /// <summary>
        /// Arguments are positional, and many neighbours share a type. Swapping ibsAliquotaEstadual
        /// with ibsAliquotaEstadualReducao, or the two cbs decimals, still compiles and stores the
        /// wrong rate, so call sites must keep this exact order. The tipoCustoBase argument is
        /// stored in TipoCustoBaseId.
        /// </summary>
        public AtualizarProdutoCommand(Guid id, string nomeProduto, Guid produtoGrupoId, Guid? produtoSubgrupoId, Guid? produtoMarcaId, Guid? produtoModeloId,
            string codigoBarra, string unidadeId, string ncm, string cest, EOrigemMercadoria origem, EFiscalCstPisCofinsSaida pisCofinsCstVenda, EFiscalCstPisCofinsEntrada pisCofinsCstCompra,
            string pisCofinsNaturezaReceita, Guid? fornecedorId, AtualizarProdutoEstoqueCommand estoque, string codigoAnp, string codigoAntigo, EProdutoBalancaIntegracao balancaIntegracao,
            int balancaCodigoProduto, int balancaDiasVencimento, bool atualizandoImendes, Guid? produtoInformacaoNutricionalId, Guid? produtoInformacaoExtraId,
            string sku, bool customizavel, decimal custoBase, Guid? tipoCustoBase, byte[] imagem, string codigoReferencia, string referencia, decimal porcentagemDescontoMaximo, decimal porcentagemComissao, Guid? familiaId,
            string textoEtiqueta, string ibsCbsCST, string ibsCbsClassificacaoTributaria, decimal ibsAliquotaEstadual, decimal ibsAliquotaEstadualReducao, decimal ibsAliquotaMunicipal, decimal ibsAliquotaMunicipalReducao,
            decimal cbsAliquota, decimal cbsAliquotaReducao)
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
            Estoque = estoque;
            CodigoAnp = codigoAnp;
            CodigoAntigo = codigoAntigo;
            BalancaIntegracao = balancaIntegracao;
            BalancaCodigoProduto = balancaCodigoProduto;
            BalancaDiasVencimento = balancaDiasVencimento;
            // Replaces the list created by the base initializer with a new empty one; ingredients
            // are added to it after construction.
            Ingredientes = new System.Collections.Generic.List<ProdutoIngredienteCommand>();
            AtualizandoImendes = atualizandoImendes;
            ProdutoInformacaoNutricionalId = produtoInformacaoNutricionalId;
            ProdutoInformacaoExtraId = produtoInformacaoExtraId;
            Sku = sku;
            Customizavel = customizavel;
            CustoBase = custoBase;
            TipoCustoBaseId = tipoCustoBase;
            Imagem = imagem;
            CodigoReferencia = codigoReferencia;
            Referencia = referencia;
            PorcentagemDescontoMaximo = porcentagemDescontoMaximo;
            PorcentagemComissao = porcentagemComissao;
            FamiliaId = familiaId;
            TextoEtiqueta = textoEtiqueta;

            // The IBS and CBS rates and reductions are copied as given, with no range check or
            // calculation here.
            IbsCbsCST = ibsCbsCST;
            IbsCbsClassificacaoTributaria = ibsCbsClassificacaoTributaria;
            IbsAliquotaEstadual = ibsAliquotaEstadual;
            IbsAliquotaEstadualReducao = ibsAliquotaEstadualReducao;
            IbsAliquotaMunicipal = ibsAliquotaMunicipal;
            IbsAliquotaMunicipalReducao = ibsAliquotaMunicipalReducao;
            CbsAliquota = cbsAliquota;
            CbsAliquotaReducao = cbsAliquotaReducao;
        }

        /// <summary>
        /// Only the update command has this flag; it is set once in the constructor and is
        /// read-only afterwards.
        /// </summary>
        public bool AtualizandoImendes { get; private set; }
    }
}
