/*
 * Recuperar takes no key and returns a single InformacaoSistema, alongside insert and update.
 */
using DRAMEREL.Domain.Configuracao.Entities;

namespace DRAMEREL.Domain.Configuracao.Repositories
{
    public interface IInformacaoSistemaRepository
    {
        void Inserir(InformacaoSistema info);
        void Atualizar(InformacaoSistema info);
        InformacaoSistema Recuperar();
    }
}
