/*
 * Creates and updates Empresa records with their owning Pessoa, and applies narrower changes such
 * as licence, logo, email settings or configuration flags. Creation assigns the next byte Id when
 * none is given, copies settings and stock from company 1 for later companies, and opens two Caixa
 * records, all before one Commit. Full updates rebuild the Empresa from the command plus the
 * stored record, so fields the command lacks keep their stored values. The insert, full update and
 * licence handlers raise a bus event only when Commit succeeds, and the other handlers call
 * Rollback when it fails.
 */
using Include.Core;
using DRAMEREL.Domain.Cadastros.Commands.DralenixCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.Cadastros.Events.EmpresaEvents;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.CaixaDiario.Entities;
using DRAMEREL.Domain.CaixaDiario.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Interfaces;
using System;
using System.Linq;

namespace DRAMEREL.Domain.Cadastros.Commands.EmpresaCommands
{
    public class EmpresaCommandHandler : CommandHandler, IHandler<InserirEmpresaCommand>, IHandler<AtualizarEmpresaCommand>,
        IHandler<AtualizarLicencaEmpresaCommand>, IHandler<AtualizarEmpresaConfiguracaoDralenixCommand>, IHandler<AtualizarServidorEmailCommand>,
        IHandler<AtualizarDataUltimoEnvioArquivosEscritorioCommand>, IHandler<AtualizarLogotipoEmpresaCommand>, IHandler<AtualizarApiEmailEmpresaCommand>,
        IHandler<AtualizarConfiguracoesCommand>
    {
        private IEmpresaRepository _repository;
        private IPessoaRepository _pessoaRepository;
        private ICaixaRepository _caixaRepository;
        private IBus _bus;
        private IProdutoEstoqueRepository _produtoEstoqueRepository;

        public EmpresaCommandHandler(IProdutoEstoqueRepository produtoEstoqueRepository, ICaixaRepository caixaRepository, IEmpresaRepository repository,
            IPessoaRepository pessoaRepository, IUnitOfWork uow, IBus bus, IDomainNotificationHandler<DomainNotification> notifications)
            : base(uow, bus, notifications)
        {
            _produtoEstoqueRepository = produtoEstoqueRepository;
            _caixaRepository = caixaRepository;
            _repository = repository;
            _pessoaRepository = pessoaRepository;
            _bus = bus;
        }

        public void Handle(InserirEmpresaCommand message)
        {
            // Defaults to the command's Pessoa Id; replaced below when a Pessoa with the same
            // CPF/CNPJ exists, and pessoaJaExiste then switches the later write from Inserir to
            // Atualizar.
            var pessoaId = message.Pessoa.Id;
            var pessoaJaExiste = false;

            var id = message.Id;
            // An Id of 0 asks for the next number: the companies returned by ProcurarPorTexto("%")
            // are ordered by Id descending and the highest plus one is used. For example, a
            // highest Id of 3 gives 4, and an empty result gives 1. Because of the byte cast, a
            // highest Id of 255 wraps to 0 in an unchecked context.
            if (id == 0)
            {
                var empresa = _repository.ProcurarPorTexto("%").OrderByDescending(x => x.Id).FirstOrDefault();
                if (empresa != null)
                {
                    id = (byte)(empresa.Id + 1);
                }
                else
                {
                    id = 1;
                }
            }

            // The lookup is skipped for a null or empty CPF/CNPJ, so such a Pessoa is inserted as
            // new; the CPFCNPJ value object below is still built from it.
            if (!string.IsNullOrEmpty(message.Pessoa.CpfCnpj))
            {
                var pessoa = _pessoaRepository.RecuperarPorCpfCnpj(new CPFCNPJ(message.Pessoa.CpfCnpj));

                if (pessoa != null)
                {
                    pessoaJaExiste = true;
                    pessoaId = pessoa.Id;
                }
            }

            var novaPessoa = new Pessoa(pessoaId, message.Pessoa.Nome, message.Pessoa.Apelido, message.Pessoa.DataNascimento,
                new CPFCNPJ(message.Pessoa.CpfCnpj), message.Pessoa.Rg, message.Pessoa.IE, message.Pessoa.Logradouro, message.Pessoa.Numero, message.Pessoa.Complemento,
                message.Pessoa.Bairro, message.Pessoa.CidadeId, message.Pessoa.Cep, message.Pessoa.Telefone, message.Pessoa.Celular, message.Pessoa.Fax, message.Pessoa.Email);

            // The literal arguments are starting values for a new company. Matched against the
            // update handler's argument list, they give a Licenca of "temporaria", TipoTelaVenda
            // Antiga, DataUltimoEnvioArquivosEscritorio of today, UltimoCodigoProduto and
            // UltimoCodigoDuplicata of 0, and PromissoriaNome and PromissoriaCnpj from the Pessoa.
            // They also give MensagemPedido "AGRADECEMOS SUA PREFERÊNCIA!",
            // SpcPrazoValidadeConsultaMeses 60, DataCadastro now and ApiEmail Api2.
            var novaEmpresa = new Empresa(id, pessoaId, message.Identificacao, "temporaria", message.RegimeTributario, message.NFeNumero, message.NFeSerie, message.NFCeNumero, message.NFCeSerie,
                message.NFCeCsc, message.NFCeCscNumeroOrdem, message.SATCodigoAssociacao, message.ServidorEmail, message.JurosDemora, message.TipoEmpresa,
                message.AmbienteNFe, message.InscricaoMunicipal, message.Cnae, message.LimiteVenda, message.SenhaLiberacaoVendaCarenciaAtraso,
                message.SenhaLiberacaoVendaLimiteExcedido, message.CarenciaAtraso, message.Distribuidora, message.DralenixCodigoInterno, message.DralenixToken,
                true, true, ENovaVendaFocoInicial.Produto, message.LiberacaoClienteLimiteExcedido, message.ImpressaoComprovanteFiscalOpcional, false, 4, false, false,
                "", "", "", ETipoTelaVenda.Antiga, DateTime.Today, message.ChaveNFSe, message.ControleMarketplace, message.ObservacaoItemVenda, message.Logotipo,
                message.Prevenda, message.ImprimirFechamentoCaixa, message.PastaBackupXml, message.PermiteEditarVenda, message.EtiquetaBalancaTotal,
                message.ObrigaInformarBandeiraPagamento, message.EmissaoFichaFinalizarPedido, message.UltimaFichaProduto, 0, 0, message.Pessoa.Nome, message.Pessoa.CpfCnpj,
                message.ConsultarImendes, message.DefaultImprimirVendaBobina, message.VendaCartaoDocumentoObrigatorio, message.VendaPixDocumentoObrigatorio,
                message.AgendaContasDefaultFornecedores, false, message.EMailFechamentoCaixa, message.DescontoAcrescimoItensVenda, false,
                false, false, "AGRADECEMOS SUA PREFERÊNCIA!", "", false, 0m, null, "", false, false, false, false, "", 0, 0, 60, false, false, false, DateTime.Now, false, false,
                false, false, false, false, false, false, false, false, false, true, false, false, true, false, false, EApiEmail.Api2, false, true,
                "", "", false, "", "", "", message.DuplicataMulta, false, false, true);

            // Attached before validation and Inserir, so the Empresa passed to both carries this
            // Pessoa.
            novaEmpresa.Pessoa = novaPessoa;

            // Company 1 is read as the template; ParametrosPadrao overwrites the listed settings,
            // such as TipoTelaVenda and Prevenda, replacing the values the constructor received.
            if (id > 1) //Se for a Empresa 2 ou maior, definir parametros padrões
            {
                var parametros = _repository.RecuperarPorId(1);

                novaEmpresa.ParametrosPadrao(parametros.TipoTelaVenda, parametros.DocumentoOpcional, parametros.ImpressaoComprovanteFiscalOpcional,
                    parametros.ImprimirComprovantePrazo, parametros.TamanhoCodigoProdutoEtiquetaBalanca, parametros.ControleMarketplace,
                    parametros.ObservacaoItemVenda, parametros.Prevenda, parametros.ImprimirFechamentoCaixa, parametros.PermiteEditarVenda,
                    parametros.BuscarProdutoPorcentagem, parametros.EtiquetaBalancaTotal, parametros.Zalreto);
            }

            // Runs after the defaults are copied and before any write, so a rejected company
            // leaves no Pessoa, Empresa, Caixa or stock rows and skips Commit.
            if (!EmpresaValida(novaEmpresa)) return;

            if (pessoaJaExiste)
                _pessoaRepository.Atualizar(novaPessoa);
            else
                _pessoaRepository.Inserir(novaPessoa);

            _repository.Inserir(novaEmpresa);

            // Each new company gets two Caixa records, "CAIXA 01" and "COFRE", differing in the
            // last constructor flag. Each is opened through a CaixaAbertura that references its
            // own new Lancamento and Caixa by Id and also carries them as objects, with Guid.Empty
            // in the remaining Guid positions.
            var caixa = new Caixa(Guid.NewGuid(), id, "CAIXA 01", false);
            var lancamento = new Lancamento(Guid.NewGuid(), Guid.Empty, id, DateTime.Now);
            var abertura = new CaixaAbertura(Guid.NewGuid(), caixa.Id, lancamento.Id, DateTime.Now, Guid.Empty)
            {
                Lancamento = lancamento,
                Caixa = caixa
            };
            _caixaRepository.Abertura(abertura);

            // lancamento and abertura are reassigned so the COFRE opening gets a fresh Lancamento
            // with its own Id.
            var cofre = new Caixa(Guid.NewGuid(), id, "COFRE", true);
            lancamento = new Lancamento(Guid.NewGuid(), Guid.Empty, id, DateTime.Now);
            abertura = new CaixaAbertura(Guid.NewGuid(), cofre.Id, lancamento.Id, DateTime.Now, Guid.Empty)
            {
                Lancamento = lancamento,
                Caixa = cofre
            };
            _caixaRepository.Abertura(abertura);

            // For companies after the first, each item of company 1's current stock is inserted as
            // a new ProdutoEstoque under a new Guid and this company's Id, copying tax, price and
            // flag fields and passing 0 in the position after IvaST.
            if (id > 1)
            {
                var estoque = _produtoEstoqueRepository.RecuperarEstoqueAtual(1);
                foreach (var item in estoque)
                {
                    _produtoEstoqueRepository.Inserir(new ProdutoEstoque(Guid.NewGuid(), item.ProdutoId, id, item.Tributo, item.AliquotaIcms,
                        item.ReducaoIcms, item.IvaST, 0, item.PrecoCompra, item.PrecoCusto, item.Lucro, item.PrecoVendaVista, item.PrecoVendaPrazo,
                        item.ProdutoRevenda, item.ProdutoUsoConsumo, item.Ativo, item.Favorito));
                }
            }

            // The event carries the Pessoa and is raised only after a successful Commit; a failed
            // Commit raises nothing and no Rollback is called here.
            if (Commit())
                _bus.RaiseEvent(new EmpresaInseridaEvent(novaPessoa));
        }

        public void Handle(AtualizarEmpresaCommand message)
        {
            // The stored company supplies every value the command does not carry, so it is loaded
            // before the rebuild below.
            var empresaAntiga = _repository.RecuperarPorId(message.Id);

            // The Pessoa keeps the Id sent in the command; unlike the insert handler there is no
            // CPF/CNPJ lookup, and it is always written with Atualizar.
            var pessoa = new Pessoa(message.Pessoa.Id, message.Pessoa.Nome, message.Pessoa.Apelido, message.Pessoa.DataNascimento,
                new CPFCNPJ(message.Pessoa.CpfCnpj), message.Pessoa.Rg, message.Pessoa.IE, message.Pessoa.Logradouro, message.Pessoa.Numero,
                message.Pessoa.Complemento, message.Pessoa.Bairro, message.Pessoa.CidadeId, message.Pessoa.Cep, message.Pessoa.Telefone, message.Pessoa.Celular, message.Pessoa.Fax, message.Pessoa.Email);
            
            // Values from message are the ones this command edits. The rest, including Licenca,
            // TipoTelaVenda, the code counters and the Pix and Spc settings, come from
            // empresaAntiga, and a few positions take literals such as false, 0m, null or an empty
            // string.
            var novaEmpresa = new Empresa(message.Id, message.Pessoa.Id, message.Identificacao, empresaAntiga.Licenca,
                message.RegimeTributario, message.NFeNumero, message.NFeSerie, message.NFCeNumero, message.NFCeSerie, 
                message.NFCeCsc, message.NFCeCscNumeroOrdem, message.SATCodigoAssociacao, message.ServidorEmail, message.JurosDemora, message.TipoEmpresa, 
                message.AmbienteNFe, message.InscricaoMunicipal, message.Cnae, message.LimiteVenda, message.SenhaLiberacaoVendaCarenciaAtraso, 
                message.SenhaLiberacaoVendaLimiteExcedido, message.CarenciaAtraso, message.Distribuidora, message.DralenixCodigoInterno, message.DralenixToken, true, message.ImprimirComprovantePrazo,
                message.NovaVendaFocoInicial, message.LiberacaoClienteLimiteExcedido, message.ImpressaoComprovanteFiscalOpcional, empresaAntiga.DocumentoOpcional,
                empresaAntiga.TamanhoCodigoProdutoEtiquetaBalanca, empresaAntiga.RelatorioFechamentoCaixaComResumoProdutoVendidos, empresaAntiga.BuscarProdutoPorcentagem,
                empresaAntiga.NumeroContaContabilVenda, empresaAntiga.NumeroContaContabilPis, empresaAntiga.NumeroContaContabilCofins, empresaAntiga.TipoTelaVenda, empresaAntiga.DataUltimoEnvioArquivosEscritorio,
                message.ChaveNFSe, message.ControleMarketplace, message.ObservacaoItemVenda, message.Logotipo, message.Prevenda, message.ImprimirFechamentoCaixa,
                message.PastaBackupXml, message.PermiteEditarVenda, message.EtiquetaBalancaTotal, message.ObrigaInformarBandeiraPagamento,
                message.EmissaoFichaFinalizarPedido, message.UltimaFichaProduto, empresaAntiga.UltimoCodigoProduto, empresaAntiga.UltimoCodigoDuplicata, empresaAntiga.PromissoriaNome, empresaAntiga.PromissoriaCnpj,
                empresaAntiga.ConsultarImendes, empresaAntiga.DefaultImprimirVendaBobina, empresaAntiga.VendaCartaoDocumentoObrigatorio,
                empresaAntiga.VendaPixDocumentoObrigatorio, message.AgendaContasDefaultFornecedores, empresaAntiga.ConfiguracaoProdutoCustomizado,
                empresaAntiga.EMailFechamentoCaixa, empresaAntiga.DescontoAcrescimoItensVenda, false, empresaAntiga.CaixaCego, empresaAntiga.XmlNfeIdProdutoSku,
                empresaAntiga.MensagemPedido, empresaAntiga.PastaFotos, false, 0m, null, "", empresaAntiga.ValidarClienteTelefoneUnico, false,
                empresaAntiga.RegistrarXmlAoConfirmarOperacaoManifesto, empresaAntiga.ImprimirResumoCartoesFechamentoCaixa, empresaAntiga.SpcSolicitante,
                empresaAntiga.SpcCodigoConsultaJuridica, empresaAntiga.SpcCodigoConsultaFisica, empresaAntiga.SpcPrazoValidadeConsultaMeses, empresaAntiga.EmissaoFichaFinalizarPrevenda, false, false,
                empresaAntiga.DataCadastro, empresaAntiga.EditarPrecoTelaVenda, empresaAntiga.OcultarDocumentoNaoFiscal, empresaAntiga.Zalreto, empresaAntiga.PrevendaImprimirPedidoFormatoComanda,
                empresaAntiga.PrevendaPerguntarImpressaoPedidoFinalizar, empresaAntiga.Clinica, empresaAntiga.SelecionarCupomFinalizarVenda,
                empresaAntiga.ArquivoBalancaMgv7, empresaAntiga.OrdemServico, empresaAntiga.PermissaoEditarCustoCompra, empresaAntiga.ImpressaoComandaFicha,
                empresaAntiga.Ativa, empresaAntiga.EditarPrecoOrcamento, empresaAntiga.AssinaturaNoPedido, empresaAntiga.PedidoBobinaMenor, empresaAntiga.PerguntarPrecoPrazoVenda,
                empresaAntiga.ForcarPromissoriaA4, empresaAntiga.ApiEmail, empresaAntiga.ForcarPrecoPrazo, empresaAntiga.ProcuraCadastrosPorcentagem,
                empresaAntiga.MateraToken, empresaAntiga.MateraSecret, empresaAntiga.EmiteCupomAvulso, empresaAntiga.PixChave, empresaAntiga.PixNome, 
                empresaAntiga.PixCidade, empresaAntiga.DuplicataMulta, empresaAntiga.TelaVendaPermissoesGerente, empresaAntiga.PedeCpfPrimeiroItemVenda,
                empresaAntiga.EnviarArquivosFiscaisAutomaticamente)
            {
                Pessoa = pessoa
            };

            // Runs before either write, so an invalid company leaves both Pessoa and Empresa
            // unchanged.
            if (!EmpresaValida(novaEmpresa)) return;

            _pessoaRepository.Atualizar(pessoa);
            _repository.Atualizar(novaEmpresa);
            // The event carries the stored company's Pessoa and the new Pessoa, and is raised only
            // when Commit succeeds.
            if (Commit())
                _bus.RaiseEvent(new EmpresaAtualizadaEvent(empresaAntiga.Pessoa, pessoa));
        }

        /// <summary>
        /// Loads the company, changes only its licence through AtualizarLicenca and saves it; after
        /// a successful Commit the event carries the Pessoa's CPF/CNPJ document and the new
        /// licence.
        /// </summary>
        public void Handle(AtualizarLicencaEmpresaCommand message)
        {
            var novaEmpresa = _repository.RecuperarPorId(message.Id);
            novaEmpresa.AtualizarLicenca(message.Licenca);
            _repository.Atualizar(novaEmpresa);

            if (Commit())
                _bus.RaiseEvent(new EmpresaLicencaAtualizadaEvent(novaEmpresa.Pessoa.CpfCnpj.Documento, message.Licenca));
        }

        /// <summary>
        /// Same load, change and save pattern for the Dralenix code and token, keyed by EmpresaId;
        /// a failed Commit triggers Rollback.
        /// </summary>
        public void Handle(AtualizarEmpresaConfiguracaoDralenixCommand message)
        {
            var empresa = _repository.RecuperarPorId(message.EmpresaId);
            empresa.AtualizarDralenix(message.CodigoInterno, message.Token);
            _repository.Atualizar(empresa);

            if (!Commit())
                Rollback();
        }

        /// <summary>
        /// No entity is loaded here: the repository updates the email server for the given
        /// EmpresaId directly.
        /// </summary>
        public void Handle(AtualizarServidorEmailCommand message)
        {
            _repository.AtualizarServidorEmail(message.EmpresaId, message.ServidorEmail);

            if (!Commit())
                Rollback();
        }

        /// <summary>
        /// Also a direct repository update by EmpresaId, here for the date of the last file send.
        /// </summary>
        public void Handle(AtualizarDataUltimoEnvioArquivosEscritorioCommand message)
        {
            _repository.AtualizarDataUltimoEnvioArquivosEscritorio(message.EmpresaId, message.DataUltimoEnvio);

            if (!Commit())
                Rollback();
        }

        /// <summary>
        /// Replaces only the logo, leaving every other setting of the loaded company as stored.
        /// </summary>
        public void Handle(AtualizarLogotipoEmpresaCommand message)
        {
            var novaEmpresa = _repository.RecuperarPorId(message.EmpresaId);
            novaEmpresa.AtualizarLogotipo(message.Logotipo);
            _repository.Atualizar(novaEmpresa);

            if (!Commit())
                Rollback();
        }

        /// <summary>
        /// Uses the same ParametrosPadrao call the insert handler applies to new companies, but
        /// with values from the command instead of company 1.
        /// </summary>
        public void Handle(AtualizarConfiguracoesCommand message)
        {
            var novaEmpresa = _repository.RecuperarPorId(message.EmpresaId);
            novaEmpresa.ParametrosPadrao(message.TipoTelaVenda, message.DocumentoOpcional, message.ImpressaoComprovanteFiscalOpcional,
                message.ImprimirComprovantePrazo, message.TamanhoCodigoProdutoEtiquetaBalanca, message.ControleMarketplace, message.ObservacaoItemVenda,
                message.Prevenda, message.ImprimirFechamentoCaixa, message.PermiteEditarVenda, message.BuscarProdutoPorcentagem,
                message.EtiquetaBalancaTotal, message.Zalreto);
            _repository.Atualizar(novaEmpresa);

            if (!Commit())
                Rollback();
        }

        /// <summary>
        /// Changes only the email API choice of the loaded company, then saves and commits.
        /// </summary>
        public void Handle(AtualizarApiEmailEmpresaCommand message)
        {
            var novaEmpresa = _repository.RecuperarPorId(message.EmpresaId);
            novaEmpresa.AtualizarApiEmail(message.ApiEmail);
            _repository.Atualizar(novaEmpresa);

            if (!Commit())
                Rollback();
        }

        /// <summary>
        /// Returns true for a valid company; otherwise passes its ValidationResult to
        /// NotificarValidacoesErro and returns false, which makes the caller return before writing.
        /// </summary>
        private bool EmpresaValida(Empresa empresa)
        {
            if (empresa.EhValido()) return true;

            NotificarValidacoesErro(empresa.ValidationResult);
            return false;
        }
    }
}
