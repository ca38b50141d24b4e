/*
 * Persistence contract for clinic appointments and their attachments. Appointments are fetched by
 * id, by client or by patient. Consulta takes a filter command and returns
 * ConsultaAtendimentoCommand rows. Attachments have their own insert, update and delete calls.
 */
using System;
using System.Collections.Generic;
using DRAMEREL.Domain.Clinica.Commands.AtendimentoCommands;
using DRAMEREL.Domain.Clinica.Entities;

namespace DRAMEREL.Domain.Clinica.Repositories
{
    public interface IAtendimentoRepository
    {
        void Inserir(Atendimento atendimento);
        void Atualizar(Atendimento atendimento);
        void Eliminar(Atendimento atendimento);
        Atendimento RecuperarPorId(Guid id);
        IEnumerable<Atendimento> RecuperarPorClienteId(Guid clienteId);
        IEnumerable<Atendimento> RecuperarPorPacienteId(Guid pacienteId);
        List<ConsultaAtendimentoCommand> Consulta(ConsultaAtendimentoFiltroCommand filtro);
        void EliminarAnexo(AtendimentoAnexo anexo);
        void AtualizarAnexo(AtendimentoAnexo anexo);
        void InserirAnexo(AtendimentoAnexo anexo);
    }
}
