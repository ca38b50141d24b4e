/*
 * Links a workstation to a company, holding the certificate serial number and password for that
 * pair. Unlike the domain entities, all its properties have public setters. The serial number can
 * also be changed through an internal method that only this assembly can call.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using System;

namespace DRAMEREL.Domain.Configuracao.Entities
{
    public class EstacaoCertificadoEmpresa
    {
        /// <summary>
        /// Leaves all values at their defaults; outside code uses the four-argument constructor.
        /// </summary>
        protected EstacaoCertificadoEmpresa() { }

        public EstacaoCertificadoEmpresa(Guid estacaoId, byte empresaId, string certificadoSerialNumber, string certificadoSenha)
        {
            EstacaoId = estacaoId;
            EmpresaId = empresaId;
            CertificadoSerialNumber = certificadoSerialNumber;
            CertificadoSenha = certificadoSenha;
        }

        public Guid EstacaoId { get; set; }
        public byte EmpresaId { get; set; }
        public string CertificadoSerialNumber { get; set; }
        public string CertificadoSenha { get; set; }

        #region Auto Relacionamento

        public virtual Empresa Empresa { get; set; }
        public virtual Estacao Estacao { get; set; }

        #endregion Auto Relacionamento

        internal void AtualizarCertificadoSerialNumber(string serialNumber)
        {
            CertificadoSerialNumber = serialNumber;
        }
    }
}
