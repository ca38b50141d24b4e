/*
 * Drives the fiscal application service against the SEFAZ web services that the fixture serves.
 * Each test builds a note from a new sale through the SefazDeTeste helpers, sends it with
 * IFiscalApplicationService, then reads the stored note, access key, protocol or XML backup
 * through the repositories. The constructor calls Preparar, whose static flag lets its setup run
 * only once, so the certificate and the LoginCache URLs are ready before any test. Tests that swap
 * LoginCache.UrlNFCe or LoginCache.Empresa, which every test in the collection shares, put the old
 * value back in finally. Failures arrive as notification texts: an empty list means success, and
 * rejections are matched by their full text.
 */
using DRAMEREL.ApplicationService.Interfaces.ControleFiscal;
using DRAMEREL.ApplicationService.Interfaces.Pedido;
using DRAMEREL.ApplicationService.ViewModels.ControleFiscal;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.BackupArquivo.Repositories;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.ControleFiscal.Repositories;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Stubs.Servicos;
using DRAMEREL.Tests.Banco;
using System.Net;
using System.Net.Sockets;
using Xunit;
using static DRAMEREL.Tests.Fiscal.SefazDeTeste;
using static DRAMEREL.Tests.Vendas.VendasDeTeste;

namespace DRAMEREL.Tests.Fiscal
{
    /// <summary>
    /// NF-e and NFC-e against the SEFAZ stand-in: the URL list, issue, cancel,
    /// correction letter, inutilização, taxpayer query and the NFC-e contingency.
    /// </summary>
    [Collection(BancoCollection.Nome)]
    public class SefazTests
    {
        private readonly BancoFixture _banco;

        public SefazTests(BancoFixture banco)
        {
            _banco = banco;
            // After its first run Preparar returns at once, so calling it from every constructor
            // costs nothing more.
            Preparar(banco);
        }

        /// <summary>
        /// Runs one call on the fiscal service in its own scope and returns its notifications as
        /// texts; an empty list means nothing was raised.
        /// </summary>
        private List<string> Executar(Action<IFiscalApplicationService> chamada) => _banco.Executar(chamada).Textos().ToList();

        /// <summary>
        /// Reads the stored entity straight from the repository, so tests can check the persisted
        /// Situacao, TipoEmissao and FiscalChavesAcesso rows.
        /// </summary>
        private Domain.ControleFiscal.Entities.Fiscal Nota(string chave) => _banco.Consultar<IFiscalRepository, Domain.ControleFiscal.Entities.Fiscal>(r => r.RecuperarPorChaveAcesso(chave));

        [Fact]
        public void Enderecos_da_sefaz_do_estado_da_empresa_vem_da_lista_para_os_dois_modelos_e_ambientes()
        {
            // Refreshes the list again and reloads the LoginCache URLs, so this test does not rely
            // on Preparar having done it earlier.
            AtualizarUrls(_banco);

            // Every address in the list is expected under the service host's address plus the
            // per-state path.
            var sefaz = Servidor.Endereco(_banco.Servicos) + "/sefaz/RO/";
            foreach (var modelo in new[] { "55", "65" })
                foreach (var ambiente in new[] { EAmbienteEmissao.Producao, EAmbienteEmissao.Homologacao })
                {
                    // Checks all four pairs: "55" and "65" models, each in production and
                    // homologation.
                    var url = _banco.Consultar<IFiscalRepository, FiscalUrl>(r => r.RecuperarUrlsWebServiceModelo("RO", modelo, ambiente));
                    // Both models share the same authorization and taxpayer query endpoints; only
                    // the sending mode differs, asynchronous for "55" and synchronous for "65".
                    Assert.Equal((sefaz + "NFeAutorizacao4", sefaz + "CadConsultaCadastro4", modelo == "55" ? EFormaEnvio.Assincrono : EFormaEnvio.Sincrono),
                        (url.UrlNfeAutorizacao, url.UrlConsultaCadastro, url.FormaEnvio));
                }
            // The cached URLs are the ones for the company's environment, which here is
            // homologation.
            Assert.Equal(("55", "65", EAmbienteEmissao.Homologacao), (LoginCache.UrlNFe.Modelo, LoginCache.UrlNFCe.Modelo, LoginCache.UrlNFCe.Ambiente));
        }

