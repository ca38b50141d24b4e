/*
 * Carries a whole data import in one message. It holds lists of insert commands for clients,
 * suppliers, units, brands, groups, products and their nutritional and extra information, recipes,
 * product-supplier links and customer account entries. It also holds an optional initial stock
 * movement. This class only gathers the commands. ImportacaoCommandHandler sends each one through
 * the bus in a fixed order, inside one transaction.
 */
using System.Collections.Generic;


using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Receitas.Entities;
using DRAMEREL.Domain.ControleCompra.Entities;
using DRAMEREL.Domain.Cadastros.Commands.ClienteCommands;
using DRAMEREL.Domain.Cadastros.Commands.FornecedorCommands;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoMarcaCommands;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoGrupoCommands;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoInformacaoNutricionalCommand;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoInformacaoExtraCommand;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands;
using DRAMEREL.Domain.Cadastros.Commands.UnidadeCommands;
using DRAMEREL.Domain.Movimentacao.Commands.MovimentacaoCommands;
using DRAMEREL.Domain.Valores.Commands.ContaCliente;
using DRAMEREL.Domain.Receitas.Commands.ReceitaCommands;
using DRAMEREL.Domain.ControleCompra.Commands.CompraCommands;

namespace DRAMEREL.Domain.Importacao.Commands
{
    public class ImportacaoCommand : Command
    {

        /// <summary>
        /// Every list starts empty, so the handler can call Count and ForEach on each one without
        /// null checks. Assigning null to any list through its public setter makes the handler
        /// throw. The handler then catches the exception and reports it as an error notification.
        /// </summary>
        public ImportacaoCommand()
        {
            Clientes = new List<InserirClienteCommand>();
            Fornecedores = new List<InserirFornecedorCommand>();
            Produtos = new List<InserirProdutoCommand>();
            ProdutosInformacaoNutricional = new List<InserirProdutoInformacaoNutricionalCommand>();
            ProdutosInformacaoExtra = new List<InserirProdutoInformacaoExtraCommand>();
            ProdutoGrupos = new List<InserirProdutoGrupoCommand>();
            ProdutoMarcas = new List<InserirProdutoMarcaCommand>();
            Unidades = new List<InserirUnidadeCommand>();
            ContasReceber = new List<IncluirLancamentoManualContaClienteCommand>();
            Receitas = new List<InserirReceitaCommand>();
            // EstoqueInicial is the only member not initialized here and starts as null.
            ComprasProdutosFornecedor = new List<IncluirVinculoProdutoFornecedorCommand>();

        }


        public List<InserirClienteCommand> Clientes { get; set; }

        public List<InserirFornecedorCommand> Fornecedores { get; set; }

        public List<InserirProdutoInformacaoNutricionalCommand> ProdutosInformacaoNutricional { get; set; }

        public List<InserirProdutoInformacaoExtraCommand> ProdutosInformacaoExtra { get; set; }

        public List<InserirProdutoCommand> Produtos { get; set; }

        public List<InserirProdutoGrupoCommand> ProdutoGrupos { get; set; }

        public List<InserirProdutoMarcaCommand> ProdutoMarcas { get; set; }

        public List<InserirUnidadeCommand> Unidades { get; set; }

        public List<IncluirLancamentoManualContaClienteCommand> ContasReceber { get; set; }

        /// <summary>
        /// A single command rather than a list. The handler sends it after everything else, and
        /// only when it is not null.
        /// </summary>
        public InserirMovimentacaoCommand EstoqueInicial { get; set; }

        public List<InserirReceitaCommand> Receitas { get; set; }

        public List<IncluirVinculoProdutoFornecedorCommand> ComprasProdutosFornecedor { get; set; }
    }
}
