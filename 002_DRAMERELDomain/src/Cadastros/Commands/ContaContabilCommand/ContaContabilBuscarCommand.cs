/*
 * A plain Id and NomeConta pair with public setters and no base class.
 */
using System;

namespace DRAMEREL.Domain.Cadastros.Commands.ContaContabilCommand
{
    public class ContaContabilBuscarCommand
    {
        public Guid Id { get; set; }
        public string NomeConta { get; set; }
        
    }
}
