using DRAMEREL.ApplicationService.ViewModels.Cadastros;
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.Relatorios
{
    /// <summary>
    /// New sale prices of one product in one company, one per price table; the service turns it
    /// into ProdutoAtualizarPrecoVendaCommand and reads only TabelaPrecoId and PrecoVenda of each
    /// price.
    /// </summary>
    public class ProdutoAtualizarPrecoVendaViewModel
    {
        public Guid UsuarioId { get; set; }
        public Guid ProdutoId { get; set; }
        public byte EmpresaId { get; set; }
        public decimal Estoque { get; set; }
        public List<ProdutoTabelaPrecoValorViewModel> Precos { get; set; } = new List<ProdutoTabelaPrecoValorViewModel>();
    }
}
