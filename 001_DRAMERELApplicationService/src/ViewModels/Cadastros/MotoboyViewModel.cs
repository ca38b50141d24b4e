/*
 * Holds a delivery rider's name, phone and document as plain strings of its own, not through a
 * shared person record; each new instance gets a fresh random Guid.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Cadastros
{
    /// <summary>
    /// Delivery rider; Cpf is the bare document text.
    /// </summary>
    public class MotoboyViewModel
    {
        public MotoboyViewModel()
        {
            Id = Guid.NewGuid();
        }

        [Key]
        public Guid Id { get; set; }
        public string Nome { get; set; }
        public string Cpf { get; set; }
        public string Telefone { get; set; }
        public string Observacao { get; set; }
    }
}
