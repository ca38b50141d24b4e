using DRAMEREL.ApplicationService.Interfaces.Cadastros;
using DRAMEREL.ApplicationService.Interfaces.Configuracao;
using DRAMEREL.ApplicationService.Interfaces.ControleFiscal;
using DRAMEREL.ApplicationService.Interfaces.Pedido;
using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using DRAMEREL.ApplicationService.ViewModels.ControleFiscal;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Configuracao.Repositories;
using DRAMEREL.Domain.ControleFiscal.Repositories;
using DRAMEREL.Stubs.Servicos;
using DRAMEREL.Tests.Banco;
using DRAMEREL.Tests.Cadastros;
using Xunit;
using static DRAMEREL.Tests.Vendas.VendasDeTeste;

namespace DRAMEREL.Tests.Fiscal
{
    /// <summary>
    /// What the SEFAZ jobs need, made as the front end makes it: the stand-in A1 certificate of the
    /// company in the user's store (made here, CI being a clean machine) given to the station, and the
    /// SEFAZ addresses of the company's state refreshed from the URL list and loaded as at login.
    /// </summary>
    internal static class SefazDeTeste
    {
        private static bool _pronto;

        public static void Preparar(BancoFixture banco)
        {
            if (_pronto)
                return;
            var serie = Certificado.Criar(LoginCache.Empresa.Pessoa.CpfCnpj.Documento);
            Assert.Empty(banco.Executar<IEstacaoApplicationService>(s => s.AtualizarCertificado(LoginCache.Estacao.Id, LoginCache.Empresa.Id, serie)).Textos());
            banco.Consultar<IEstacaoRepository, object>(r => LoginCache.Estacao = r.RecuperarPorNome(BancoFixture.NomeEstacao));
            AtualizarUrls(banco);
            _pronto = true;
        }

        public static void AtualizarUrls(BancoFixture banco)
        {
            Assert.Empty(banco.Executar<IFiscalApplicationService>(s => s.AtualizarUrls()).Textos());
            banco.Consultar<IFiscalRepository, object>(r => LoginCache.UrlNFe = r.RecuperarUrlsWebServiceModelo(LoginCache.Empresa.Pessoa.Cidade.UF, "55", LoginCache.Empresa.AmbienteNFe));
            banco.Consultar<IFiscalRepository, object>(r => LoginCache.UrlNFCe = r.RecuperarUrlsWebServiceModelo(LoginCache.Empresa.Pessoa.Cidade.UF, "65", LoginCache.Empresa.AmbienteNFe));
        }

        /// <summary>
        /// A sale of 2 × 15.00 in cash to a new customer, and its note of that model built by the
        /// service; the note is not sent.
        /// </summary>
        public static FiscalViewModel NotaDeVenda(BancoFixture banco, string modelo)
        {
            CaixaAberto(banco);
            // The note's unit column is 4 long: the product is in "UN", made unless an earlier test made it.
            banco.Executar<IUnidadeApplicationService>(s => s.Inserir(new UnidadeViewModel { Id = "UN", Descricao = "UNIDADE", FracaoUnitaria = 1 }));
            var venda = Venda(NovoFuncionario(banco), NovoCliente(banco), Item(ProdutosDeTeste.NovoProduto(banco, ProdutosDeTeste.NovoGrupo(banco), "UN"), 2));
            venda.AdicionarPagamento(Dinheiro(30));
            Assert.Empty(banco.Executar<IVendaApplicationService>(s => s.Inserir(venda)).Textos());
            FiscalViewModel nota = null;
            Assert.Empty(banco.Executar<IFiscalApplicationService>(s => nota = s.NovaNotaVenda(new List<Guid> { venda.Id }, modelo, Guid.Empty, null)).Textos());
            return nota;
        }

        /// <summary>
        /// The note of a new sale, sent and stored: the DANFE returned.
        /// </summary>
        public static DanfeViewModel Emitir(BancoFixture banco, string modelo)
        {
            var nota = NotaDeVenda(banco, modelo);
            DanfeViewModel danfe = null;
            Assert.Empty(banco.Executar<IFiscalApplicationService>(s => danfe = s.Inserir(nota)).Textos());
            return danfe;
        }
    }
}
