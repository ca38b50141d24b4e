/*
 * Declares the Manifestacao contract, where single records are addressed by an access-key string
 * and bulk removal takes a list of Guids.
 */
using DRAMEREL.ApplicationService.ViewModels.MDFe;
using System;
using System.Collections.Generic;
using System.Xml;

namespace DRAMEREL.ApplicationService.Interfaces.ControleFiscal
{
    public interface IManifestacaoApplicationService
    {
        void ProcessarManifestacoesPendentes();

        void EliminarPorIds(List<Guid> manifetacaoIds);

        XmlDocument ObterXmlPorChaveAcesso(string chaveAcesso);

        /// <summary>
        /// These four methods take an access key and return a bool; only OperacaoNaoRealizada also
        /// takes a justificativa.
        /// </summary>
        bool CienciaOperacao(string chaveAcesso);
        bool ConfirmarOperacao(string chaveAcesso);
        bool DesconhecimentoOperacao(string chaveAcesso);
        bool OperacaoNaoRealizada(string chaveAcesso, string justificativa);

        List<ManifestacaoViewModel> Consultar(ManifestacaoFiltroViewModel filtro);

        void EliminarTodas();
    }
}
