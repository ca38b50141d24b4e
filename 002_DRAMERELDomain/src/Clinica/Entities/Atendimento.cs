/*
 * Represents one attendance record that ties a client, a patient and a financial entry
 * (Lancamento) together with its prontuario text and a flag saying whether attachments exist. The
 * scalar ids are set in the constructor and changed afterwards only through the internal Atualizar
 * methods. The virtual navigation properties and the Anexos collection stay publicly settable.
 */
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Global.Entities;
using DRAMEREL.Domain.Model;
using System;
using System.Collections;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Clinica.Entities
{
    public class Atendimento : Entity
    {
        protected Atendimento()
        {

        }

        public Atendimento(Guid id, Guid clienteId, Guid pacienteId, Guid lancamentoId, string prontuario, bool temAnexo)
        {
            Id = id;
            ClienteId = clienteId;
            PacienteId = pacienteId;
            LancamentoId = lancamentoId;
            Prontuario = prontuario;
            TemAnexo = temAnexo;
        }


        public Guid ClienteId { get; private set; }
        public Guid PacienteId { get; private set; }
        public Guid LancamentoId { get; private set; }
        public string Prontuario { get; private set; }
        public bool TemAnexo { get; private set; }

        public virtual Cliente Cliente { get; set; }
        public virtual Paciente Paciente { get; set; }
        public virtual Lancamento Lancamento { get; set; }
        public virtual ICollection<AtendimentoAnexo> Anexos { get; set; }

        /// <summary>
        /// Internal, so only code in the same assembly can reassign the client, patient or
        /// prontuario. LancamentoId and TemAnexo have no updater and keep their constructor values.
        /// </summary>
        internal void AtualizarClienteId(Guid clienteId)
        {
            ClienteId = clienteId;
        }

        internal void AtualizarPacienteId(Guid pacienteId)
        {
            PacienteId = pacienteId;
        }

        internal void AtualizarProntuario(string prontuario)
        { 
            Prontuario = prontuario;
        }
    }
}
