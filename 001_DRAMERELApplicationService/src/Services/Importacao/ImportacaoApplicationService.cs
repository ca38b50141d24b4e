/*
 * Turns an import view model into one ImportacaoCommand and sends it on the bus; EntradaEstoque is
 * a separate path that maps a single stock movement and sends it. Importar first copies initial
 * stock quantities onto the matching products. It then drops clients and suppliers whose CPF/CNPJ
 * is already in the company list and builds product commands by hand, with their stock and price
 * tables. The other collections are mapped with AutoMapper, and the initial stock movement has its
 * stock processing disabled before the whole import is sent.
 */
using AutoMapper;
using DRAMEREL.ApplicationService.Interfaces.Importacao;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Importacao;
using DRAMEREL.ApplicationService.ViewModels.Movimentacao;
using DRAMEREL.Domain.Cadastros.Commands.ClienteCommands;
using DRAMEREL.Domain.Cadastros.Commands.FornecedorCommands;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoEstoqueCommands;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoGrupoCommands;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoInformacaoExtraCommand;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoInformacaoNutricionalCommand;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoMarcaCommands;
using DRAMEREL.Domain.Cadastros.Commands.UnidadeCommands;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.ControleCompra.Commands.CompraCommands;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Importacao.Commands;
using DRAMEREL.Domain.Movimentacao.Commands.MovimentacaoCommands;
using DRAMEREL.Domain.Receitas.Commands.ReceitaCommands;
using System.Collections.Generic;
using System.Linq;
using DRAMEREL.Domain.Valores.Commands.ContaCliente;

namespace DRAMEREL.ApplicationService.Services.Importacao
{
    public class ImportacaoApplicationService : IImportacaoApplicationService
    {
        private IMapper _mapper;
        private readonly IBus _bus;
        private readonly IEmpresaRepository _empresaRepository;

        public ImportacaoApplicationService(IBus bus,
                                            IMapper mapper, 
                                            IEmpresaRepository empresaRepository)
        {
            _mapper = mapper;
            _bus = bus;
            _empresaRepository = empresaRepository;
        }

        /// <summary>
        /// The movement is mapped and sent as is; unlike the initial stock in Importar,
        /// DesativarProcessamentoEstoque is not called on it.
        /// </summary>
        public void EntradaEstoque(MovimentacaoEstoqueViewModel estoqueInicial)
        {
            var inserirMovimentacaoCommand = _mapper.Map<InserirMovimentacaoCommand>(estoqueInicial);
            _bus.SendCommand(inserirMovimentacaoCommand);
        }

