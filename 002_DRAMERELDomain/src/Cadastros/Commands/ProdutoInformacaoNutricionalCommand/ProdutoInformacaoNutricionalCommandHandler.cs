/*
 * Applies insert, update and delete commands for product nutrition records through the repository
 * and the unit of work inherited from CommandHandler. Insert and update build a
 * ProdutoInformacaoNutricional from all nineteen command values. An invalid entity is reported
 * through notifications and the handler returns; a valid one is persisted and committed. Delete
 * loads the record by id and removes it. Any failed Commit is followed by Rollback, and no event
 * is raised on success.
 */
namespace DRAMEREL.Domain.Cadastros.Commands.ProdutoInformacaoNutricionalCommand;

using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.Repositories;
using DRAMEREL.Domain.CommandHandlers;
using DRAMEREL.Domain.Core.Bus;
using DRAMEREL.Domain.Core.Events;
using DRAMEREL.Domain.Core.Notifications;
using DRAMEREL.Domain.Interfaces;

public class ProdutoInformacaoNutricionalCommandHandler : CommandHandler,
        IHandler<InserirProdutoInformacaoNutricionalCommand>,
        IHandler<AtualizarProdutoInformacaoNutricionalCommand>,
        IHandler<EliminarProdutoInformacaoNutricionalCommand>
{
    private IProdutoInformacaoNutricionalRepository _repository;

    public ProdutoInformacaoNutricionalCommandHandler(IProdutoInformacaoNutricionalRepository repository, IUnitOfWork uow, IBus bus,
        IDomainNotificationHandler<DomainNotification> notifications) : base(uow, bus, notifications)
    {
        _repository = repository;
    }

    public void Handle(InserirProdutoInformacaoNutricionalCommand message)
    {
        // The arguments must stay in the entity constructor's order. Many neighbouring parameters
        // are strings, so a swapped pair would still compile and store values in the wrong fields.
        var nutricional = new ProdutoInformacaoNutricional(message.Id, message.CodigoNutricional, message.Descricao, message.Quantidade, message.UnidadePorcao,
        message.ParteInteiraMedCaseira, message.ParteDecimalMedCaseira, message.MedCaseiraUtilizada, message.ValorEnergetico, message.Carboidratos,
        message.Proteinas, message.GordurasTotais, message.GordurasSaturadas, message.GordurasTrans, message.FibraAlimentar,
        message.Sodio, message.Lactose, message.Galactose, message.ImprimirLactoseGalactose);

        // Returning here keeps an invalid record out of the repository, so Commit is never
        // reached.
        if (!ValidarInformacaoNutricional(nutricional))
            return;

        _repository.Inserir(nutricional);

        // If Commit reports failure, Rollback discards the staged insert.
        if (!Commit())
        {
            Rollback();
        }
    }

    private bool ValidarInformacaoNutricional(ProdutoInformacaoNutricional nutricional)
    {
        if (nutricional.EhValido())
            return true;

        // The entity's ValidationResult is turned into domain notifications, which is the only
        // feedback on failure because Handle returns void.
        NotificarValidacoesErro(nutricional.ValidationResult);
        return false;
    }

    public void Handle(AtualizarProdutoInformacaoNutricionalCommand message)
    {
        // Builds a complete replacement entity rather than changing a loaded one, so every field
        // in the command overwrites the stored record.
        var nutricional = new ProdutoInformacaoNutricional(message.Id, message.CodigoNutricional, message.Descricao, message.Quantidade, message.UnidadePorcao,
         message.ParteInteiraMedCaseira, message.ParteDecimalMedCaseira, message.MedCaseiraUtilizada, message.ValorEnergetico, message.Carboidratos,
         message.Proteinas, message.GordurasTotais, message.GordurasSaturadas, message.GordurasTrans, message.FibraAlimentar,
         message.Sodio, message.Lactose, message.Galactose, message.ImprimirLactoseGalactose);

        if (!ValidarInformacaoNutricional(nutricional))
            return;

        _repository.Atualizar(nutricional);

        if (!Commit())
        {
            Rollback();
        }
    }
    public void Handle(EliminarProdutoInformacaoNutricionalCommand message)
    {
        // The record is looked up by the command's id and then passed straight to Eliminar.
        var nutricional = _repository.RecuperarPorId(message.Id);

        _repository.Eliminar(nutricional);

        if (!Commit())
        {
            Rollback();
        }
    }
}
