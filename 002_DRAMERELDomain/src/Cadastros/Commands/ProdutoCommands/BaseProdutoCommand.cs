/*
 * Defines the shared shape of product insert and update commands: identity, classification, fiscal
 * codes, scale settings, pricing and IBS/CBS tax fields. All of these have protected setters, so
 * only subclass constructors fill them. Four child lists (ingredients, price tables, lots and
 * special client prices) have public setters and start empty, so readers can iterate them at once.
 * Stock data is held as the abstract BaseProdutoEstoqueCommand, which lets each subclass supply
 * its own stock command. ClientePrecoEspecialCommand is the element type of the special-price
 * list.
 */
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.ControleFiscal.Enums;
using System;
using System.Collections.Generic;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoEstoqueCommands;

namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands
{
    public abstract class BaseProdutoCommand : Command
    {
        public Guid Id { get; protected set; }
        public string NomeProduto { get; protected set; }
        public Guid ProdutoGrupoId { get; protected set; }
        public Guid? ProdutoSubgrupoId { get; protected set; }
        public Guid? ProdutoMarcaId { get; protected set; }
        public Guid? ProdutoModeloId { get; protected set; }
        public string CodigoBarra { get; protected set; }
        public string UnidadeId { get; protected set; }
        public string Ncm { get; protected set; }
        public string Cest { get; protected set; }
        public EOrigemMercadoria Origem { get; protected set; }
        public EFiscalCstPisCofinsSaida PisCofinsCstVenda { get; protected set; }
        public EFiscalCstPisCofinsEntrada PisCofinsCstCompra { get; protected set; }
        public string PisCofinsNaturezaReceita { get; protected set; }
        public Guid? FornecedorId { get; protected set; }

        /// <summary>
        /// Declared with the base stock type, while subclasses pass InserirProdutoEstoqueCommand or
        /// AtualizarProdutoEstoqueCommand. Code that needs a subclass-only member such as
        /// IniciarEstoque must cast.
        /// </summary>
        public BaseProdutoEstoqueCommand Estoque { get; protected set; }
        /// <summary>
        /// Unlike the scalar properties, these lists are publicly settable and start as empty
        /// lists, so callers add children after the constructor has run.
        /// </summary>
        public List<ProdutoIngredienteCommand> Ingredientes { get; set; } = new List<ProdutoIngredienteCommand>();
        public List<ProdutoTabelaPrecoValorCommand> TabelaPreco { get; set; } = new List<ProdutoTabelaPrecoValorCommand>();
        public List<ProdutoLoteCommand> Lotes { get; set; } = new List<ProdutoLoteCommand>();
        public List<ClientePrecoEspecialCommand> PrecosEspeciais { get; set; } = new List<ClientePrecoEspecialCommand>();

        public string CodigoAnp { get; protected set; }
        public string CodigoAntigo { get; protected set; }

        public EProdutoBalancaIntegracao BalancaIntegracao { get; protected set; }
        /// <summary>
        /// BalancaCodigoProduto and BalancaDiasVencimento are plain ints, and no bound is enforced
        /// on them here.
        /// </summary>
        public int BalancaCodigoProduto { get; protected set; }
        public int BalancaDiasVencimento { get; protected set; }
        public Guid? ProdutoInformacaoNutricionalId { get; protected set; }
        public Guid? ProdutoInformacaoExtraId { get; protected set; }
        public string Sku { get; protected set; }
        public bool Customizavel { get; protected set; }
        public string CodigoReferencia { get; protected set; }
        public string Referencia { get; protected set; }
        public decimal CustoBase { get; protected set; }
        public Guid? TipoCustoBaseId { get; protected set; }
        public byte[] Imagem { get; protected set; }
        public decimal PorcentagemDescontoMaximo { get; protected set; }
        public decimal PorcentagemComissao { get; protected set; }
        public Guid? FamiliaId { get; protected set; }
        public string TextoEtiqueta { get; protected set; }

        /// <summary>
        /// For IBS and CBS, the CST and classification are strings, and each rate has a separate
        /// reduction value; both are kept exactly as given.
        /// </summary>
        public string IbsCbsCST { get; protected set; }
        public string IbsCbsClassificacaoTributaria { get; protected set; }
        public decimal IbsAliquotaEstadual { get; protected set; }
        public decimal IbsAliquotaEstadualReducao { get; protected set; }
        public decimal IbsAliquotaMunicipal { get; protected set; }
        public decimal IbsAliquotaMunicipalReducao { get; protected set; }
        
        public decimal CbsAliquota { get; protected set; }
        public decimal CbsAliquotaReducao { get; protected set; }

        /// <summary>
        /// Protected, so the class cannot be created directly; the subclass constructors assign the
        /// properties.
        /// </summary>
        protected BaseProdutoCommand()
        {
        }
    }

    /// <summary>
    /// A plain data pair, not a Command, that links a client id to the sale price for that client;
    /// both values are fixed at construction.
    /// </summary>
    public class ClientePrecoEspecialCommand
    {
        public ClientePrecoEspecialCommand(Guid clienteId, decimal precoVenda)
        {
            ClienteId = clienteId;
            PrecoVenda = precoVenda;
        }

        public Guid ClienteId { get; private set; }
        public decimal PrecoVenda { get; private set; }
    }
}