        [Fact]
        public void NFe_e_NFCe_de_uma_venda_sao_autorizadas_com_protocolo_e_xml_e_a_mesma_nota_reenviada_e_recusada()
        {
            foreach (var modelo in new[] { "55", "65" })
            {
                var nota = NotaDeVenda(_banco, modelo);
                DanfeViewModel danfe = null;
                // Inserir sends the note and returns its DANFE; no notification means it was
                // authorized.
                Assert.Empty(Executar(s => danfe = s.Inserir(nota)));

                var lida = _banco.Consultar<IFiscalApplicationService, DanfeViewModel>(s => s.RecuperarDanfePorChaveAcesso(danfe.ChaveAcesso));
                // Characters 20 and 21 of the 44-digit access key hold the model, so Substring(20,
                // 2) must give "55" or "65"; the total is 2 × 15.00 = 30.00 from NotaDeVenda.
                Assert.Equal((modelo, danfe.Protocolo, 30M), (lida.ChaveAcesso.Substring(20, 2), lida.Protocolo, lida.TotalNota));
                // Protocols from this service are fifteen digits starting with 111.
                Assert.Matches("^111[0-9]{12}$", lida.Protocolo);
                // The backup is kept compressed; once decompressed it must be the nfeProc carrying
                // the same protocol.
                var backup = _banco.Consultar<IBackupArquivoXmlRepository, string>(r => r.RecuperarPorChaveAcesso(danfe.ChaveAcesso).DescompactarConteudoXml());
                Assert.StartsWith("<nfeProc", backup);
                Assert.Contains($"<nProt>{danfe.Protocolo}</nProt>", backup);

                // The same note sent again carries the same key: refused as a duplicate, nothing stored.
                Assert.Contains($"Erro: A nota fiscal não foi autorizada!\r\n204 - Rejeição: Duplicidade de NF-e [nProt:{danfe.Protocolo}]", Executar(s => Assert.Null(s.Inserir(nota))));
                // Exactly one fiscal record for the product shows the refused resend stored
                // nothing; NotaDeVenda makes a new product each time, so the two models never
                // count each other's notes.
                Assert.Single(_banco.Consultar<IFiscalApplicationService, List<FiscalConsultaViewModel>>(s => s.Consultar(new FiscalConsultaFiltroViewModel { ProdutoId = nota.Produtos[0].ProdutoId })));
            }
        }

        [Fact]
        public void NFe_de_uma_so_venda_traz_um_item_por_linha_na_ordem_lancada()
        {
            // A sale can only be inserted with the cash register open.
            CaixaAberto(_banco);
            var (a, b) = (NovoProduto(_banco), NovoProduto(_banco));
            // Product a appears twice, with b between, so the note must keep three lines and not
            // merge a's quantities into 3.
            var venda = Venda(NovoFuncionario(_banco), NovoCliente(_banco), Item(a, 2), Item(b, 1), Item(a, 1));
            venda.AdicionarPagamento(Dinheiro(60));
            Assert.Empty(_banco.Executar<IVendaApplicationService>(s => s.Inserir(venda)).Textos());
            FiscalViewModel nota = null;
            // The note is only built here, not sent.
            Assert.Empty(Executar(s => nota = s.NovaNotaVenda(new List<Guid> { venda.Id }, "55", Guid.Empty, null)));
            // Lines keep the order and quantities in which the items were entered.
            Assert.Equal(new[] { (a, 2M), (b, 1M), (a, 1M) }, nota.Produtos.Select(x => (x.ProdutoId, x.Quantidade)));
        }

