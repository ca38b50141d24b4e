using DRAMEREL.ApplicationService.ViewModels.Valores;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios.Valores
{
    /// <summary>
    /// A customer's receipt: the due entries being received and the payments that cover them.
    /// Payments are added one by one through AdicionarPagamento.
    /// </summary>
    public class RecebimentoClienteViewModel
    {
        private readonly List<PagamentoViewModel> _pagamentos = new List<PagamentoViewModel>();

        public RecebimentoClienteViewModel(Guid pessoaId, List<FinanceiroPendenteViewCommand> vencimentos)
        {
            PessoaId = pessoaId;
            Vencimentos = vencimentos ?? new List<FinanceiroPendenteViewCommand>();
        }

        public Guid LancamentoId { get; set; }
        public Guid PessoaId { get; set; }

        [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
        public DateTime DataLancamento { get; set; }

        [DisplayFormat(DataFormatString = "HH:mm")]
        public DateTime HoraLancamento { get; set; }

        public List<FinanceiroPendenteViewCommand> Vencimentos { get; set; }

        public IReadOnlyCollection<PagamentoViewModel> Pagamentos => _pagamentos;

        /// <summary>
        /// What the entries come to with interest, fine and discount applied.
        /// </summary>
        [DisplayFormat(DataFormatString = "n2")]
        public decimal TotalReceber => Vencimentos.Sum(x => x.TotalCorrigido);

        public void AdicionarPagamento(PagamentoViewModel pagamento)
        {
            _pagamentos.Add(pagamento);
        }
    }
}
