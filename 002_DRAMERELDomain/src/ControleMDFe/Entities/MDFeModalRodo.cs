/*
 * Links an MDFe to the MDFeVeiculo it uses by their two ids. The protected constructor leaves
 * instances without ids to derived types or reflection-based tools.
 */
using System;

namespace DRAMEREL.Domain.ControleMDFe.Entities
{
    public class MDFeModalRodo
    {
        protected MDFeModalRodo() { }
        public MDFeModalRodo(Guid mDFeId, Guid veiculoId)
        {
            MDFeId = mDFeId;
            VeiculoId = veiculoId;
        }

        public Guid MDFeId { get; private set; }
        public Guid VeiculoId { get; private set; }

        public virtual MDFeVeiculo Veiculo { get; set; }
        public virtual MDFe MDFe { get; set; }
    }
}