        [Fact]
        public void Carta_de_correcao_e_cancelamento_de_NFe_sao_registrados_e_o_cancelamento_de_nota_que_a_sefaz_nao_tem_e_recusado()
        {
            var danfe = Emitir(_banco, "55");

            // For a note with no letter yet this returns the view model that is filled in and
            // registered.
            var carta = _banco.Consultar<IFiscalApplicationService, FiscalCartaCorrecaoViewModel>(s => s.UltimaCartaCorrecaoPorFiscalId(danfe.Id));
            carta.TextoCorrecao = "ENDERECO DE ENTREGA: RUA DAS PALMEIRAS 200";
            FiscalCartaCorrecaoViewModel registrada = null;
            Assert.Empty(Executar(s => registrada = s.RegistrarCartaCorrecao(carta)));
            Assert.Matches("^111[0-9]{12}$", registrada.ProtocoloAutorizacaoEvento);
            var ultima = _banco.Consultar<IFiscalApplicationService, FiscalCartaCorrecaoViewModel>(s => s.UltimaCartaCorrecaoPorFiscalId(danfe.Id));
            // The first letter gets sequence 1, and the one read back carries the text and
            // protocol that were registered.
            Assert.Equal((1, carta.TextoCorrecao, registrada.ProtocoloAutorizacaoEvento), (ultima.SequenciaEvento, ultima.TextoCorrecao, ultima.ProtocoloAutorizacaoEvento));

            var cancelamento = new FiscalCancelamentoViewModel { FiscalId = danfe.Id, ChaveAcesso = danfe.ChaveAcesso, Modelo = "55", Motivo = "DESISTENCIA DA COMPRA PELO CLIENTE" };
            Assert.Empty(Executar(s => s.Cancelar(cancelamento)));
            // After authorization the stored note's situation becomes Cancelado.
            Assert.Equal(EFiscalSituacaoDocumento.Cancelado, Nota(danfe.ChaveAcesso).Situacao);

            // A note of the company's that the SEFAZ never authorised (imported from its XML).
            var (importada, _, _, _) = FiscalConsultaTests.ImportarNota(_banco, DateTime.Today);
            // The imported note's Id is read by its key, since the import returns only the view
            // model.
            cancelamento = new FiscalCancelamentoViewModel { FiscalId = Nota(importada.ChaveAcesso).Id, ChaveAcesso = importada.ChaveAcesso, Modelo = "55", Motivo = "DESISTENCIA DA COMPRA PELO CLIENTE" };
            Assert.Contains("Erro: Não foi possível registrar o cancelamento!\r\n217 - Rejeição: NF-e não consta na base de dados da SEFAZ", Executar(s => s.Cancelar(cancelamento)));
            // A rejected cancellation leaves the stored note Regular.
            Assert.Equal(EFiscalSituacaoDocumento.Regular, Nota(importada.ChaveAcesso).Situacao);
        }

        [Fact]
        public void Inutilizacao_de_faixa_livre_e_homologada_e_de_faixa_com_numero_autorizado_e_recusada()
        {
            // Issues an NFC-e so one number in the series is surely authorized.
            var danfe = Emitir(_banco, "65");
            var ultima = _banco.Consultar<IEmpresaRepository, int>(r => r.UltimaNFCeAutorizada(LoginCache.Empresa.Id).Numero);
            // Builds a model 65 range in the issued note's series for the current year.
            FiscalInutilizacaoViewModel Faixa(int inicio, int fim) => new FiscalInutilizacaoViewModel
            {
                EmpresaId = LoginCache.Empresa.Id, Ano = DateTime.Today.Year, Modelo = 65, Serie = danfe.Serie, NumeroNotaInicial = inicio, NumeroNotaFinal = fim, Motivo = "NUMERACAO PULADA POR FALHA NO SISTEMA"
            };

            // A range 500 numbers above the last authorized one is unused, so it is accepted.
            Assert.Empty(Executar(s => s.Inutilizar(Faixa(ultima + 500, ultima + 502))));
            // A range starting at the issued number includes a used number and is refused with
            // 241.
            Assert.Contains("Erro: Não foi possível inutilizar a numeração!\r\n241 - Rejeição: Um número da faixa já foi utilizado", Executar(s => s.Inutilizar(Faixa(danfe.NumeroNota, danfe.NumeroNota + 1))));
        }

