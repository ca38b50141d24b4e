/*
 * Defines a configurable status that a service order can move through: a description, the
 * EStatusOrdemServico category it maps to, an average duration, a display colour and a soft-delete
 * flag. The nested Factory builds three fixed statuses with hard-coded ids, so code can refer to
 * them without a lookup. Each getter returns a fresh instance, so two reads give different objects
 * with equal values. Eliminar is the only way to set Eliminado, which starts false.
 */
using DRAMEREL.Domain.ControleOrdemServico.Enums;
using DRAMEREL.Domain.Model;
using System;
using System.Collections.Generic;
using System.Drawing;


namespace DRAMEREL.Domain.ControleOrdemServico.Entities
{
    public class OrdemServicoStatus
    {
        #region Entity
        protected OrdemServicoStatus()
        {

        }
        #endregion

        #region Construtores
        public OrdemServicoStatus(Guid id, string descricao, EStatusOrdemServico status, TimeSpan tempoMedio, string corStatus)
        {
            Id = id;
            Descricao = descricao;
            Status = status;
            TempoMedio = tempoMedio;
            CorStatus = corStatus;
        }
        #endregion

        #region Atributos
        public Guid Id { get; private set; }
        public string Descricao { get; private set; }
        public EStatusOrdemServico Status { get; private set; }
        public TimeSpan TempoMedio { get; private set; }
        public bool Eliminado { get; private set; }
        public string CorStatus { get; private set; }
        #endregion

        #region Inner Class
        public static class Factory
        {
            public static OrdemServicoStatus Estorno
            {
                // TempoMedio is new TimeSpan(), which is zero. CorStatus stores the
                // Color.ToString() text, for example "Color [IndianRed]", not a hex code.
                get => new OrdemServicoStatus(Guid.Parse("1220b430-6bfc-4156-b395-084a3d79c4ca"), "ESTORNO FECHAMENTO", EStatusOrdemServico.Pendente, new TimeSpan(), Color.IndianRed.ToString());
            }

            public static OrdemServicoStatus Executando
            {
                get => new OrdemServicoStatus(Guid.Parse("5c2258f3-3849-4832-9323-5dad33dd15ff"), "EXECUTANDO", EStatusOrdemServico.Execucao, new TimeSpan(), Color.GreenYellow.ToString());
            }

            public static OrdemServicoStatus Fechamento
            {
                get => new OrdemServicoStatus(Guid.Parse("e9f51915-324c-417f-96f2-1758b079c33f"), "FECHAMENTO", EStatusOrdemServico.Concluido, new TimeSpan(), Color.Transparent.ToString());
            }
        }
        #endregion

        #region Navegadores
        public ICollection<OrdemServicoEvento> Eventos { get; set; }
        #endregion

        internal void Eliminar()
        {
            Eliminado = true;
        }
    }
}
