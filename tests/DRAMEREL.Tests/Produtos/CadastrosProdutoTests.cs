/*
 * Runs the product-side register services against the shared database fixture. Each test inserts a
 * record through its application service, changes it, reads it back by search or by id, deletes
 * it, and then checks that an invalid record returns its validation message and leaves nothing to
 * read back. Writes go through _banco.Executar, which returns the raised notifications, so an
 * empty result means success. Reads go through _banco.Consultar with a service or repository type
 * and a result type. Every name carries _sufixo, so searches by name or text match only the rows
 * this test wrote.
 */
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoGrupoCommands;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoMarcaCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Tests.Banco;
using Xunit;

namespace DRAMEREL.Tests.Produtos
{
    /// <summary>
    /// The registers around the product: families, groups, extra and nutrition information,
    /// brands, models, NCM, subgroups, price tables. Each is written, changed, read back and deleted;
    /// the invalid one leaves its notification and no row.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class CadastrosProdutoTests
    {
        /// <summary>
        /// One fixture is shared by every class in the BancoCollection collection, so these tests
        /// see rows that the other classes write.
        /// </summary>
        private readonly BancoFixture _banco;
        /// <summary>
        /// A Guid in "N" format is 32 hex digits with no hyphens; the first eight, upper-cased,
        /// give a tag such as "3F2A9C01". xUnit builds a new instance for each test, so each test
        /// gets its own tag.
        /// </summary>
        private readonly string _sufixo = Guid.NewGuid().ToString("N").Substring(0, 8).ToUpper();

        public CadastrosProdutoTests(BancoFixture banco)
        {
            _banco = banco;
        }

        [Fact]
        public void Familia()
        {
            var familia = new ProdutoFamiliaViewModel { Nome = "FAMILIA " + _sufixo };
            // Executar hands back the notifications the call raised; an empty list means the
            // insert was accepted.
            Assert.Empty(_banco.Executar<IProdutoFamiliaApplicationService>(s => s.Inserir(familia)));
            familia.Nome += " B";
            Assert.Empty(_banco.Executar<IProdutoFamiliaApplicationService>(s => s.Atualizar(familia)));
            // The search uses only the suffix, and Assert.Single fails if any other row also
            // matched, so the renamed family must be the sole hit.
            Assert.Equal("FAMILIA " + _sufixo + " B", Assert.Single(_banco.Consultar<IProdutoFamiliaApplicationService, List<ProdutoFamiliaViewModel>>(s => s.ProcurarPorNome(_sufixo))).Nome);

            Assert.Empty(_banco.Executar<IProdutoFamiliaApplicationService>(s => s.Eliminar(familia.Id)));
            // Eliminar keeps the row: the repository still returns it, with Eliminado set to true.
            Assert.True(_banco.Consultar<IProdutoFamiliaRepository, bool>(r => r.RecuperarPorId(familia.Id).Eliminado));
            // The service search leaves eliminated families out, so the same search that found one
            // row now finds none.
            Assert.Empty(_banco.Consultar<IProdutoFamiliaApplicationService, List<ProdutoFamiliaViewModel>>(s => s.ProcurarPorNome(_sufixo)));

            var invalida = new ProdutoFamiliaViewModel { Nome = "" };
            // An empty name is rejected with this message.
            Assert.Contains(_banco.Executar<IProdutoFamiliaApplicationService>(s => s.Inserir(invalida)), n => n.Value == "Informe o nome da família");
            // RecuperarPorId returns null for the rejected family, which shows the failed insert
            // wrote nothing.
            Assert.Null(_banco.Consultar<IProdutoFamiliaApplicationService, ProdutoFamiliaViewModel>(s => s.RecuperarPorId(invalida.Id)));
        }

        [Fact]
        public void Grupo()
        {
            var pai = new ProdutoGrupoViewModel { NomeGrupo = "GRUPO " + _sufixo, Favorito = true };
            // filho takes pai.Id before either insert, and the read-back at 59 finds the same id,
            // so the view model's Id is already fixed when it is constructed.
            var filho = new ProdutoGrupoViewModel { NomeGrupo = "GRUPO " + _sufixo + " FILHO", ProdutoGrupoPaiId = pai.Id };
            // pai is inserted before filho, which points at it.
            Assert.Empty(_banco.Executar<IProdutoGrupoApplicationService>(s => s.Inserir(pai)));
            Assert.Empty(_banco.Executar<IProdutoGrupoApplicationService>(s => s.Inserir(filho)));
            filho.EditaPreco = true;
            Assert.Empty(_banco.Executar<IProdutoGrupoApplicationService>(s => s.Atualizar(filho)));

            var lido = _banco.Consultar<IProdutoGrupoApplicationService, ProdutoGrupoViewModel>(s => s.RecuperarPorId(filho.Id));
            Assert.Equal(pai.Id, lido.ProdutoGrupoPaiId);
            Assert.True(lido.EditaPreco);
            // Contains is used rather than Single because other favourite groups may already exist
            // in the shared database.
            Assert.Contains(_banco.Consultar<IProdutoGrupoApplicationService, List<ProdutoGrupoBuscarCommand>>(s => s.ProcurarPorFavoritos()), g => g.Id == pai.Id);

            Assert.Empty(_banco.Executar<IProdutoGrupoApplicationService>(s => s.Remover(filho.Id)));
            // The text "GRUPO " plus the suffix matches both the parent and the child name, so
            // getting exactly pai.Id back shows that Remover took the child out of the search.
            Assert.Equal(new[] { pai.Id }, _banco.Consultar<IProdutoGrupoApplicationService, List<ProdutoGrupoBuscarCommand>>(s => s.ProcurarPorTexto("GRUPO " + _sufixo)).Select(g => g.Id));

            var invalido = new ProdutoGrupoViewModel { NomeGrupo = "" };
            Assert.Contains(_banco.Executar<IProdutoGrupoApplicationService>(s => s.Inserir(invalido)), n => n.Value == "O nome do grupo é obrigatório.");
            Assert.Null(_banco.Consultar<IProdutoGrupoApplicationService, ProdutoGrupoViewModel>(s => s.RecuperarPorId(invalido.Id)));
        }

        [Fact]
        public void Informacao_extra()
        {
            // Random.Next excludes its upper bound, so the code falls in the range 1 to 999998.
            var extra = new ProdutoInformacaoExtraViewModel { CodigoExtra = new Random().Next(1, 999999), Descricao = "EXTRA " + _sufixo, Linha1 = "CONSERVAR REFRIGERADO" };
            Assert.Empty(_banco.Executar<IProdutoInformacaoExtraApplicationService>(s => s.Inserir(extra)));
            extra.Linha2 = "APOS ABERTO CONSUMIR EM 3 DIAS";
            Assert.Empty(_banco.Executar<IProdutoInformacaoExtraApplicationService>(s => s.Atualizar(extra)));
            Assert.Equal("APOS ABERTO CONSUMIR EM 3 DIAS", Assert.Single(_banco.Consultar<IProdutoInformacaoExtraApplicationService, List<ProdutoInformacaoExtraViewModel>>(s => s.Procurar("EXTRA " + _sufixo))).Linha2);

            Assert.Empty(_banco.Executar<IProdutoInformacaoExtraApplicationService>(s => s.Eliminar(extra.Id)));
            // Unlike the family, an eliminated extra information is no longer returned by
            // RecuperarPorId.
            Assert.Null(_banco.Consultar<IProdutoInformacaoExtraApplicationService, ProdutoInformacaoExtraViewModel>(s => s.RecuperarPorId(extra.Id)));

            // CodigoExtra is left unset, which is what triggers the message below.
            var invalida = new ProdutoInformacaoExtraViewModel { Descricao = "SEM CODIGO" };
            Assert.Contains(_banco.Executar<IProdutoInformacaoExtraApplicationService>(s => s.Inserir(invalida)), n => n.Value == "Informe o código para a informação extra.");
            Assert.Null(_banco.Consultar<IProdutoInformacaoExtraApplicationService, ProdutoInformacaoExtraViewModel>(s => s.RecuperarPorId(invalida.Id)));
        }

        [Fact]
        public void Informacao_nutricional()
        {
            var nutricional = new ProdutoInformacaoNutricionalViewModel { CodigoNutricional = new Random().Next(1, 999999), Descricao = "NUTRI " + _sufixo, Quantidade = "200", ValorEnergetico = "85", ImprimirLactoseGalactose = true };
            Assert.Empty(_banco.Executar<IProdutoInformacaoNutricionalApplicationService>(s => s.Inserir(nutricional)));
            nutricional.Sodio = "40";
            Assert.Empty(_banco.Executar<IProdutoInformacaoNutricionalApplicationService>(s => s.Atualizar(nutricional)));
            var lida = Assert.Single(_banco.Consultar<IProdutoInformacaoNutricionalApplicationService, List<ProdutoInformacaoNutricionalViewModel>>(s => s.Procurar("NUTRI " + _sufixo)));
            // The tuple checks the value set at insert, the sodium added by the update, and the
            // flag together.
            Assert.Equal(("85", "40", true), (lida.ValorEnergetico, lida.Sodio, lida.ImprimirLactoseGalactose));

            Assert.Empty(_banco.Executar<IProdutoInformacaoNutricionalApplicationService>(s => s.Eliminar(nutricional.Id)));
            Assert.Null(_banco.Consultar<IProdutoInformacaoNutricionalApplicationService, ProdutoInformacaoNutricionalViewModel>(s => s.RecuperarPorId(nutricional.Id)));

            var invalida = new ProdutoInformacaoNutricionalViewModel { Descricao = "SEM CODIGO" };
            Assert.Contains(_banco.Executar<IProdutoInformacaoNutricionalApplicationService>(s => s.Inserir(invalida)), n => n.Value == "Informe o código para a informação nutricional.");
            Assert.Null(_banco.Consultar<IProdutoInformacaoNutricionalApplicationService, ProdutoInformacaoNutricionalViewModel>(s => s.RecuperarPorId(invalida.Id)));
        }

        [Fact]
        public void Marca()
        {
            var marca = new ProdutoMarcaViewModel { NomeMarca = "MARCA " + _sufixo };
            Assert.Empty(_banco.Executar<IProdutoMarcaApplicationService>(s => s.Inserir(marca)));
            marca.NomeMarca += " B";
            Assert.Empty(_banco.Executar<IProdutoMarcaApplicationService>(s => s.Atualizar(marca)));
            // This service spells the lookup RecuperarPorID, not RecuperarPorId.
            Assert.Equal("MARCA " + _sufixo + " B", _banco.Consultar<IProdutoMarcaApplicationService, ProdutoMarcaViewModel>(s => s.RecuperarPorID(marca.Id)).NomeMarca);

            Assert.Empty(_banco.Executar<IProdutoMarcaApplicationService>(s => s.Remover(marca.Id)));
            // ProcurarPorTexto is followed by ToList to fit the List result type that Consultar
            // expects.
            Assert.Empty(_banco.Consultar<IProdutoMarcaApplicationService, List<ProdutoMarcaBuscarCommand>>(s => s.ProcurarPorTexto("MARCA " + _sufixo).ToList()));

            var invalida = new ProdutoMarcaViewModel { NomeMarca = "" };
            Assert.Contains(_banco.Executar<IProdutoMarcaApplicationService>(s => s.Inserir(invalida)), n => n.Value == "O nome da marca é obrigatório.");
            Assert.Null(_banco.Consultar<IProdutoMarcaApplicationService, ProdutoMarcaViewModel>(s => s.RecuperarPorID(invalida.Id)));
        }

        [Fact]
        public void Modelo()
        {
            var modelo = new ProdutoModeloViewModel { NomeCategoria = "MODELO " + _sufixo };
            Assert.Empty(_banco.Executar<IProdutoModeloApplicationService>(s => s.Inserir(modelo)));
            modelo.NomeCategoria += " B";
            Assert.Empty(_banco.Executar<IProdutoModeloApplicationService>(s => s.Atualizar(modelo)));
            Assert.Equal("MODELO " + _sufixo + " B", Assert.Single(_banco.Consultar<IProdutoModeloApplicationService, List<ProdutoModeloViewModel>>(s => s.ProcurarPorNomeCategoria("MODELO " + _sufixo))).NomeCategoria);

            Assert.Empty(_banco.Executar<IProdutoModeloApplicationService>(s => s.Eliminar(modelo.Id)));
            // As with the family, Eliminar only marks the model, and the repository still returns
            // it with Eliminado set.
            Assert.True(_banco.Consultar<IProdutoModeloRepository, bool>(r => r.RecuperarPorId(modelo.Id).Eliminado));
            Assert.Empty(_banco.Consultar<IProdutoModeloApplicationService, List<ProdutoModeloViewModel>>(s => s.ProcurarPorNomeCategoria("MODELO " + _sufixo)));

            var invalido = new ProdutoModeloViewModel { NomeCategoria = "" };
            Assert.Contains(_banco.Executar<IProdutoModeloApplicationService>(s => s.Inserir(invalido)), n => n.Value == "Informe o nome do modelo");
            Assert.Null(_banco.Consultar<IProdutoModeloApplicationService, ProdutoModeloViewModel>(s => s.RecuperarPorId(invalido.Id)));
        }

        [Fact]
        public void Ncm()
        {
            // The NCM is "9" followed by seven random digits, for example "9" + 1234567 gives
            // "91234567". That string is the key used by Eliminar and RecuperarPorId below.
            var ncm = new ProdutoNcmViewModel { Ncm = "9" + new Random().Next(1000000, 9999999), Cest = "0300700", Tributo = EFiscalTributo.SubstituicaoTributaria, PisCofinsCstVenda = EFiscalCstPisCofinsSaida.TributadoAliquotaBasica, PisCofinsCstCompra = EFiscalCstPisCofinsEntrada.CreditoReceitaTributadaMercadoInterno };
            Assert.Empty(_banco.Executar<IProdutoNcmApplicationService>(s => s.Inserir(ncm)));
            ncm.AliquotaIcms = 17;
            Assert.Empty(_banco.Executar<IProdutoNcmApplicationService>(s => s.Atualizar(ncm)));
            var lido = Assert.Single(_banco.Consultar<IProdutoNcmApplicationService, List<ProdutoNcmViewModel>>(s => s.ProcurarPorTexto(ncm.Ncm)));
            // AliquotaIcms is a decimal, so the expected value is written 17m.
            Assert.Equal(("0300700", 17m), (lido.Cest, lido.AliquotaIcms));

            Assert.Empty(_banco.Executar<IProdutoNcmApplicationService>(s => s.Eliminar(ncm.Ncm)));
            Assert.Null(_banco.Consultar<IProdutoNcmApplicationService, ProdutoNcmViewModel>(s => s.RecuperarPorId(ncm.Ncm)));

            // The table requires the CEST: the commit fails and says so.
            var semCest = new ProdutoNcmViewModel { Ncm = "8" + new Random().Next(1000000, 9999999), Tributo = EFiscalTributo.SubstituicaoTributaria };
            // Starting with "8" keeps this key apart from the first NCM. The failure arrives under
            // the key "Commit", not as a validation text, so it is matched by key.
            Assert.Contains(_banco.Executar<IProdutoNcmApplicationService>(s => s.Inserir(semCest)), n => n.Key == "Commit");
            Assert.Null(_banco.Consultar<IProdutoNcmApplicationService, ProdutoNcmViewModel>(s => s.RecuperarPorId(semCest.Ncm)));
        }

        [Fact]
        public void Subgrupo()
        {
            var subgrupo = new ProdutoSubgrupoViewModel { NomeSubgrupo = "SUBGRUPO " + _sufixo };
            Assert.Empty(_banco.Executar<IProdutoSubgrupoApplicationService>(s => s.Inserir(subgrupo)));
            subgrupo.NomeSubgrupo += " B";
            Assert.Empty(_banco.Executar<IProdutoSubgrupoApplicationService>(s => s.Atualizar(subgrupo)));
            // The product links the subgroup to the new group; the subgroup itself is given no
            // group.
            var produto = ProdutoTests.NovoProduto(ProdutoTests.NovoGrupo(_banco, "GRUPO DO SUBGRUPO " + _sufixo), "PRODUTO DO SUBGRUPO", 0, 1, 2);
            produto.ProdutoSubgrupoId = subgrupo.Id;
            Assert.Empty(_banco.Executar<IProdutoApplicationService>(s => s.Inserir(produto)));
            // RecuperarPorProdutoGrupoId finds the subgroup only through the product inserted at
            // 169, and it returns the renamed name.
            Assert.Equal("SUBGRUPO " + _sufixo + " B", Assert.Single(_banco.Consultar<IProdutoSubgrupoApplicationService, List<ProdutoSubgrupoViewModel>>(s => s.RecuperarPorProdutoGrupoId(produto.ProdutoGrupoId))).NomeSubgrupo);

            Assert.Empty(_banco.Executar<IProdutoSubgrupoApplicationService>(s => s.Eliminar(subgrupo.Id)));
            // After Eliminar the subgroup disappears from both the group lookup and the name
            // search.
            Assert.Empty(_banco.Consultar<IProdutoSubgrupoApplicationService, List<ProdutoSubgrupoViewModel>>(s => s.RecuperarPorProdutoGrupoId(produto.ProdutoGrupoId)));
            Assert.Empty(_banco.Consultar<IProdutoSubgrupoApplicationService, List<ProdutoSubgrupoViewModel>>(s => s.ProcurarPorNome("SUBGRUPO " + _sufixo)));

            var invalido = new ProdutoSubgrupoViewModel { NomeSubgrupo = "" };
            // Comparing the whole list of values shows that an empty name raises exactly this one
            // message and no other.
            Assert.Equal(new[] { "Informe o nome do subgrupo" }, _banco.Executar<IProdutoSubgrupoApplicationService>(s => s.Inserir(invalido)).Select(n => n.Value));
            Assert.Null(_banco.Consultar<IProdutoSubgrupoApplicationService, ProdutoSubgrupoViewModel>(s => s.RecuperarPorId(invalido.Id)));
        }

        [Fact]
        public void Tabela_de_preco_copiada_leva_os_precos_da_tabela_de_origem()
        {
            // The last number given to NovoProduto, 9, is the value that reappears as the
            // product's price in the copied table at 193.
            var produto = ProdutoTests.NovoProduto(ProdutoTests.NovoGrupo(_banco, "GRUPO DA TABELA " + _sufixo), "PRODUTO DA TABELA", 0, 4, 9);
            Assert.Empty(_banco.Executar<IProdutoApplicationService>(s => s.Inserir(produto)));

            // TabelaPrecoIdCopia names the Vista table from TabelaPreco.Factory as the source
            // whose prices the new table takes.
            var tabela = new TabelaPrecoViewModel { NomeTabela = "ATACADO " + _sufixo, LetraAtalho = "A", TabelaPrecoIdCopia = TabelaPreco.Factory.Vista.Id };
            Assert.Empty(_banco.Executar<ITabelaPrecoApplicationService>(s => s.Inserir(tabela)));
            tabela.NomeTabela += " B";
            Assert.Empty(_banco.Executar<ITabelaPrecoApplicationService>(s => s.Atualizar(tabela)));

            Assert.Equal("ATACADO " + _sufixo + " B", Assert.Single(_banco.Consultar<ITabelaPrecoApplicationService, List<TabelaPrecoViewModel>>(s => s.Procurar("ATACADO " + _sufixo))).NomeTabela);
            // The new table was never given a price for the product, so the 9 can only come from
            // copying the source table.
            Assert.Equal(9, _banco.Consultar<IProdutoApplicationService, decimal>(s => s.RecuperarPrecoPorTabelaId(produto.Id, tabela.Id)));

            Assert.Empty(_banco.Executar<ITabelaPrecoApplicationService>(s => s.Eliminar(tabela.Id)));
            // After Eliminar the table is no longer returned by id.
            Assert.Null(_banco.Consultar<ITabelaPrecoApplicationService, TabelaPrecoViewModel>(s => s.RecuperarPorId(tabela.Id)));
        }
    }
}
