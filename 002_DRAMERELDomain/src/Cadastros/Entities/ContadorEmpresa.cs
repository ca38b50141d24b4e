/*
 * Link row that joins a Contador (by Guid) to an Empresa (by byte Id, so 0 to 255). It has no Id
 * of its own and does not derive from Entity.
 */
namespace DRAMEREL.Domain.Cadastros.Entities
{
    public class ContadorEmpresa
    {
        protected ContadorEmpresa() { }

        public ContadorEmpresa(byte empresaId, Guid contadorId)
        {
            EmpresaId = empresaId;
            ContadorId = contadorId;
        }

        public byte EmpresaId { get; private set; }
        public Guid ContadorId { get; private set; }

        public virtual Contador Contador { get; set; }
        public virtual Empresa Empresa { get; set; }
    }
}
