/*
 * Links one supplier, by Guid, to one company, by its byte id. Its only constructor requires its
 * own Id and both keys.
 */
using DRAMEREL.Domain.Model;

namespace DRAMEREL.Domain.Cadastros.Entities
{
    public class FornecedorConfidencial : Entity
    {
        public FornecedorConfidencial(Guid id, Guid fornecedorId, byte empresaId)
        {
            Id = id;
            FornecedorId = fornecedorId;
            EmpresaId = empresaId;
        }

        #region Propriedades
        public Guid FornecedorId { get; private set; }
        public byte EmpresaId { get; private set; }
        #endregion

        #region EntityFramework
        public virtual Fornecedor Fornecedor { get; set; }
        public virtual Empresa Empresa { get; set; }
        #endregion
    }
}
