/*
 * Persistence contract for SpcConsulta: insert, update, and single-record lookup by a document
 * string.
 */
using DRAMEREL.Domain.Spc.Entities;

namespace DRAMEREL.Domain.Spc.Repositories
{
    public interface ISpcConsultaRepository
    {
        void Inserir(SpcConsulta consulta);
        void Atualizar(SpcConsulta consulta);
        SpcConsulta RecuperarPorDocumento(string documento);
    }

}
