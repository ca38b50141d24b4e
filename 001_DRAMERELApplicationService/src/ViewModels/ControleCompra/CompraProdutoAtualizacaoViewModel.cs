/*
 * Declares a SolicitarCusto event that the private cost calculation raises before it returns an
 * average cost. Also has a Validar property that returns true.
 */
using System;

namespace DRAMEREL.ApplicationService.ViewModels.ControleCompra
{
    public class CompraProdutoAtualizacaoViewModel
    {
        public event EventHandler<CompraProdutoViewModel> SolicitarCusto;

        private decimal PrecoCusto => CalcularPrecoCusto();

        private decimal CalcularPrecoCusto()
        {
            CompraProdutoViewModel argumentos = null;
            SolicitarCusto?.Invoke(this, argumentos);
            return argumentos.PrecoCustoMedio;            
        }

        public bool Validar => true;        
    }
}
