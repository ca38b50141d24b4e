/*
 * Records one run of a tax-data lookup for the current company and copies each product's returned
 * tax classification into that product and its stock row. Handle builds a Lancamento and an
 * ImendesEnvio, then walks the command's EnvioProdutos. For each answered product it loads the
 * product, maps the result into an AtualizarProdutoCommand sent through the bus, and keeps a copy
 * of the raw result. It then inserts or updates the company's ImendesStatus and stores the envio,
 * inside a transaction that finally commits. User and company come from the static LoginCache,
 * which must be filled before Handle runs.
 */
using Include.Core.Helper;
using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoCommands;
using DRAMEREL.Domain.Cadastros.Commands.ProdutoEstoqueCommands;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Commands;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.GestorTributario.Entities;
using DRAMEREL.Domain.GestorTributario.Repositories;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Interfaces;
using DRAMEREL.Domain.Model;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace DRAMEREL.Domain.GestorTributario.Commands
{
    /// <summary>
    /// Handles only InserirImendesEnvioCommand; BeginTransaction, Commit and Rollback come from the
    /// CommandHandler base, which receives the same unit of work, bus and notification handler.
    /// </summary>
    public class ImendesCommandHandler : CommandHandler, IHandler<InserirImendesEnvioCommand>
    {
        /// <summary>
        /// Reads and writes the per-company status and stores the finished envio.
        /// </summary>
        private IImendesRepository _imendesRepository;
        private IProdutoRepository _produtoRepository;
        /// <summary>
        /// Used here both to send product updates and to raise the error notification.
        /// </summary>
        private IBus _bus;
        private IDomainNotificationHandler<DomainNotification> _notifications;

        public ImendesCommandHandler(IProdutoRepository produtoRepository, IImendesRepository imendesRepository, IUnitOfWork uow, IBus bus, IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
        {
            _produtoRepository = produtoRepository;
            _imendesRepository = imendesRepository;
            _bus = bus;
            _notifications = notifications;
        }

        /// <summary>
        /// Persists the whole run or reports one error: any exception thrown in the try body, such
        /// as a failed int.Parse, becomes a DomainNotification instead of reaching the caller.
        /// </summary>
        public void Handle(InserirImendesEnvioCommand message)
        {
            try
            {
                // Opened before any repository call so the status write and the envio insert below
                // fall under the commit or rollback in finally.
                BeginTransaction();

                // Stamps the run with the logged-in user, the current company and local time; its
                // id becomes the envio's foreign key.
                var lancamento = new Lancamento(Guid.NewGuid(), LoginCache.UsuarioId, LoginCache.Empresa.Id, DateTime.Now);
                // QuantidadeEnvio and QuantidadeRetorno are copied from the message as given, not
                // recomputed from EnvioProdutos.
                var envio = new ImendesEnvio(Guid.NewGuid(), lancamento.Id, message.QuantidadeEnvio, message.QuantidadeRetorno, message.TransacaoWebService);
                envio.Lancamento = lancamento;

                // An empty EnvioProdutos yields an envio with no product rows; the status and
                // envio are still saved.
                foreach (var produto in message.EnvioProdutos)
                {
                    // Every product gets a row, answered or not; only those with a Retorno also
                    // get a stored result and an update.
                    var envioProduto = new ImendesEnvioProduto(Guid.NewGuid(), envio.Id, produto.ProdutoId);

                    // A null Retorno means no tax data came back, so the product is left
                    // untouched.
                    if (produto.Retorno != null)
                    {
                        // Loaded because the update command must resend all current product
                        // values, not only the changed ones.
                        var prod = _produtoRepository.RecuperarPorId(envioProduto.ProdutoId);
                        // Takes the first stock row of the current company, or null; a product
                        // stocked only in another company yields null.
                        var estoque = prod.Estoques.Where(e => e.EmpresaId == LoginCache.Empresa.Id).FirstOrDefault();

                        EFiscalTributo tributo;

                        // Maps the point-of-sale symbol to the tax enum. For example, "T" becomes
                        // Tributado and "F" becomes SubstituicaoTributaria. Any other value,
                        // including null, falls to Outros.
                        switch (produto.Retorno.SimbPdv)
                        {
                            case "T":
                                tributo = EFiscalTributo.Tributado;
                                break;
                            case "F":
                                tributo = EFiscalTributo.SubstituicaoTributaria;
                                break;
                            case "I":
                                tributo = EFiscalTributo.Isento;
                                break;
                            default:
                                tributo = EFiscalTributo.Outros;
                                break;
                        }

                        // With no stock row here, estoqueFiscal stays null. Otherwise the row's
                        // IvaST, prices, profit and flags are copied unchanged, and only the
                        // tributo, ICMS rate and ICMS reduction come from the result.
                        var estoqueFiscal = estoque == null ? null : new AtualizarProdutoEstoqueCommand(estoque.Id,
                                                                             tributo,
                                                                             produto.Retorno.AliquotaIcms,
                                                                             produto.Retorno.ReducaoIcms,
                                                                             estoque.IvaST,
                                                                             estoque.PrecoCompra,
                                                                             estoque.PrecoCusto,
                                                                             estoque.Lucro,
                                                                             estoque.PrecoVendaVista,
                                                                             estoque.PrecoVendaPrazo,
                                                                             estoque.ProdutoRevenda,
                                                                             estoque.ProdutoUsoConsumo,
                                                                             estoque.Ativo,
                                                                             estoque.Favorito);

                        // Replaces NCM, CEST, both PIS/COFINS CSTs, natureza receita, the ANP code
                        // and the stock values with returned data, keeping the rest from prod. A
                        // CST of "01" parses to 1 and is cast to the enum member with value 1; the
                        // cast does not check that the member exists, and a null or non-numeric
                        // string throws, which the catch reports.
                        var p = new AtualizarProdutoCommand(prod.Id,
                                                            prod.NomeProduto,
                                                            prod.ProdutoGrupoId,
                                                            prod.ProdutoSubgrupoId,
                                                            prod.ProdutoMarcaId,
                                                            prod.ProdutoModeloId,
                                                            prod.CodigoBarra,
                                                            prod.UnidadeId,
                                                            produto.Retorno.Ncm,
                                                            produto.Retorno.Cest,
                                                            prod.Origem,
                                                            (EFiscalCstPisCofinsSaida)int.Parse(produto.Retorno.PisCofinsCstVenda),
                                                            (EFiscalCstPisCofinsEntrada)int.Parse(produto.Retorno.PisCofinsCstCompra),
                                                            produto.Retorno.PisCofinsNaturezaReceita,
                                                            prod.FornecedorId,
                                                            estoqueFiscal,
                                                            produto.Retorno.CodigoAnp,
                                                            prod.CodigoAntigo,
                                                            prod.BalancaIntegracao,
                                                            prod.BalancaCodigoProduto,
                                                            prod.BalancaDiasVencimento,
                                                            true,
                                                            prod.ProdutoInformacaoNutricionalId,
                                                            prod.ProdutoInformacaoExtraId,
                                                            prod.Sku,
                                                            prod.Customizavel,
                                                            prod.CustoBase,
                                                            prod.TipoCustoBaseId,
                                                            prod.Imagem,
                                                            prod.CodigoReferencia,
                                                            prod.Referencia,
                                                            prod.PorcentagemDescontoMaximo,
                                                            prod.PorcentagemComissao,
                                                            prod.FamiliaId,
                                                            prod.TextoEtiqueta,
                                                            prod.IbsCbsCST,
                                                            prod.IbsCbsClassificacaoTributaria,
                                                            prod.IbsAliquotaEstadual,
                                                            prod.IbsAliquotaEstadualReducao,
                                                            prod.IbsAliquotaMunicipal,
                                                            prod.IbsAliquotaMunicipalReducao,
                                                            prod.CbsAliquota,
                                                            prod.CbsAliquotaReducao);

                        // The update is sent only when a stock row exists, so a product without
                        // one keeps its old NCM and PIS/COFINS values even though its result is
                        // still recorded.
                        if (estoque != null)
                        {
                            _bus.SendCommand(p);
                        }

                        // Stores each returned field as received, including the raw SimbPdv and
                        // CST strings, so the answer is kept apart from how it was mapped above.
                        var envioProdutoRetorno = new ImendesEnvioProdutoRetorno(envioProduto.Id,
                                                                              produto.Retorno.Ncm,
                                                                              produto.Retorno.Cest,
                                                                              produto.Retorno.CfopCompra,
                                                                              produto.Retorno.CfopVenda,
                                                                              produto.Retorno.Cst,
                                                                              produto.Retorno.Csosn,
                                                                              produto.Retorno.ModBc,
                                                                              produto.Retorno.AliquotaIcms,
                                                                              produto.Retorno.AliquotaIcmsPDV,
                                                                              produto.Retorno.ReducaoIcms,
                                                                              produto.Retorno.ReducaoIcmsSt,
                                                                              produto.Retorno.ModBcSt,
                                                                              produto.Retorno.AliquotaIcmsSt,
                                                                              produto.Retorno.Mvast,
                                                                              produto.Retorno.PautaSt,
                                                                              produto.Retorno.AliquotaIpi,
                                                                              produto.Retorno.CstIpi,
                                                                              produto.Retorno.PisCofinsCstCompra,
                                                                              produto.Retorno.PisCofinsCstVenda,
                                                                              produto.Retorno.PisCofinsNaturezaReceita,
                                                                              produto.Retorno.SimbPdv,
                                                                              produto.Retorno.CodigoAnp);

                        envioProduto.ImendesEnvioProdutoRetorno = envioProdutoRetorno;
                    }

                    // Added after the optional result is attached, so each row enters the envio
                    // with or without it.
                    envio.ImendesEnvioProdutos.Add(envioProduto);
                }

                // One status is kept per company, found by the current company id.
                var imendesStatus = _imendesRepository.Status(LoginCache.Empresa.Id);

                // On the first run the row is created with the current time and the message's
                // pending counts and date.
                if (imendesStatus == null)
                {
                    _imendesRepository.InserirStatus(new ImendesStatus(LoginCache.Empresa.Id,
                                                                        DateTime.Now,
                                                                        message.QuantidadePendenteCodigoBarra,
                                                                        message.QuantidadePendenteCodigoInterno,
                                                                        message.DataPendente));
                }
                else
                {
                    // An existing row is changed in place through Atualizar and then handed back
                    // to the repository.
                    imendesStatus.Atualizar(message.QuantidadePendenteCodigoBarra, message.QuantidadePendenteCodigoInterno, message.DataPendente);
                    _imendesRepository.AtualizarStatus(imendesStatus);
                }

                // The envio, carrying its product rows and results, is inserted last, after the
                // status write.
                _imendesRepository.InserirEnvio(envio);
                // Returning still runs finally, so the commit happens on the success path.
                return;
            }
            catch (Exception ex)
            {
                // Joins the fixed text with ex.Message so the cause is shown; the exception is not
                // rethrown.
                _bus.RaiseEvent(new DomainNotification("Erro", "Não foi possível registrar o processamento do gestor tributário!" + Strings.CrLf() + "Mensagem: " + ex.Message));
            }
            finally
            {
                // Runs after success and after a caught exception alike, so Commit is attempted
                // either way; Rollback is called only when Commit returns false.
                if (!this.Commit())
                {
                    this.Rollback();
                }
            }
        }
    }

    /// <summary>
    /// Pairs a product id with its result; a null Retorno marks a product with no answer.
    /// </summary>
    public class ImendesEnvioProdutoCommand
    {
        public ImendesEnvioProdutoCommand(Guid produtoId, ImendesEnvioProdutoRetornoCommand retorno)
        {
            ProdutoId = produtoId;
            Retorno = retorno;
        }

        public Guid ProdutoId { get; private set; }
        public ImendesEnvioProdutoRetornoCommand Retorno { get; private set; }
    }

    /// <summary>
    /// Holds one result as received; most tax codes stay strings, and Handle does the conversion to
    /// enums.
    /// </summary>
    public class ImendesEnvioProdutoRetornoCommand
    {
        public ImendesEnvioProdutoRetornoCommand(string ncm, string cest, string cfopCompra, string cfopVenda, string cst, string csosn, byte modBc, Decimal aliquotaIcms, Decimal aliquotaIcmsPDV, Decimal reducaoIcms, Decimal reducaoIcmsSt, byte? modBcSt, decimal aliquotaIcmsSt, decimal mvast, decimal pautaSt, Decimal aliquotaIpi, string cstIpi, string pisCofinsCstCompra, string pisCofinsCstVenda, string pisCofinsNaturezaReceita, string simbPdv, string codigoAnp)
        {
            Ncm = ncm;
            Cest = cest;
            CfopCompra = cfopCompra;
            CfopVenda = cfopVenda;
            Cst = cst;
            Csosn = csosn;
            ModBc = modBc;
            AliquotaIcms = aliquotaIcms;
            AliquotaIcmsPDV = aliquotaIcmsPDV;
            ReducaoIcms = reducaoIcms;
            ReducaoIcmsSt = reducaoIcmsSt;
            ModBcSt = modBcSt;
            AliquotaIcmsSt = aliquotaIcmsSt;
            Mvast = mvast;
            PautaSt = pautaSt;
            AliquotaIpi = aliquotaIpi;
            CstIpi = cstIpi;
            PisCofinsCstCompra = pisCofinsCstCompra;
            PisCofinsCstVenda = pisCofinsCstVenda;
            PisCofinsNaturezaReceita = pisCofinsNaturezaReceita;
            SimbPdv = simbPdv;
            CodigoAnp = codigoAnp;
        }

        public string Ncm { get; private set; }
        public string Cest { get; private set; }
        public string CfopCompra { get; private set; }
        public string CfopVenda { get; private set; }
        public string Cst { get; private set; }
        public string Csosn { get; private set; }
        public byte ModBc { get; private set; }
        public decimal AliquotaIcms { get; private set; }
        public decimal AliquotaIcmsPDV { get; private set; }
        public decimal ReducaoIcms { get; private set; }
        public decimal ReducaoIcmsSt { get; private set; }
        /// <summary>
        /// Nullable, unlike ModBc, so a result may carry no ST base mode.
        /// </summary>
        public byte? ModBcSt { get; private set; }
        public decimal AliquotaIcmsSt { get; private set; }
        public decimal Mvast { get; private set; }
        public decimal PautaSt { get; private set; }
        public decimal AliquotaIpi { get; private set; }
        public string CstIpi { get; private set; }
        public string PisCofinsCstCompra { get; private set; }
        public string PisCofinsCstVenda { get; private set; }
        public string PisCofinsNaturezaReceita { get; private set; }
        public string SimbPdv { get; private set; }

        /// <summary>
        /// The constructor always overwrites this initial value; the getter maps both null and ""
        /// to null, so a result built with "" reads back null and Handle passes null as the ANP
        /// code.
        /// </summary>
        private string _codigoAnp = "";
        public string CodigoAnp
        {
            get { return string.IsNullOrEmpty(_codigoAnp) ? null : _codigoAnp; }
            private set { _codigoAnp = value; }
        }
    }

    /// <summary>
    /// Flat, freely settable shape with product identity, tax values and sale totals; tributo and
    /// the CSTs are already enums rather than the result's raw strings.
    /// </summary>
    public class ImendesProdutoViewCommand
    {
        public Guid ProdutoId { get; set; }
        public string NomeProduto { get; set; }
        public string CodigoBarra { get; set; }
        public string Ncm { get; set; }
        public string Cest { get; set; }
        public EFiscalTributo Tributo { get; set; }
        public decimal AliquotaIcms { get; set; }

        [DisplayFormat(DataFormatString = "00")]
        public EFiscalCstPisCofinsSaida PisCofinsCstVenda { get; set; }

        [DisplayFormat(DataFormatString = "00")]
        public EFiscalCstPisCofinsEntrada PisCofinsCstCompra { get; set; }
        public string PisCofinsNaturezaReceita { get; set; }
        public decimal TotalVenda { get; set; }
        public decimal PrecoVenda { get; set; }
        public decimal ReducaoIcms { get; set; }
    }

    /// <summary>
    /// Input for Handle; the counts, transaction text and pending date reach the envio and status
    /// unchanged.
    /// </summary>
    public class InserirImendesEnvioCommand : Command
    {
        public InserirImendesEnvioCommand(int quantidadeEnvio, int quantidadeRetorno, int quantidadePendenteCodigoBarra, int quantidadePendenteCodigoInterno, string transacaoWebService, DateTime? dataPendente)
        {
            QuantidadeEnvio = quantidadeEnvio;
            QuantidadeRetorno = quantidadeRetorno;
            QuantidadePendenteCodigoBarra = quantidadePendenteCodigoBarra;
            QuantidadePendenteCodigoInterno = quantidadePendenteCodigoInterno;
            TransacaoWebService = transacaoWebService;
            DataPendente = dataPendente;
            // Starts empty so Handle can iterate it even when no products are added; callers fill
            // it after construction.
            EnvioProdutos = new List<ImendesEnvioProdutoCommand>();
        }

        public int QuantidadeEnvio { get; private set; }
        public int QuantidadeRetorno { get; private set; }
        public string TransacaoWebService { get; private set; }
        /// <summary>
        /// Internal setters let code in this assembly change the pending values after construction;
        /// outside code can only read them.
        /// </summary>
        public int QuantidadePendenteCodigoBarra { get; internal set; }
        public int QuantidadePendenteCodigoInterno { get; internal set; }
        /// <summary>
        /// Passed as is to ImendesStatus, so a missing pending date reaches the status as null.
        /// </summary>
        public DateTime? DataPendente { get; internal set; }
        public List<ImendesEnvioProdutoCommand> EnvioProdutos { get; set; }
    }
}