        [Fact]
        public void Consulta_de_contribuinte_conhecido_devolve_seu_cadastro_e_de_desconhecido_notifica()
        {
            FiscalConsultaCadastroRetornoViewModel cadastro = null;
            Assert.Empty(Executar(s => cadastro = s.ConsultaCadastro(new FiscalConsultaCadastroViewModel { Uf = "RO", CpfCnpj = "22.334.455/0001-86" })));
            // A known CNPJ returns its registered name, state registration and IBGE city code.
            Assert.Equal(("DISTRIBUIDORA DE BEBIDAS MADEIRA LTDA", "00000000123455", "1100205"), (cadastro.Nome, cadastro.IE, cadastro.CodigoIBGE));
            // The IBGE code is also resolved to a local city Id.
            Assert.NotEqual(Guid.Empty, cadastro.CidadeId);

            // A newly generated CNPJ is unknown: the result is null and a rejection is notified.
            Assert.Contains("Erro: Rejeição: CNPJ da consulta não cadastrado como contribuinte na UF",
                Executar(s => Assert.Null(s.ConsultaCadastro(new FiscalConsultaCadastroViewModel { Uf = "RO", CpfCnpj = NotasDeTeste.NovoCnpj() }))));
        }

        [Fact]
        public void NFCe_emitida_sem_comunicacao_com_a_sefaz_fica_em_contingencia_e_e_autorizada_no_reenvio()
        {
            var url = LoginCache.UrlNFCe;
            // Binding port 0 makes the OS pick a free port; stopping the listener right away
            // leaves that port closed, so connections to it are refused.
            var fechada = new TcpListener(IPAddress.Loopback, 0);
            fechada.Start();
            var porta = ((IPEndPoint)fechada.LocalEndpoint).Port;
            fechada.Stop();
            DanfeViewModel danfe;
            try
            {
                // Only the authorization URL is pointed at the closed port; every other field is
                // copied from the cached URL.
                LoginCache.UrlNFCe = new FiscalUrl(url.Id, url.Uf, url.Ambiente, url.FormaEnvio, url.Modelo, $"http://127.0.0.1:{porta}/sefaz/RO/NFeAutorizacao4", url.UrlNfeConsulta,
                    url.UrlNfeInutilizacao, url.UrlNfeRecepcaoEvento, url.UrlNfeRetAutorizacao, url.UrlNfeStatusServico, url.UrlDanfe, url.UrlQrcode, url.UrlConsultaCadastro);
                danfe = Emitir(_banco, "65");
            }
            finally
            {
                // The real URL is restored even if Emitir throws, so later tests send normally.
                LoginCache.UrlNFCe = url;
            }
            // With no answer the note gets no protocol and is stored with emission type 9.
            Assert.Null(danfe.Protocolo);
            Assert.Equal(EFiscalTipoEmissao.TipoEmissao9_EPEC, Nota(danfe.ChaveAcesso).TipoEmissao);
            Assert.Null(Nota(danfe.ChaveAcesso).FiscalChavesAcesso.Single().Protocolo);

            // EnviarContingencias resends pending contingency notes, now through the restored URL.
            Assert.Empty(Executar(s => s.EnviarContingencias()));
            var chave = Nota(danfe.ChaveAcesso).FiscalChavesAcesso.Single();
            // The note keeps its original access key and only gains a protocol.
            Assert.Equal(danfe.ChaveAcesso, chave.ChaveAcesso);
            Assert.Matches("^111[0-9]{12}$", chave.Protocolo);
        }

        [Fact]
        public void Icms_da_uf_de_destino_e_a_diferenca_entre_a_aliquota_de_destino_e_a_interestadual()
        {
            // The item comes from a built note of 2 × 15.00.
            var item = NotaDeVenda(_banco, "55").Produtos[0];
            var empresa = LoginCache.Empresa;
            try
            {
                // A company outside the Simples: the Simples takes no destination share.
                LoginCache.Empresa = _banco.Consultar<IEmpresaRepository, Domain.Cadastros.Entities.Empresa>(r => r.RecuperarPorId(1));
                // Company 1 is reloaded into a new instance and switched to the normal regime,
                // leaving the saved cached company untouched for the finally block.
                LoginCache.Empresa.MudarRegimeTributario(ERegimeTributario.Normal);
                item.AliquotaIcmsIss = 12;
                item.AliquotaUFDestino = 18;
                // Base is the item's 30.00; the destination share is (18 − 12)% of 30.00 = 1.80.
                Assert.Equal((30M, 1.80M), (item.BaseICMS_UFDestino, item.TotalICMSUFDestino));
            }
            finally
            {
                LoginCache.Empresa = empresa;
            }
        }
    }
}
