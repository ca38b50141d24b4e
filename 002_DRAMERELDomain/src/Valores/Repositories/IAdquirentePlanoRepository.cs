/*
 * Guid-keyed contract whose members all take or return AdquirenteBandeiraPlano, not the
 * AdquirentePlano type used by IAdquirenteRepository's plan methods.
 */
using DRAMEREL.Domain.Valores.Entities;
using System;

namespace DRAMEREL.Domain.Valores.Repositories
{
    public interface IAdquirentePlanoRepository
    {
        bool VerificarExistenciaPorId(Guid id);
        void Inserir(AdquirenteBandeiraPlano plano);
        void Atualizar(AdquirenteBandeiraPlano plano);
        AdquirenteBandeiraPlano RecuperarPorId(Guid id);
        void Eliminar(Guid id);
    }
}
