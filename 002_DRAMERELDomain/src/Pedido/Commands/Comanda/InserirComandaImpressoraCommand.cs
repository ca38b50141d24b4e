/*
 * Request to register a comanda printer with its address, company, separate-item printing flag and
 * product groups. Grupos starts empty and, since its setter is private, is filled through the list
 * itself.
 */
using DRAMEREL.Domain.Core.Commands;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Pedido.Commands.Comanda
{
    public class InserirComandaImpressoraCommand : Command
    {
        public InserirComandaImpressoraCommand(Guid id, String impressora, string endereco, byte empresaId, bool imprimirItensSeparado)
        {
            Id = id;
            Impressora = impressora;
            Endereco = endereco;
            EmpresaId = empresaId;
            ImprimirItensSeparado = imprimirItensSeparado;
            Grupos = new List<ImpressoraComandaGrupoCommand>();
        }

        public Guid Id { get; private set; }
        public byte EmpresaId { get; private set; }
        public String Impressora { get; private set; }
        public String Endereco { get; private set; }
        public bool ImprimirItensSeparado { get; private set; }
        public List<ImpressoraComandaGrupoCommand> Grupos { get; private set; }
    }
}
