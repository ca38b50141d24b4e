/*
 * Declares transaction control and change saving; Commit and SaveChanges report their outcome as a
 * CommandResponse.
 */
using DRAMEREL.Domain.Core.Commands;

namespace DRAMEREL.Domain.Interfaces;

public interface IUnitOfWork
{
    bool HasOpenTransaction();
    void BeginTransaction();

    CommandResponse Commit();
    void Rollback();

    CommandResponse SaveChanges();
}
