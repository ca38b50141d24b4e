/*
 * Builds the text of the two SPED EFD files, the fiscal ICMS/IPI file and the PIS/COFINS
 * contributions file, for the company held in LoginCache over a configured period. Both public
 * methods share BuscarDadosSped. It checks that the company has an accountant and builds a
 * SpedEmpresa from the company and accountant records. It then loads issued fiscal documents, and
 * purchases if asked, plus card sales, the persons and natures those documents refer to,
 * accounting accounts, products, units and an optional inventory into one SpedArquivo. The chosen
 * generator then renders that SpedArquivo. When gathering stops early, the caller gets an empty
 * string and a domain notification on the bus.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Include.Core.Helper;
using DRAMEREL.ApplicationService.Interfaces.ControleFiscal;
using DRAMEREL.ApplicationService.Services.ControleFiscal.Sped;
using DRAMEREL.ApplicationService.Services.ControleFiscal.Sped.Enums;
using DRAMEREL.ApplicationService.Services.NFe;
using DRAMEREL.ApplicationService.ViewModels.ControleFiscal;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.ControleCompra.Commands;
using DRAMEREL.Domain.ControleCompra.Entities;
using DRAMEREL.Domain.ControleCompra.Enums;
using DRAMEREL.Domain.ControleCompra.Repositories;
using DRAMEREL.Domain.ControleFiscal.Entities;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.ControleFiscal.Repositories;
using DRAMEREL.Domain.ControleInventario.Entities;
using DRAMEREL.Domain.ControleInventario.Repositories;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Valores.Commands.AdquirenteCommands;
using DRAMEREL.Domain.Valores.Repositories;

namespace DRAMEREL.ApplicationService.Services.ControleFiscal
{
    /// <summary>
    /// Holds only the injected repositories, mapper and bus. The company, its accountant, its tax
    /// regime and its PIS/COFINS rates are read from the static LoginCache on each call, so a run
    /// always reflects whichever company is logged in at that moment.
    /// </summary>
    public class SpedApplicationService : ISpedApplicationService
    {
        /// <summary>
        /// The repositories are assigned once in the constructor. BuscarCompras queries the product
        /// and nature repositories again for each purchase item, so the cost of that path grows
        /// with the number of items rather than the number of notes.
        /// </summary>
        private IFiscalRepository _fiscalRepository;
        private ICompraRepository _compraRepository;
        private IFinanceiroRepository _financeiroRepository;
        /// <summary>
        /// Used only to raise the error notification when the company has no accountant. In that
        /// case the public methods return an empty string, and the notification is the only place
        /// the reason is reported.
        /// </summary>
        private IBus _bus;
        private IProdutoRepository _produtoRepository;
        private IUnidadeRepository _unidadeRepository;
        private IFiscalNaturezaRepository _naturezaRepository;
        /// <summary>
        /// Used only to turn a FiscalNatureza into the FiscalNaturezaViewModel that
        /// FuncoesNfe.RetornaCfop expects when purchase CFOPs are derived.
        /// </summary>
        private readonly global::AutoMapper.IMapper _mapper;
        private IPessoaRepository _pessoaRepository;
        private IInventarioRepository _inventarioRepository;
        private IContaContabilRepository _contaContabilRepository;

        public SpedApplicationService(IContaContabilRepository contaContabilRepository
            , IInventarioRepository inventarioRepository
            , IPessoaRepository pessoaRepository
            , global::AutoMapper.IMapper mapper
            , IFiscalNaturezaRepository naturezaRepository
            , IFiscalRepository fiscalRepository
            , ICompraRepository compraRepository
            , IProdutoRepository produtoRepository
            , IUnidadeRepository unidadeRepository
            , IFinanceiroRepository financeiroRepository
            , IBus bus)
        {
            _contaContabilRepository = contaContabilRepository;
            _inventarioRepository = inventarioRepository;
            _pessoaRepository = pessoaRepository;
            _mapper = mapper;
            _naturezaRepository = naturezaRepository;
            _fiscalRepository = fiscalRepository;
            _compraRepository = compraRepository;
            _produtoRepository = produtoRepository;
            _unidadeRepository = unidadeRepository;
            _financeiroRepository = financeiroRepository;
            _bus = bus;
        }
        /// <summary>
        /// Returns the PIS/COFINS file text, or an empty string when BuscarDadosSped returns null.
        /// The Contribuicoes flag inside configuracao still decides which notes and natures are
        /// gathered, so the caller must set it to match this method.
        /// </summary>
        public string SpedContribuicoes(SpedConfiguracaoViewModel configuracao)
        {
            var sped = BuscarDadosSped(configuracao);
            if(sped == null)
            {
                return "";
            }
            return sped.GerarArquivoPisCofins();
        }

        /// <summary>
        /// Returns the fiscal ICMS/IPI file text, or an empty string when gathering stops because
        /// no accountant is set. Like SpedContribuicoes, it relies on the caller's configuracao
        /// flags for what the file contains.
        /// </summary>
        public string SpedFiscal(SpedConfiguracaoViewModel configuracao)
        {
            var sped = BuscarDadosSped(configuracao);
            if (sped == null)
            {
                return "";
            }
            return sped.GerarArquivoFiscal();
        }

        /// <summary>
        /// Fills a SpedArquivo and its single SpedEmpresa in a fixed order. Notes must exist before
        /// persons and natures are derived from them, and every company list must be filled before
        /// AdicionarEmpresa is called. The method changes configuracao.DataFinal, and that change
        /// is visible to the caller afterwards.
        /// </summary>
        private SpedArquivo BuscarDadosSped(SpedConfiguracaoViewModel configuracao)
        {

            SpedArquivo spedArquivo = new SpedArquivo();
            spedArquivo.ArquivoContmatic = configuracao.FormatoContmatic;
            // Moves the end of the period to 23:59:59 of its own day, so the period queries below
            // include documents issued during the last day. For example, a DataFinal at midnight
            // becomes 23:59:59 of that same day. This overwrites the caller's value.
            configuracao.DataFinal = new DateTime(configuracao.DataFinal.Year, configuracao.DataFinal.Month, configuracao.DataFinal.Day, 23, 59, 59);
            // The check must run before the SpedEmpresa constructor, because the arguments below
            // read ContadorEmpresa.Contador.Pessoa and its Cidade directly.
            if (LoginCache.Empresa.ContadorEmpresa == null)
            {
                _bus.RaiseEvent(new DomainNotification("Erro", "Não foi indicado o contador responsável da empresa!"));
                return null;
            }
            // The company's Complemento and Fax go through RetornaCampo, while the accountant's go
            // in unchanged, and the accountant's CNPJ is null when none is set. The last argument
            // is true for both Simples Nacional regimes. Its value, read back as
            // spedEmpresa.SimplesNacional, is passed to both note builders.
            var spedEmpresa = new SpedEmpresa(configuracao.FinalidadeArquivo,
                                   0, "", configuracao.DataInicial, configuracao.DataFinal,
                                   LoginCache.Empresa.Pessoa.Nome,
                                   LoginCache.Empresa.Pessoa.Apelido,
                                   LoginCache.Empresa.Pessoa.CpfCnpj.Documento,
                                   "",
                                   LoginCache.Empresa.Pessoa.Cidade.UF,
                                   LoginCache.Empresa.Pessoa.IE,
                                   LoginCache.Empresa.Pessoa.Cidade.CodigoIbge,
                                   LoginCache.Empresa.Pessoa.Cep,
                                   LoginCache.Empresa.Pessoa.Logradouro,
                                   LoginCache.Empresa.Pessoa.Numero,
                                   LoginCache.Empresa.Pessoa.Complemento.RetornaCampo(),
                                   LoginCache.Empresa.Pessoa.Bairro,
                                   LoginCache.Empresa.Pessoa.Telefone,
                                   LoginCache.Empresa.Pessoa.Fax.RetornaCampo(),
                                   LoginCache.Empresa.InscricaoMunicipal,
                                   "", configuracao.PerfilApuracao, 0,
                                   LoginCache.Empresa.Pessoa.Email,
                                   LoginCache.Empresa.ContadorEmpresa.Contador.Pessoa.Nome,
                                   LoginCache.Empresa.ContadorEmpresa.Contador.Pessoa.CpfCnpj.Documento,
                                   LoginCache.Empresa.ContadorEmpresa.Contador.Crc,
                                   LoginCache.Empresa.ContadorEmpresa.Contador.Cnpj?.Documento,
                                   LoginCache.Empresa.ContadorEmpresa.Contador.Pessoa.Cep,
                                   LoginCache.Empresa.ContadorEmpresa.Contador.Pessoa.Logradouro,
                                   LoginCache.Empresa.ContadorEmpresa.Contador.Pessoa.Numero,
                                   LoginCache.Empresa.ContadorEmpresa.Contador.Pessoa.Complemento,
                                   LoginCache.Empresa.ContadorEmpresa.Contador.Pessoa.Bairro,
                                   LoginCache.Empresa.ContadorEmpresa.Contador.Pessoa.Telefone,
                                   LoginCache.Empresa.ContadorEmpresa.Contador.Pessoa.Fax,
                                   LoginCache.Empresa.ContadorEmpresa.Contador.Pessoa.Email,
                                   LoginCache.Empresa.ContadorEmpresa.Contador.Pessoa.Cidade.CodigoIbge,
                                   LoginCache.Empresa.RegimeTributario == ERegimeTributario.SimplesNacional || LoginCache.Empresa.RegimeTributario == ERegimeTributario.SimplesNacionalExcessoSublimite);
            // With SomenteInventario set, no notes, card values, persons, natures, energy,
            // telephone or freight data are gathered, and neither are the sale, PIS and COFINS
            // accounts. Accounting accounts, products and units are still loaded, and so is the
            // inventory when ArquivoComInventario is set.
            if (!configuracao.SomenteInventario)
            {
                spedEmpresa.NotasFiscais = BuscarNotasFiscais(LoginCache.Empresa.Id, configuracao, spedEmpresa.SimplesNacional);
            }
            // Purchases are appended after the issued documents, so issued documents come first in
            // NotasFiscais. They must be added before BuscarPessoas and BuscarNaturezaOperacao
            // run, because both of those read the combined list.
            if (configuracao.BuscarCompras)
            {
                spedEmpresa.NotasFiscais.AddRange(BuscarCompras(LoginCache.Empresa.Id, configuracao, spedEmpresa.SimplesNacional));
            }
            if (!configuracao.SomenteInventario)
            {
                spedArquivo.ValoresCartao = BuscarVendasCartao(LoginCache.Empresa.Id, configuracao);
            }
            //Pessoas
            if (!configuracao.SomenteInventario)
            {
                // Persons are collected from the model "55" notes and from the card acquirers, so
                // suppliers of purchases and the acquirers both get registry entries.
                spedEmpresa.Pessoas = BuscarPessoas(spedEmpresa.NotasFiscais, spedArquivo.ValoresCartao);
            }

            //Naturezas
            if (!configuracao.SomenteInventario)
            {
                spedEmpresa.NaturezasOperacao = BuscarNaturezaOperacao(configuracao.Contribuicoes, spedEmpresa.NotasFiscais);
            }

            //Contas
            if (!configuracao.SomenteInventario)
            {
                spedEmpresa.ContasEnergia = BuscarContasEnergia(LoginCache.Empresa.Id, configuracao.DataInicial, configuracao.DataFinal);
            }
            // Every accounting account is loaded, even for inventory-only runs. The company's
            // sale, PIS and COFINS accounts are then picked from this list by NumeroConta, and
            // each stays null when no account number matches.
            spedArquivo.ContasContabil = BuscarContasContabeis();
            if (!configuracao.SomenteInventario)
            {
                spedEmpresa.ContaContabilVenda = spedArquivo.ContasContabil.Where(x => x.NumeroConta == LoginCache.Empresa.NumeroContaContabilVenda).FirstOrDefault();
            }
            if (!configuracao.SomenteInventario)
            {
                spedEmpresa.ContaContabilPis = spedArquivo.ContasContabil.Where(x => x.NumeroConta == LoginCache.Empresa.NumeroContaContabilPis).FirstOrDefault();
            }
            if (!configuracao.SomenteInventario)
            {
                spedEmpresa.ContaContabilCofins = spedArquivo.ContasContabil.Where(x => x.NumeroConta == LoginCache.Empresa.NumeroContaContabilCofins).FirstOrDefault();
            }
            if (!configuracao.SomenteInventario)
            {
                spedArquivo.ContasTelefone = BuscarContasTelefone(LoginCache.Empresa.Id, configuracao.DataInicial, configuracao.DataFinal);
            }
            if (!configuracao.SomenteInventario)
            {
                spedArquivo.Fretes = BuscarFretes(LoginCache.Empresa.Id, configuracao.DataInicial, configuracao.DataFinal);
            }
            // Products and units are needed by both file types and for the inventory, so they are
            // loaded in every mode.
            spedArquivo.Produtos = BuscarProdutos(LoginCache.Empresa.Id);
            spedArquivo.Unidades = BuscarUnidades();
            // LMC and pump data are gathered only when the inventory is not limited to fuel and
            // the target is not the contributions file.
            if (!configuracao.InventarioSomenteCombustivel && !configuracao.Contribuicoes)
            {
                spedArquivo.Lmc = BuscarLmc(LoginCache.Empresa.Id, configuracao);
                spedArquivo.Bombas = BuscarBombas(LoginCache.Empresa.Id);
            }
            // The company is attached only after all its lists are set. Anything assigned to
            // spedEmpresa after this point would not be covered by this ordering.
            spedArquivo.AdicionarEmpresa(spedEmpresa);
            // ArquivoComInventario requires InventarioId to hold a value, because .Value throws
            // InvalidOperationException when it is null.
            if (configuracao.ArquivoComInventario)
            {
                spedArquivo.Inventario = BuscarInventario(configuracao.InventarioId.Value, configuracao.IncluirItensSemEstoqueInventario, configuracao.InventarioSomenteCombustivel);
            }
            return spedArquivo;
        }

        /// <summary>
        /// Turns each acquirer row returned for the period into a SpedValoresCartao that carries
        /// the acquirer's person id and its credit and debit totals. These PessoaIds later feed
        /// BuscarPessoas.
        /// </summary>
        private List<SpedValoresCartao> BuscarVendasCartao(byte empresaId, SpedConfiguracaoViewModel configuracaoViewModel)
        {
            var vendasCartao = _financeiroRepository.VendasCartaoAdquirente(empresaId, configuracaoViewModel.DataInicial, configuracaoViewModel.DataFinal);

            var retorno = new List<SpedValoresCartao>();
            vendasCartao.ForEach(x =>
            {
                retorno.Add(new SpedValoresCartao
                {
                    PessoaId = x.AdquirentePessoaId,
                    TotalCredito = x.TotalCredito,
                    TotalDebito = x.TotalDebito
                });
            });
            if (configuracaoViewModel.DataInicial > new DateTime(2021, 12, 31))
            {
                var vendasPix = _financeiroRepository.VendasPix(empresaId, configuracaoViewModel.DataInicial, configuracaoViewModel.DataFinal);
            }
            return retorno;

        }

        /// <summary>
        /// Copies every accounting account into the SPED shape. A missing CNPJ object, or one with
        /// an empty document, becomes an empty string rather than null.
        /// </summary>
        private List<SpedContaContabil> BuscarContasContabeis()
        {

            return _contaContabilRepository.RecuperarTodos().Select(x =>
                new SpedContaContabil
            {
                NumeroConta = x.NumeroConta,
                NomeConta = x.NomeConta,
                DataAlteracao = x.DataAlteracao,
                Cnpj = x.Cnpj == null || string.IsNullOrEmpty(x.Cnpj.Documento) ? "" : x.Cnpj.Documento,
                ContaReferenciaRFB = x.ContaReferenciaRFB,
                Natureza = x.Natureza,
                Nivel = x.Nivel,
                Tipo = x.Tipo
            }).ToList();
        }

        /// <summary>
        /// Loads the inventory by id, and its date becomes the SpedInventario date. When
        /// incluirEstoqueZerado is false, only items with a positive quantity are kept. When it is
        /// true, negative quantities are written as zero, so an item at -3 is exported as 0. Each
        /// item's Produto must be loaded, because its UnidadeId is read here.
        /// </summary>
        private SpedInventario BuscarInventario(Guid inventarioId, bool incluirEstoqueZerado, bool InventarioSomenteCombustivel)
        {
            var inventario = _inventarioRepository.RecuperaPorId(inventarioId);
            var retorno = new SpedInventario(inventario.DataInventario);
            retorno.Produtos = new List<SpedInventarioItem>();
            var produtos = inventario.Produtos;
            if (!incluirEstoqueZerado)
            {
                produtos = produtos.Where(x => x.Quantidade > 0).ToList();
            }
            produtos.ToList().ForEach(x =>
            {
                retorno.Produtos.Add(new SpedInventarioItem(x.ProdutoId, x.Produto.UnidadeId, x.Quantidade < 0 ? 0 : x.Quantidade, x.Preco, ""));
            });
            return retorno;

        }

        private List<SpedLmcBomba> BuscarBombas(byte empresaId)
        {
            return new List<SpedLmcBomba>();
        }

        private List<SpedTelefoneEnergia> BuscarContasTelefone(byte id, DateTime dataInicial, DateTime dataFinal)
        {
            return new List<SpedTelefoneEnergia>();
        }

        private List<SpedFrete> BuscarFretes(byte id, DateTime dataInicial, DateTime dataFinal)
        {
            return new List<SpedFrete>();
        }

        private List<SpedTelefoneEnergia> BuscarContasEnergia(byte empresaId, DateTime dataInicial, DateTime dataFinal)
        {
            return new List<SpedTelefoneEnergia>();
        }

        /// <summary>
        /// Collects the natures of operation that the file needs. For the contributions file every
        /// note counts. For the fiscal file only third-party notes count, which here are the
        /// purchases. Denied documents and model "59" documents are always skipped.
        /// </summary>
        private List<SpedNaturezaOperacao> BuscarNaturezaOperacao(bool efdPisCofins, List<SpedNotaFiscal> notasFiscais)
        {
            List<SpedNotaFiscalProduto> produtos = new List<SpedNotaFiscalProduto>();
            notasFiscais.Where(x => (efdPisCofins || x.Emitente == ESpedEmitente.Terceiro) && x.Situacao != EFiscalSituacaoDocumento.Denegado && x.Modelo != "59").ToList().ForEach(x =>
            {
                produtos.AddRange(x.Produtos);
            });
            // GroupBy on the nature id yields each id once. For example, items with natures A, A
            // and B give the ids A and B, which are then resolved in a single repository call.
            IEnumerable<Guid> ids = produtos.GroupBy(x => x.FiscalNaturezaId).Select(x => x.Key);
            return _naturezaRepository.RecuperarPorIds(ids).Select(x => new SpedNaturezaOperacao
            {
                FiscaNaturezaId = x.Id,
                NomeNatureza = x.Natureza
            }).ToList();
        }
        /// <summary>
        /// Only model "55" notes contribute persons, and purchases are always built as model "55".
        /// PessoaId.Value throws InvalidOperationException if such a note has no person. Ids
        /// repeated across notes and acquirers are merged before lookup.
        /// </summary>
        private List<SpedPessoa> BuscarPessoas(List<SpedNotaFiscal> notasFiscais, List<SpedValoresCartao> cartoes)
        {
            List<Guid> idsPessoas = notasFiscais.Where(x => x.Modelo == "55").Select(x => x.PessoaId.Value).ToList();
            idsPessoas.AddRange(cartoes.Select(x => x.PessoaId).ToList());


            // GroupBy on the id itself removes duplicates. For example, supplier X on three notes
            // plus X as an acquirer is looked up once.
            var ids = idsPessoas.Select(x => x).GroupBy(x => x).Select(x => x.Key).ToList();
            // A person with no Cidade gets an empty IBGE code and UF instead of failing. The
            // CPF/CNPJ object, however, is dereferenced without a check.
            return _pessoaRepository.RecuperarPorIds(ids).Select(x => new SpedPessoa(x.Id, x.Nome, x.CpfCnpj.Documento, x.IE,
                x.Logradouro, x.Numero, x.Complemento, x.Bairro, x.Cidade == null ? "" : x.Cidade.CodigoIbge, x.Cidade == null ? "" : x.Cidade.UF,
                "")).ToList();
        }
        /// <summary>
        /// Every registered unit is exported with its id and description. Products and inventory
        /// items refer to units by these ids.
        /// </summary>
        private List<SpedUnidade> BuscarUnidades()
        {
            return _unidadeRepository.RecuperarTodos().Select(x => new SpedUnidade(x.Id, x.Descricao)).ToList();
        }

        /// <summary>
        /// Exports every product the filter returns. First() throws InvalidOperationException when
        /// a product has no stock row for this company. The tax type, ICMS rate and ICMS reduction
        /// come from that stock row. The PIS and COFINS rates come from the company, and the
        /// PIS/COFINS CST is the product's sale CST.
        /// </summary>
        private List<SpedProduto> BuscarProdutos(byte empresaId)
        {
            var produtos = _produtoRepository.RecuperarTodos(new ProdutoFiltroCommand(null, null, null, null, false, new List<Guid>(), false, false)).ToList();
            List<SpedProduto> retorno = new List<SpedProduto>();
            foreach (Produto produto in produtos)
            {
                var produtoEstoque = produto.Estoques.Where(e => e.EmpresaId == empresaId).First();

                retorno.Add(new SpedProduto
                {
                    Id = produto.Id,
                    NomeProduto = produto.NomeProduto,
                    Tributo = produtoEstoque.Tributo,
                    PisCofinsNaturezaReceita = produto.PisCofinsNaturezaReceita,
                    AliquotaIcms = produtoEstoque.AliquotaIcms,
                    Ncm = produto.Ncm,
                    Cest = produto.Cest,
                    CodigoBarra = produto.CodigoBarra,
                    CodigoAnp = produto.CodigoAnp,
                    Origem = produto.Origem,
                    ReducaoIcms = produtoEstoque.ReducaoIcms,
                    Unidade = produto.UnidadeId,
                    PisCofinsCst = produto.PisCofinsCstVenda,
                    AliquotaCofins = LoginCache.Empresa.AliquotaCofins,
                    AliquotaPis = LoginCache.Empresa.AliquotaPis,
                    CodigoGeneroSped = "",
                    CodigoServidoFederal = ""
                });
            }
            return retorno;
        }

        private List<SpedLmc> BuscarLmc(byte empresaId, SpedConfiguracaoViewModel configuracao)
        {
            return new List<SpedLmc>();
        }

        /// <summary>
        /// Builds one entry note per purchase in the period. Each note is model "55", issued by a
        /// third party, paid on term, has no transport and is regular. int.Parse on Serie and
        /// NumeroNota throws FormatException when either is not numeric, and that stops the whole
        /// generation.
        /// </summary>
        private IEnumerable<SpedNotaFiscal> BuscarCompras(byte empresaId, SpedConfiguracaoViewModel configuracao, bool simplesNacional)
        {
            var spedNotas = new List<SpedNotaFiscal>();
            IEnumerable<Compra> compras = _compraRepository.RecuperarPorEmpresaEPeriodo(empresaId, configuracao.DataInicial, configuracao.DataFinal);
            // The last nature loaded is kept across items and across purchases. It is only fetched
            // again when an item's nature id differs, so consecutive items with the same nature
            // share one lookup.
            FiscalNatureza naturezaAtual = null;
            foreach (var compra in compras)
            {
                var nota = new SpedNotaFiscal(
                        "55",
                        int.Parse(compra.Serie),
                        int.Parse(compra.NumeroNota),
                        compra.ChaveAcesso,
                        compra.PessoaId,
                        compra.DataNota,
                        compra.DataEntrega,
                        compra.TotalCompra,
                        compra.Desconto,
                        0,
                        compra.TotalProduto,
                        compra.TotalFrete,
                        0,
                        compra.TotalOutros,
                        0,
                        compra.TotalIcms,
                        0,
                        compra.TotalSt,
                        compra.TotalIpi,
                        compra.TotalPis,
                        compra.TotalCofins,
                        0,
                        0,
                        EFiscalTipoOperacao.Entrada,
                        ESpedEmitente.Terceiro,
                        ESpedFormaPagamento.Prazo,
                        EFiscalModalidadeFrete.SemOcorrenciaTransporte,
                        EFiscalSituacaoDocumento.Regular,
                        configuracao.Contribuicoes);

                // Item numbers restart at 1 for each purchase note and rise by one per item, in
                // CompraProdutos order.
                int contador = 0;

                EFiscalDestinoOperacao destino;
                EFiscalTipoPessoa tipoPessoaInscricao;
                // A supplier with no city or an empty UF takes the company's UF, so it is treated
                // as same-state when the CFOP is chosen.
                var uf = compra.Pessoa.Cidade == null ? "" : compra.Pessoa.Cidade.UF;
                if (string.IsNullOrEmpty(uf))
                {
                    uf = LoginCache.Empresa.Pessoa.Cidade.UF;
                }

                if (uf == LoginCache.Empresa.Pessoa.Cidade.UF)
                {
                    destino = EFiscalDestinoOperacao.MesmoEstado;
                }
                else
                {
                    destino = EFiscalDestinoOperacao.InterestadualOutraUF;
                }
                // An 11-character document is taken as an individual's. Otherwise the supplier is
                // a non-contributing company when its IE is empty or starts with "ISENT" in any
                // case, so "Isento" becomes "ISENTO" and matches, and a contributing company in
                // all other cases.
                if (compra.Pessoa.CpfCnpj.Documento.Length == 11)
                {
                    tipoPessoaInscricao = EFiscalTipoPessoa.PessoaFisica;
                }
                else
                {
                    if (string.IsNullOrEmpty(compra.Pessoa.IE) || compra.Pessoa.IE.ToUpper().StartsWith("ISENT"))
                    {
                        tipoPessoaInscricao = EFiscalTipoPessoa.PessoaJuridicaNaoContribuinte;
                    }
                    else
                    {
                        tipoPessoaInscricao = EFiscalTipoPessoa.PessoaJuridicaContribuinte;
                    }
                }

                foreach (var item in compra.CompraProdutos)
                {
                    if (naturezaAtual == null || naturezaAtual.Id != item.FiscalNaturezaId)
                    {
                        naturezaAtual = _naturezaRepository.RecuperarPorId(item.FiscalNaturezaId);
                    }
                    Produto produto = _produtoRepository.RecuperarPorId(item.ProdutoId);
                    // The CFOP is derived from the company's stock tax type for the product, the
                    // mapped nature, the destination, the supplier type, model "55" and the
                    // product's ANP code. It is never taken from the purchase item.
                    string cfop = FuncoesNfe.RetornaCfop(_produtoRepository.RecuperarEstoquePorProdutoId(item.ProdutoId, empresaId).Tributo,
                        _mapper.Map<FiscalNaturezaViewModel>(naturezaAtual)
                        , destino
                        , tipoPessoaInscricao
                        , "55"
                        , false, produto.CodigoAnp);

                    // IPI entry CSTs of 50 and above are shifted down by 50, so "53" becomes 3 and
                    // is sent as "03". Empty values and values below 50 keep the default 3.
                    // int.Parse throws on a non-numeric CstIpi.
                    int cstIpi = 3;
                    if (!string.IsNullOrEmpty(item.CstIpi) && int.Parse(item.CstIpi) >= 50)
                    {
                        cstIpi = int.Parse(item.CstIpi) - 50;
                    }

                    // The item's ICMS CST is used as stored unless the item's nature is the
                    // standard purchase nature, in which case it is replaced below.
                    string cst = item.CstIcms;
                    if (item.FiscalNaturezaId == FiscalNatureza.Factory.CompraId())
                    {
                        // Under Simples Nacional the code is chosen from the company's stock tax
                        // type: Tributado gives "102", ST gives "500", Isento gives "403" and
                        // Outros gives "900". Any other tax type keeps the item's own CST.
                        if (LoginCache.Empresa.RegimeTributario == ERegimeTributario.SimplesNacional ||
                            LoginCache.Empresa.RegimeTributario == ERegimeTributario.SimplesNacionalExcessoSublimite)
                        {
                            //Forçar CST correto para SPED
                            switch (produto.Estoques.Where(e => e.EmpresaId == empresaId).First().Tributo)
                            {
                                case EFiscalTributo.Tributado:
                                    cst = "102";
                                    break;
                                case EFiscalTributo.SubstituicaoTributaria:
                                    cst = "500";
                                    break;
                                case EFiscalTributo.Isento:
                                    cst = "403";
                                    break;
                                case EFiscalTributo.Outros:
                                    cst = "900";
                                    break;
                            }
                        }
                        else
                        {
                            // Under the normal regime a two-character item CST is kept. Otherwise
                            // the stock tax type decides: Tributado gives "00" with no ICMS
                            // reduction or "20" with one, ST gives "60", Isento gives "40",
                            // Diferido gives "51" and Outros gives "90".
                            if (item.CstIcms.Length == 2)
                            {
                                cst = item.CstIcms;
                            }
                            else
                            {
                                var estoque = produto.Estoques.Where(e => e.EmpresaId == empresaId).First();
                                switch (estoque.Tributo)
                                {
                                    case EFiscalTributo.Tributado:
                                        if (estoque.ReducaoIcms == 0)
                                        {
                                            cst = "00";
                                        }
                                        else
                                        {
                                            cst = "20";
                                        }
                                        break;
                                    case EFiscalTributo.SubstituicaoTributaria:
                                        cst = "60";
                                        break;
                                    case EFiscalTributo.Isento:
                                        cst = "40";
                                        break;
                                    case EFiscalTributo.Diferido:
                                        cst = "51";
                                        break;
                                    case EFiscalTributo.Outros:
                                        cst = "90";
                                        break;
                                }
                            }
                        }

                    }


                    // The ICMS and ICMS-ST base, rate and amount are passed through from the
                    // purchase item. They are not recalculated when the CST is replaced above.
                    var baseIcms = item.BaseIcms;
                    var aliquotaIcms = item.AliquotaIcms;
                    var totalIcms = item.TotalIcms;
                    var baseIcmsSt = item.BaseIcmsSt;
                    var aliquotaIcmsSt = item.AliquotaIcmsSt;
                    var totalIcmsSt = item.TotalIcmsSt;

                    contador++;
                    // The PIS/COFINS CST comes from the product's purchase CST, and every numeric
                    // position after it is zero, so purchase items carry no PIS/COFINS amounts of
                    // their own. The account number comes from the nature's accounting account, or
                    // an empty string when none is set.
                    nota.AdicionarProduto(new SpedNotaFiscalProduto(
                            contador,
                            item.ProdutoId,
                            "",
                            item.Quantidade,
                            produto.UnidadeId,
                            item.Preco,
                            item.TotalDesconto,
                            item.TotalOutros,
                            ESpedBoolean.Dramerel,
                            produto.Origem,
                            cst,
                            cfop,
                            item.FiscalNaturezaId,
                            baseIcms,
                            aliquotaIcms,
                            totalIcms,
                            baseIcmsSt,
                            aliquotaIcmsSt,
                            totalIcmsSt,
                            ESpedApuracaoIpi.Mensal,
                            cstIpi.ToString("00"),
                            "", item.BaseIpi,
                            item.AliquotaIpi,
                            item.TotalIpi,
                            (int)produto.PisCofinsCstCompra,
                            0,
                            0,
                            0,
                            0,
                            0,
                            0,
                            0,
                            0,
                            0,
                            naturezaAtual.ContaContabil == null ? "" : naturezaAtual.ContaContabil.NumeroConta,
                            item.TotalFrete,
                            simplesNacional,
                            false, "", "55"));
                }
                // The note is added after all its items, in the order the repository returned the
                // purchases.
                spedNotas.Add(nota);

            }
            return spedNotas;
        }
        /// <summary>
        /// Builds one note per fiscal document the company issued in the period. Each keeps its own
        /// model, series, situation and freight mode, and its operation type comes from its nature.
        /// The access key is the first entry of FiscalChavesAcesso, and indexing [0] throws
        /// ArgumentOutOfRangeException when a document has no key.
        /// </summary>
        private List<SpedNotaFiscal> BuscarNotasFiscais(byte empresaId, SpedConfiguracaoViewModel configuracao, bool simplesNacional)
        {
            var spedNotas = new List<SpedNotaFiscal>();
            IEnumerable<Fiscal> fiscais = _fiscalRepository.RecuperarPorEmpresaEPeriodo(empresaId, configuracao.DataInicial, configuracao.DataFinal);

            foreach (Fiscal fiscal in fiscais)
            {
                FiscalChaveAcesso chave = fiscal.FiscalChavesAcesso.ToList()[0];
                // Payments are scanned in order, and the first Boleto or Dinheiro found decides
                // the form: Boleto gives Prazo and Dinheiro gives Vista. For example, card then
                // cash gives Vista. When neither is present the form stays Outros.
                ESpedFormaPagamento formaPagamento = ESpedFormaPagamento.Outros;
                foreach (var formaPagamentoSearch in fiscal.Pagamentos)
                {
                    if (formaPagamentoSearch.FormaPagamento == EFormaPagamentoNota.Boleto)
                    {
                        formaPagamento = ESpedFormaPagamento.Prazo;
                    }
                    else if (formaPagamentoSearch.FormaPagamento == EFormaPagamentoNota.Dinheiro)
                    {
                        formaPagamento = ESpedFormaPagamento.Vista;
                    }
                    if (formaPagamento != ESpedFormaPagamento.Outros)
                    {
                        break;
                    }
                }

                var nota = new SpedNotaFiscal(fiscal.Modelo,
                     fiscal.Serie,
                     fiscal.NumeroNota,
                     chave.ChaveAcesso,
                     fiscal.PessoaId,
                     fiscal.DataNota,
                     fiscal.DataSaida,
                    fiscal.TotalNota,
                    fiscal.TotalDesconto,
                    0,
                    fiscal.TotalProduto,
                    fiscal.TotalFrete,
                    0,
                    fiscal.TotalOutros,
                    fiscal.BaseIcms,
                    fiscal.TotalIcms,
                    fiscal.BaseIcmsSt,
                    fiscal.TotalIcmsSt,
                    fiscal.TotalIpi,
                    fiscal.TotalPis,
                    fiscal.TotalCofins,
                    0,
                    0,
                     fiscal.FiscalNatureza.Operacao,
                     ESpedEmitente.Propria,
                     formaPagamento,
                     fiscal.ModalidadeFrete,
                     fiscal.Situacao,
                    configuracao.Contribuicoes);
                foreach (FiscalProduto item in fiscal.Produtos)
                {
                    // An item is flagged Nao only for a sale-nature document with no referenced
                    // NF-e; all others are flagged Dramerel. The flag after the simplesNacional
                    // argument is true when the item's net total exceeds its ICMS base. IPI is
                    // always sent with CST "99" and framework code "999".
                    nota.AdicionarProduto(new SpedNotaFiscalProduto(
                            item.Sequencia,
                            item.ProdutoId,
                            "",
                            item.Quantidade,
                            item.Unidade,
                            item.Preco,
                            item.Desconto,
                            item.Outros,
                            fiscal.ReferenciasNFe.Count == 0 && fiscal.FiscalNaturezaId == FiscalNatureza.Factory.VendaId() ? ESpedBoolean.Nao : ESpedBoolean.Dramerel,
                            item.OrigemMercadoria,
                            item.CstIcms,
                            item.Cfop,
                            fiscal.FiscalNaturezaId,
                            item.BaseCalculoIcms,
                            item.AliquotaIcmsIss,
                            item.TotalIcmsIss,
                            item.BaseIcmsSt,
                            item.AliquotaIcmsSt,
                            item.TotalIcmsSt,
                            ESpedApuracaoIpi.Mensal,
                            "99",
                            "999",
                            item.BaseCalculoIpi,
                            item.AliquotaIpi,
                            item.TotalIpi,
                            (int)item.CstPisCofins,
                            item.BasePisCofins,
                            item.AliquotaPis,
                            0,
                            0,
                            item.TotalPis,
                            item.AliquotaCofins,
                            0,
                            0,
                            item.TotalCofins,
                            fiscal.FiscalNatureza.ContaContabil == null ? "" : fiscal.FiscalNatureza.ContaContabil.NumeroConta
                            ,
                            item.Frete,
                            simplesNacional,
                            item.TotalLiquido > item.BaseCalculoIcms,
                            item.Produto.PisCofinsNaturezaReceita,
                            fiscal.Modelo
                            ));
                }
                // Each note is added after its items, so issued documents appear in repository
                // order, ahead of any purchases the caller appends later.
                spedNotas.Add(nota);
            }
            return spedNotas;
        }
    }
}
