/*
 * Input for starting a new inventory.
 */
using DRAMEREL.Domain.Autenticacao;
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.ControleInventario;

public class NovoInventarioViewModel
{
    /// <summary>
    /// Sets nothing, so EmpresaId is 0 and DataInventario is default(DateTime) until the caller
    /// fills them.
    /// </summary>
    public NovoInventarioViewModel()
    {

    }
    public byte EmpresaId { get; set; }

    [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
    public DateTime DataInventario { get; set; }
    public Guid FuncionarioId { get; set; }

}
