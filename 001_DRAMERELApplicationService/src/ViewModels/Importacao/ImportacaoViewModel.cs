/*
 * Container for one bulk import. It groups lists of clients, suppliers, products with their extra
 * and nutritional data, units, groups, brands, receivables, recipes and product-supplier links,
 * plus a single initial stock movement. The constructor gives every list an empty instance, so
 * callers can add to any of them without null checks.
 */
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.ContaCliente;
using DRAMEREL.ApplicationService.ViewModels.ControleCompra;
using DRAMEREL.ApplicationService.ViewModels.Movimentacao;
using DRAMEREL.ApplicationService.ViewModels.Receitas;
using System.Collections.Generic;


namespace DRAMEREL.ApplicationService.ViewModels.Importacao
{
    public class ImportacaoViewModel
    {
        public ImportacaoViewModel()
        {
            Clientes = new List<ClienteViewModel>();
            Fornecedores = new List<FornecedorViewModel>();
            Produtos = new List<ProdutoViewModel>();
            Unidades = new List<UnidadeViewModel>();
            ProdutoGrupos = new List<ProdutoGrupoViewModel>();
            ProdutoMarcas = new List<ProdutoMarcaViewModel>();
            ContasReceber = new List<ContaClientePendenteIncluirViewModel>();
            ProdutosInformacoesExtras = new List<ProdutoInformacaoExtraViewModel>();
            ProdutosInformacoesNutricionais = new List<ProdutoInformacaoNutricionalViewModel>();
            Receitas = new List<ReceitaViewModel>();
            // Target-typed new infers List<VincularProdutoFornecedorViewModel> from the property's
            // declared type.
            ComprasProdutosFornecedores = new();
        }
       
        public List<ClienteViewModel> Clientes { get; set; }
        public List<FornecedorViewModel> Fornecedores { get; set; }
        public List<ProdutoViewModel> Produtos { get; set; }
        public List<ProdutoInformacaoExtraViewModel> ProdutosInformacoesExtras { get; set; }
        public List<ProdutoInformacaoNutricionalViewModel> ProdutosInformacoesNutricionais { get; set; }
        public List<UnidadeViewModel> Unidades { get; set; }
        public List<ProdutoGrupoViewModel> ProdutoGrupos { get; set; }
        public List<ProdutoMarcaViewModel> ProdutoMarcas { get; set; }
        public List<ContaClientePendenteIncluirViewModel> ContasReceber { get; set; }
        /// <summary>
        /// The one member the constructor leaves unset. It stays null until assigned, so code
        /// reading it has to allow for null.
        /// </summary>
        public MovimentacaoEstoqueViewModel EstoqueInicial { get; set; }
        public List<ReceitaViewModel> Receitas { get; set; }
        public List<VincularProdutoFornecedorViewModel> ComprasProdutosFornecedores { get; set; }

    }
}
