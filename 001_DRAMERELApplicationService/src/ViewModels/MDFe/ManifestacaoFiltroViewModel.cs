/*
 * Filter criteria for listing manifestation records. It holds an optional date range displayed as
 * dd/MM/yyyy, supplier text, status, note number, company and two flags.
 */
using System;
using System.ComponentModel.DataAnnotations;
using DRAMEREL.Domain.Manifesto.Enums;

namespace DRAMEREL.ApplicationService.ViewModels.MDFe;

public class ManifestacaoFiltroViewModel
{
    public bool CompraLancada { get; set; }

    [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
    public DateTime? DataInicial { get; set; }
    [DisplayFormat(DataFormatString = "dd/MM/yyyy")]
    public DateTime? DataFinal { get; set; }
    public string Fornecedor { get; set; }
    /// <summary>
    /// Non-nullable enum, so when unset it holds the enum's zero value rather than null.
    /// </summary>
    public EManifestoStatusDocumento StatusManifestacao { get; set; }
    public string NumeroNota { get; set; }
    public byte EmpresaId { get; set; }
    public bool VisualizaFornecedorConfidencial { get; set; }

}