        public void Importar(ImportacaoViewModel importacao)
        {
            var cmd = new ImportacaoCommand();

            // Fetched once and checked against both clients and suppliers. A person is kept when
            // CpfCnpj is null or empty, or when its trimmed value is not in this list. For
            // example, " 123 " becomes "123" and is dropped if "123" is listed. Only the person's
            // value is trimmed, not the list entries.
            var cnpjs = _empresaRepository.RetornarListaCnpj();

            // Add produtoEstoque com estoque inicial
            if (importacao.EstoqueInicial != null)
            {
                // Must run before the product loop, because CriarEstoque reads Estoque.Estoque.
                // For example, an item with ProdutoId 5 and Quantidade 10 sets product 5's
                // Estoque.Estoque to 10, which later reaches IniciarEstoque(10). Each ProdutoId
                // has to match a product in importacao.Produtos, since the FirstOrDefault result
                // is dereferenced directly.
                importacao.EstoqueInicial.Produtos.ForEach(x =>
                {
                    importacao.Produtos.Where(p => p.Id == x.ProdutoId).FirstOrDefault().Estoque.Estoque = x.Quantidade;
                });
            }

            // Clientes
            cmd.Clientes = _mapper.Map<List<InserirClienteCommand>>(importacao.Clientes.Where(x => string.IsNullOrEmpty(x.Pessoa.CpfCnpj) || !cnpjs.Contains(x.Pessoa.CpfCnpj.Trim())).ToList());
            
            // Fornecedores
            cmd.Fornecedores = _mapper.Map<List<InserirFornecedorCommand>>(importacao.Fornecedores.Where(x => string.IsNullOrEmpty(x.Pessoa.CpfCnpj) || !cnpjs.Contains(x.Pessoa.CpfCnpj.Trim())).ToList());
                       
            // Produtos
            foreach (ProdutoViewModel c in importacao.Produtos)
            {
                // The arguments are positional, so a change to the constructor's parameter order
                // can shift values without a compile error when the types line up. The stock
                // command comes from CriarEstoque, and several parameters are filled with fixed 0,
                // null or empty-string values instead of view model fields.
                var produto = new InserirProdutoCommand(
                    c.Id, 
                    c.NomeProduto, 
                    c.ProdutoGrupoId, 
                    c.ProdutoSubgrupoId, 
                    c.ProdutoMarcaId, 
                    c.ProdutoModeloId, 
                    c.CodigoBarra, 
                    c.UnidadeId, 
                    c.Ncm,
                    c.Cest,
                    c.Origem,
                    c.PisCofinsCstVenda,
                    c.PisCofinsCstCompra,
                    c.PisCofinsNaturezaReceita,
                    c.FornecedorId, 
                    CriarEstoque(c), 
                    c.CodigoAnp,
                    c.CodigoAntigo, 
                    c.BalancaIntegracao, 
                    c.BalancaCodigoProduto, 
                    c.BalancaDiasVencimento,
                    c.ProdutoInformacaoNutricionalId,
                    c.ProdutoInformacaoExtraId,
                    c.Sku,
                    c.Customizavel,
                    0,
                    null,
                    null,
                    c.CodigoReferencia,
                    c.Referencia,
                    c.PorcentagemDescontoMaximo,
                    c.PorcentagemComissao,
                    null,
                    "",
                    c.IbsCbsCST,
                    c.IbsCbsClassificacaoTributaria,
                    c.IbsAliquotaEstadual,
                    c.IbsAliquotaEstadualReducao,
                    c.IbsAliquotaMunicipal,
                    c.IbsAliquotaMunicipalReducao,
                    c.CbsAliquota,
                    c.CbsAliquotaReducao);

                // Starts a fresh list and adds one entry per TabelaPreco item, carrying only
                // TabelaPrecoId, Lucro and PrecoVenda.
                produto.TabelaPreco = new List<ProdutoTabelaPrecoValorCommand>();

                c.TabelaPreco.ForEach(x =>
                {
                    produto.TabelaPreco.Add(new ProdutoTabelaPrecoValorCommand(x.TabelaPrecoId, x.Lucro, x.PrecoVenda));
                });

                cmd.Produtos.Add(produto);
            }

            // These collections are mapped unchanged, with no CNPJ filtering or matching against
            // existing records.
            cmd.ProdutosInformacaoNutricional = _mapper.Map<List<InserirProdutoInformacaoNutricionalCommand>>(importacao.ProdutosInformacoesNutricionais);
            cmd.ProdutosInformacaoExtra = _mapper.Map<List<InserirProdutoInformacaoExtraCommand>>(importacao.ProdutosInformacoesExtras);
            cmd.ProdutoGrupos = _mapper.Map<List<InserirProdutoGrupoCommand>>(importacao.ProdutoGrupos);
            cmd.ProdutoMarcas = _mapper.Map<List<InserirProdutoMarcaCommand>>(importacao.ProdutoMarcas);
            cmd.Unidades = _mapper.Map<List<InserirUnidadeCommand>>(importacao.Unidades);
            cmd.ContasReceber = _mapper.Map<List<IncluirLancamentoManualContaClienteCommand>>(importacao.ContasReceber);
            // EstoqueInicial may be null in the view model, and the check below handles a null
            // mapping result.
            cmd.EstoqueInicial = _mapper.Map<InserirMovimentacaoCommand>(importacao.EstoqueInicial);
            cmd.Receitas = _mapper.Map<List<InserirReceitaCommand>>(importacao.Receitas);
            cmd.ComprasProdutosFornecedor = _mapper.Map<List<IncluirVinculoProdutoFornecedorCommand>>(importacao.ComprasProdutosFornecedores);

            if (cmd.EstoqueInicial != null)
            {
                // The same quantities already reach each product's stock command through
                // IniciarEstoque in CriarEstoque; this movement is sent with stock processing
                // turned off.
                cmd.EstoqueInicial.DesativarProcessamentoEstoque();
            }

            // Everything gathered above goes out as a single command.
            _bus.SendCommand(cmd);
        }

        /// <summary>
        /// Copies the product's stock fields in constructor order, with the final flag fixed to
        /// false. It then sets the starting quantity through IniciarEstoque. For products listed in
        /// EstoqueInicial, that quantity is the value Importar copied onto Estoque.Estoque.
        /// </summary>
        private InserirProdutoEstoqueCommand CriarEstoque(ProdutoViewModel c)
        {
            var estoque = new InserirProdutoEstoqueCommand(
                c.Estoque.Id,
                c.Estoque.Tributo,
                c.Estoque.AliquotaIcms,
                c.Estoque.ReducaoIcms,
                c.Estoque.IvaST,
                c.Estoque.PrecoCompra,
                c.Estoque.PrecoCusto,
                c.Estoque.Lucro,
                c.Estoque.PrecoVendaVista,
                c.Estoque.PrecoVendaPrazo,
                c.Estoque.ProdutoRevenda,
                c.Estoque.ProdutoUsoConsumo,
                false);

            estoque.IniciarEstoque(c.Estoque.Estoque);

            return estoque;
        }
    }
}
