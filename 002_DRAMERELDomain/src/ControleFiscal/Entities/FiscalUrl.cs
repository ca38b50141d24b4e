/*
 * Entity tagging nine URL strings with one Uf, Ambiente, FormaEnvio and Modelo: six named after
 * NFe services, plus UrlDanfe, UrlQrcode and UrlConsultaCadastro. Private setters mean values come
 * only through the public constructor, while the protected parameterless one leaves every property
 * at its default. Nothing here checks a URL's format or requires it to be non-empty, so an unused
 * service can be stored as null.
 */
using DRAMEREL.Domain.ControleFiscal.Enums;
using DRAMEREL.Domain.Model;
using System;

namespace DRAMEREL.Domain.ControleFiscal.Entities
{
    public class FiscalUrl : Entity
    {
        protected FiscalUrl()
        {
        }

        /// <summary>
        /// Ten consecutive string parameters follow the two enums, so a swapped pair compiles and
        /// is stored without complaint; each value is copied unchanged.
        /// </summary>
        public FiscalUrl(Guid id, string uf, EAmbienteEmissao ambiente, EFormaEnvio formaEnvio, string modelo,
            string urlNfeAutorizacao, string urlNfeConsulta, string urlNfeInutilizacao, string urlNfeRecepcaoEvento,
            string urlNfeRetAutorizacao, string urlNfeStatusServico, string urlDanfe, string urlQrcode, string urlConsultaCadastro)
        {
            Id = id;
            Uf = uf;
            Ambiente = ambiente;
            FormaEnvio = formaEnvio;
            Modelo = modelo;
            UrlNfeAutorizacao = urlNfeAutorizacao;
            UrlNfeConsulta = urlNfeConsulta;
            UrlNfeInutilizacao = urlNfeInutilizacao;
            UrlNfeRecepcaoEvento = urlNfeRecepcaoEvento;
            UrlNfeRetAutorizacao = urlNfeRetAutorizacao;
            UrlNfeStatusServico = urlNfeStatusServico;
            UrlDanfe = urlDanfe;
            UrlQrcode = urlQrcode;
            UrlConsultaCadastro = urlConsultaCadastro;
        }

        public string Uf { get; private set; }
        public EAmbienteEmissao Ambiente { get; private set; }
        public EFormaEnvio FormaEnvio { get; private set; }
        public string Modelo { get; private set; }

        public string UrlNfeAutorizacao { get; private set; }
        public string UrlNfeConsulta { get; private set; }
        public string UrlNfeInutilizacao { get; private set; }
        public string UrlNfeRecepcaoEvento { get; private set; }
        public string UrlNfeRetAutorizacao { get; private set; }
        public string UrlNfeStatusServico { get; private set; }
        public string UrlDanfe { get; private set; }
        public string UrlQrcode { get; private set; }
        public string UrlConsultaCadastro { get; private set; }
    }
}
