/*
 * Runs a city through insert, case-insensitive text search, update and removal against the shared
 * test database. Writes go through the fixture's Executar, whose returned notifications must be
 * empty for success, and reads go through Consultar.
 */
using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.Domain.Cadastros.Commands.CidadeCommands;
using DRAMEREL.Tests.Banco;
using Xunit;

namespace DRAMEREL.Tests.Cadastros
{
    /// <summary>
    /// Cities.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class CidadeTests
    {
        /// <summary>
        /// The fixture is shared by every class in the collection, so rows from other tests stay in
        /// the database and each test works with names of its own.
        /// </summary>
        private readonly BancoFixture _banco;

        public CidadeTests(BancoFixture banco)
        {
            _banco = banco;
        }

        [Fact]
        public void Cidade_inserida_procurada_atualizada_e_removida()
        {
            // A random ten-character suffix keeps these two cities apart from other tests' rows,
            // so the search below finds exactly the pair inserted here.
            var nome = "Vila " + Guid.NewGuid().ToString("N")[..10];
            var cidade = new CidadeViewModel { NomeCidade = nome + " Norte", Uf = "MT", CodigoIbge = "5199901" };
            var outra = new CidadeViewModel { NomeCidade = nome + " Sul", Uf = "MT", CodigoIbge = "5199902" };
            Assert.Empty(_banco.Executar<ICidadeApplicationService>(s => s.Inserir(cidade)));
            Assert.Empty(_banco.Executar<ICidadeApplicationService>(s => s.Inserir(outra)));

            // The suffix is lowercase hex, so searching with the upper-cased name shows that the
            // text search ignores case; Norte is expected before Sul.
            var achadas = _banco.Consultar<ICidadeApplicationService, List<CidadeBuscarCommand>>(s => s.ProcurarPorTexto(nome.ToUpper()).ToList());
            Assert.Equal(new[] { (cidade.Id, "MT", "5199901"), (outra.Id, "MT", "5199902") }, achadas.Select(c => (c.Id, c.Uf, c.CodigoIbge)));

            cidade.NomeCidade = nome + " Leste";
            cidade.Uf = "MS";
            Assert.Empty(_banco.Executar<ICidadeApplicationService>(s => s.Atualizar(cidade)));
            var lida = _banco.Consultar<ICidadeApplicationService, CidadeViewModel>(s => s.RecuperarPorID(cidade.Id));
            // Only the name and state were changed, so the IBGE code read back must still be
            // 5199901.
            Assert.Equal((nome + " Leste", "MS", "5199901"), (lida.NomeCidade, lida.Uf, lida.CodigoIbge));

            Assert.Empty(_banco.Executar<ICidadeApplicationService>(s => s.Remover(cidade)));
            // Removing one city must leave the other still readable by id.
            Assert.Null(_banco.Consultar<ICidadeApplicationService, CidadeBuscarCommand>(s => s.ProcurarPorId(cidade.Id)));
            Assert.Equal(outra.NomeCidade, _banco.Consultar<ICidadeApplicationService, CidadeBuscarCommand>(s => s.ProcurarPorId(outra.Id)).NomeCidade);
        }
    }
}
