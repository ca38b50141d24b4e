/*
 * Describes a conditional operation for a client, user, company and employee. It carries an
 * operation kind, item lines, a linked sale, and a nested CondicionalViewModel in
 * OperacaoRestante. Each new instance gets a fresh Guid as Id, and Itens starts empty.
 */
using DRAMEREL.ApplicationService.ViewModels.Pedido;
using DRAMEREL.Domain.ControleCondicional.Enums;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.ControleCondicional
{
    public class CondicionalViewModel
    {
        public Guid Id { get; set; } = Guid.NewGuid();
        public Guid ClienteId { get; set; }
        public Guid UsuarioId { get; set; }
        public byte EmpresaId { get; set; }
        public Guid FuncionarioId { get; set; }
        public EOperacaoCondicional Operacao { get; set; }
        public List<CondicionalItemViewModel> Itens { get; set; } = new List<CondicionalItemViewModel>();
        public VendaViewModel Venda { get; set; }
        public CondicionalViewModel OperacaoRestante { get; set; }
    }
}
