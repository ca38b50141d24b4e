/*
 * Contract for Adquirente data together with card brands, AdquirenteMeio records and
 * AdquirentePlano plans. Entity methods return Adquirente objects, while the Procurar methods
 * return AdquirenteBuscarCommand projections.
 */
using DRAMEREL.Domain.Valores.Commands.AdquirenteCommands;
using DRAMEREL.Domain.Valores.Entities;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Valores.Repositories
{
    public interface IAdquirenteRepository
    {
        IEnumerable<Adquirente> RecuperarTodos();
        Adquirente RecuperarPorId(Guid id);
        IEnumerable<Adquirente> RecuperarNome(string nome);
        void Inserir(Adquirente adquirente);
        void Atualizar(Adquirente adquirente);
        /// <summary>
        /// Two delete overloads: one takes the loaded entity, the other only its Guid.
        /// </summary>
        void Eliminar(Adquirente adquirente);
        void Eliminar(Guid id);
        IEnumerable<AdquirenteBuscarCommand> ProcurarPorNome(string texto);
        AdquirenteBuscarCommand ProcurarPorId(Guid id);

        IEnumerable<CartaoBandeira> RecuperarTodasBandeiras();
        /// <summary>
        /// Scoped by a byte empresaId rather than a Guid; yields AdquirenteMeio items.
        /// </summary>
        IEnumerable<AdquirenteMeio> RecuperarTodosPOS(byte empresaId);
        Adquirente RecuperarPorNomeRede(string nomeRede);

        AdquirentePlano ObterPlanoPorId(Guid id);
        void InserirPlano(AdquirentePlano adquirentePlano);
        void AtualizarPlano(AdquirentePlano adquirentePlano);
        IEnumerable<AdquirentePlano> ObterPlanosPorAdquirenteId(Guid adquirenteId);

        void EliminarAdquirentePlano(AdquirentePlano plano);
        /// <summary>
        /// Returns an AdquirenteMeio, whereas RecuperarPorNomeRede returns an Adquirente for the
        /// same kind of key.
        /// </summary>
        AdquirenteMeio  RecuperarTefPorNomeRede(string nomeRede);
        public CartaoBandeira RecuperarBandeiraPorNomeBandeira(string nomeBandeira);
        Adquirente RecuperarAdquirentePorMeioId(Guid adquirenteMeioId);
    }
}
