/*
 * Holds a city with its state and IBGE code, keyed by Id.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// City with its state and IBGE code.
    /// </summary>
    public class CidadeViewModel
    {
        public CidadeViewModel()
        {
            // Each new instance gets a fresh Guid; a mapper or binder that sets Id later replaces
            // it.
            Id = Guid.NewGuid();
        }

        [Key]
        public Guid Id { get; set; }
        public string NomeCidade { get; set; }
        public string Uf { get; set; }
        public string CodigoIbge { get; set; }
    }
}
