/*
 * Holds a driver linked to an MDFe by MDFeId, with a name and a Cpf typed as the CPFCNPJ value
 * object rather than a string.
 */
using DRAMEREL.Domain.Cadastros.ValueObject;
using System;

namespace DRAMEREL.Domain.ControleMDFe.Entities
{
    public class MDFeCondutor
    {
        public Guid Id { get; private set; }
        public Guid MDFeId { get; private set; }
        public string Nome { get; private set; }
        public CPFCNPJ Cpf { get; private set; }
    }
}
