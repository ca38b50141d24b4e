using DRAMEREL.Domain.Autenticacao;
using DRAMEREL.Domain.Cadastros.Enums;
using DRAMEREL.Domain.ControleFiscal.Enums;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace DRAMEREL.ApplicationService.ViewModels.ControleFiscal
{
    /// <summary>
    /// A tax document (NF-e 55, NFC-e 65, CF-e SAT 59, NFS-e) being built or reissued: header,
    /// recipient, delivery, transport, items and payments. The totals are summed from the items.
    /// Each item asks the note, through its Solicitar events, for the model, the nature of
    /// operation, the company's tax regime and what the recipient implies; AdicionarProduto and
    /// AdicionarEventosProdutos attach those answers.
    /// </summary>
    public class FiscalViewModel
    {
        public FiscalViewModel(string modelo)
        {
            Id = Guid.NewGuid();
            Modelo = modelo;
            EmpresaId = LoginCache.Empresa?.Id ?? 0;
            DataNota = DateTime.Now;
            DataSaida = DateTime.Now;
            Situacao = EFiscalSituacaoDocumento.Regular;
            TipoEmissao = EFiscalTipoEmissao.Normal;
            Transporte = new FiscalTransporteViewModel();
            Produtos = new List<FiscalProdutoViewModel>();
            Pagamentos = new List<FiscalPagamentoViewModel>();
            ReferenciaNFe = new List<string>();
            VendasId = new List<Guid>();
        }

        public Guid Id { get; set; }
        public byte EmpresaId { get; set; }

        /// <summary>
        /// "55" NF-e, "65" NFC-e, "59" CF-e SAT.
        /// </summary>
        public string Modelo { get; set; }
        public int NumeroNota { get; set; }
        public int Serie { get; set; }
        public int CodigoChave { get; set; }
        [DisplayFormat(DataFormatString = "dd/MM/yyyy HH:mm")]
        public DateTime DataNota { get; set; }
        [DisplayFormat(DataFormatString = "dd/MM/yyyy HH:mm")]
        public DateTime? DataSaida { get; set; }
        public EFiscalTipoOperacao Operacao { get; set; }
        public EFiscalTipoEmissao TipoEmissao { get; set; }
        public EFiscalSituacaoDocumento Situacao { get; set; }
        public EFiscalConsumidor Consumidor { get; set; }
        public EFiscalPresencaConsumidor PresencaConsumidor { get; set; }
        public decimal AliquotaUf { get; set; }

        public Guid FiscalNaturezaId { get; set; }
        public FiscalNaturezaViewModel Natureza { get; set; }

        public DestinatarioViewModel Destinatario { get; set; }
        /// <summary>
        /// The recipient's person, empty when the note has no recipient.
        /// </summary>
        public Guid PessoaId => Destinatario?.PessoaId ?? Guid.Empty;
        /// <summary>
        /// CPF or CNPJ printed on a consumer note, which may differ from the recipient's.
        /// </summary>
        public string Cpf { get; set; }

        /// <summary>
        /// Delivery address when it differs from the recipient's; null otherwise.
        /// </summary>
        public FiscalEntregaViewModel Entrega { get; set; }
        public FiscalTransporteViewModel Transporte { get; set; }
        public EFiscalModalidadeFrete ModalidadeFrete => Transporte?.ModalidadeFrete ?? EFiscalModalidadeFrete.SemOcorrenciaTransporte;

        public string Observacao { get; set; }

        /// <summary>
        /// Access keys of the documents this note refers to.
        /// </summary>
        public List<string> ReferenciaNFe { get; set; }
        /// <summary>
        /// The sales the note is issued for.
        /// </summary>
        public List<Guid> VendasId { get; set; }

        public List<FiscalProdutoViewModel> Produtos { get; set; }
        public List<FiscalPagamentoViewModel> Pagamentos { get; set; }

        #region Totais
        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalProduto => Produtos.Where(x => x.Tributo != EFiscalTributo.Servicos).Sum(x => x.TotalBruto);
        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalServico => Produtos.Where(x => x.Tributo == EFiscalTributo.Servicos).Sum(x => x.TotalBruto);
        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalDesconto => Produtos.Sum(x => x.Desconto);
        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalFrete => Produtos.Sum(x => x.Frete);
        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalOutros => Produtos.Sum(x => x.Outros);
        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalIpi => Produtos.Sum(x => x.TotalIpi);
        [DisplayFormat(DataFormatString = "n2")]
        public decimal BaseIcms => Produtos.Sum(x => x.BaseIcmsIss);
        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalIcms => Produtos.Sum(x => x.TotalIcmsIss);
        [DisplayFormat(DataFormatString = "n2")]
        public decimal BaseIcmsSt => Produtos.Sum(x => x.BaseIcmsSt);
        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalIcmsSt => Produtos.Sum(x => x.TotalIcmsSt);
        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalFCP => Produtos.Sum(x => x.TotalFCP);
        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalPis => Produtos.Sum(x => x.TotalPis);
        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalCofins => Produtos.Sum(x => x.TotalCofins);
        /// <summary>
        /// The items' net totals plus freight.
        /// </summary>
        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalNota => Produtos.Sum(x => x.TotalLiquido) + TotalFrete;
        #endregion

        /// <summary>
        /// Adds an item and attaches the note's answers to its events.
        /// </summary>
        public void AdicionarProduto(FiscalProdutoViewModel produto)
        {
            VincularEventos(produto);
            Produtos.Add(produto);
        }

        /// <summary>
        /// Attaches the note's answers to the events of every item already in Produtos, as after
        /// the note is mapped from a stored one. Safe to call more than once.
        /// </summary>
        public void AdicionarEventosProdutos()
        {
            Produtos.ForEach(VincularEventos);
        }

        private void VincularEventos(FiscalProdutoViewModel produto)
        {
            produto.SolicitarModelo -= InformarModelo;
            produto.SolicitarModelo += InformarModelo;
            produto.SolicitarNatureza -= InformarNatureza;
            produto.SolicitarNatureza += InformarNatureza;
            produto.SolicitarRegimeTributario -= InformarRegimeTributario;
            produto.SolicitarRegimeTributario += InformarRegimeTributario;
            produto.SolicitarTipoPessoa -= InformarTipoPessoa;
            produto.SolicitarTipoPessoa += InformarTipoPessoa;
            produto.SolicitarTemCupom -= InformarTemCupom;
            produto.SolicitarTemCupom += InformarTemCupom;
            produto.SolicitarUfDestino -= InformarUfDestino;
            produto.SolicitarUfDestino += InformarUfDestino;
            produto.SolicitarDestinoOperacao -= InformarDestinoOperacao;
            produto.SolicitarDestinoOperacao += InformarDestinoOperacao;
        }

        private void InformarModelo(ref string modelo) => modelo = Modelo;

        private void InformarNatureza(ref FiscalNaturezaViewModel natureza) => natureza = Natureza;

        /// <summary>
        /// The regime of the logged-in company; the item's default (Normal) is kept without one.
        /// </summary>
        private void InformarRegimeTributario(ref ERegimeTributario regime)
        {
            if (LoginCache.Empresa != null)
                regime = LoginCache.Empresa.RegimeTributario;
        }

        /// <summary>
        /// A 14-digit document is a company, a contributor when it has a state registration;
        /// anything else is a natural person.
        /// </summary>
        private void InformarTipoPessoa(ref EFiscalTipoPessoa tipoPessoa)
        {
            var documento = new string((Destinatario?.CpfCnpj ?? Cpf ?? "").Where(char.IsDigit).ToArray());
            if (documento.Length == 14)
                tipoPessoa = Destinatario != null && Destinatario.IndIeDest == 1 ? EFiscalTipoPessoa.PessoaJuridicaContribuinte : EFiscalTipoPessoa.PessoaJuridicaNaoContribuinte;
            else
                tipoPessoa = EFiscalTipoPessoa.PessoaFisica;
        }

        /// <summary>
        /// True when the note refers to an NFC-e or CF-e SAT coupon (model in characters 21-22 of
        /// the access key).
        /// </summary>
        private void InformarTemCupom(ref bool temCupom)
        {
            temCupom = ReferenciaNFe != null && ReferenciaNFe.Any(x => x != null && x.Length >= 22 && (x.Substring(20, 2) == "65" || x.Substring(20, 2) == "59"));
        }

        private void InformarUfDestino(ref string uf) => uf = Destinatario?.Uf;

        /// <summary>
        /// Only an NF-e can leave the company's state: a recipient in another state makes it
        /// interstate, and "EX" makes it foreign.
        /// </summary>
        private void InformarDestinoOperacao(ref EFiscalDestinoOperacao destinoOperacao)
        {
            var uf = Destinatario?.Uf;
            var ufEmpresa = LoginCache.Empresa?.Pessoa?.Cidade?.UF;
            if (Modelo != "55" || string.IsNullOrEmpty(uf) || uf == ufEmpresa)
                destinoOperacao = EFiscalDestinoOperacao.MesmoEstado;
            else if (uf == "EX")
                destinoOperacao = EFiscalDestinoOperacao.Exterior;
            else
                destinoOperacao = EFiscalDestinoOperacao.InterestadualOutraUF;
        }
    }
}
