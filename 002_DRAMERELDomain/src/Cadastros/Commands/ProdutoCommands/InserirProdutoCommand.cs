/*
 * Carries every field needed to register a new product, copying its constructor arguments into the
 * protected properties of BaseProdutoCommand. The stock part is typed as
 * InserirProdutoEstoqueCommand, which starts with zero stock and active, and is kept in the base
 * Estoque property. The ingredient, price-table, lot and special-price lists start empty and are
 * filled by the caller afterwards.
 */
using System;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoEstoqueCommands;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.ControleFiscal.Enums;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands
{
    /// <summary>
    /// Adds no members of its own. Compared with AtualizarProdutoCommand, it lacks the
    /// AtualizandoImendes flag and takes the insert-side stock command.
    /// </summary>
    public class InserirProdutoCommand : BaseProdutoCommand
    {
        /// <summary>
        /// Arguments are positional, with several same-typed neighbours: the string codes, the
        /// nullable Guids and the six IBS/CBS decimals. A swap among these would compile, so
        /// callers must follow this order exactly.
        /// </summary>
        public InserirProdutoCommand(Guid id, string nomeProduto, Guid produtoGrupoId, Guid? produtoSubgrupoId, Guid? produtoMarcaId, Guid? produtoModeloId,
            string codigoBarra, string unidadeId, string ncm, string cest, EOrigemMercadoria origem, EFiscalCstPisCofinsSaida pisCofinsCstVenda, EFiscalCstPisCofinsEntrada pisCofinsCstCompra,
            string pisCofinsNaturezaReceita, Guid? fornecedorId, InserirProdutoEstoqueCommand estoque, string codigoAnp, string codigoAntigo, EProdutoBalancaIntegracao balancaIntegracao,
            int balancaCodigoProduto, int balancaDiasVencimento, Guid? produtoInformacaoNutricionalId, Guid? produtoInformacaoExtraId,
            string sku, bool customizavel, decimal custoBase, Guid? tipoCustoBaseId, byte[] imagem, string codigoReferencia, string referencia, decimal porcentagemDescontoMaximo, 
            decimal porcentagemComissao, Guid? familiaId, string textoEtiqueta,
            string ibsCbsCST, string ibsCbsClassificacaoTributaria, decimal ibsAliquotaEstadual, decimal ibsAliquotaEstadualReducao, decimal ibsAliquotaMunicipal, decimal ibsAliquotaMunicipalReducao,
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
            // Only the reference is stored, so IniciarEstoque can still be called on the caller's
            // InserirProdutoEstoqueCommand after this assignment and the change is seen through
            // Estoque.
            Estoque = estoque;
            CodigoAnp = codigoAnp;
            CodigoAntigo = codigoAntigo;
            BalancaIntegracao = balancaIntegracao;
            BalancaCodigoProduto = balancaCodigoProduto;
            BalancaDiasVencimento = balancaDiasVencimento;
            ProdutoInformacaoNutricionalId = produtoInformacaoNutricionalId;
            ProdutoInformacaoExtraId = produtoInformacaoExtraId;
            Sku = sku;
            Customizavel = customizavel;
            CustoBase = custoBase;
            TipoCustoBaseId = tipoCustoBaseId;
            // Overwrites the empty list from the base initializer with another empty list;
            // ingredients are added later.
            Ingredientes = new System.Collections.Generic.List<ProdutoIngredienteCommand>();
            Imagem = imagem;
            CodigoReferencia = codigoReferencia;
            Referencia = referencia;
            PorcentagemDescontoMaximo = porcentagemDescontoMaximo;
            PorcentagemComissao = porcentagemComissao;
            FamiliaId = familiaId;
            TextoEtiqueta = textoEtiqueta;

            // Tax rates and reductions are copied unchanged; this command computes no derived
            // value.
            IbsCbsCST = ibsCbsCST;
            IbsCbsClassificacaoTributaria = ibsCbsClassificacaoTributaria;
            IbsAliquotaEstadual = ibsAliquotaEstadual;
            IbsAliquotaEstadualReducao = ibsAliquotaEstadualReducao;
            IbsAliquotaMunicipal = ibsAliquotaMunicipal;
            IbsAliquotaMunicipalReducao = ibsAliquotaMunicipalReducao;
            CbsAliquota = cbsAliquota;
            CbsAliquotaReducao = cbsAliquotaReducao;
        }
    }
}
