/*
 * Product id and weight of a cut; private setters and no constructor leave new instances at
 * Guid.Empty and zero.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Receitas.Commands.DesossaCommands
{
    public class DesossaCorteCommand
    {
        public Guid ProdutoId { get; private set; }

        public decimal Peso { get; private set; }
    }
}
