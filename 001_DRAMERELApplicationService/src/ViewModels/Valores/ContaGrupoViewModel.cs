/*
 * Describes one account group: name, operation type, ledger account, optional parent id, group and
 * accounting kinds, sort order, level and whether movements are shown. Each new instance gets a
 * fresh Guid.
 */
using DRAMEREL.Domain.Valores.Enums;
using System;
using System.ComponentModel.DataAnnotations;

namespace DRAMEREL.ApplicationService.ViewModels.Valores
{
    public class ContaGrupoViewModel
    {
        public ContaGrupoViewModel()
        {
            Id = Guid.NewGuid();
        }

        [Key]
        public Guid Id { get; set; }        
        public string NomeGrupo { get; set; }
        public string TipoOperacao { get; set; }
        public string ContaContabil { get; set; }        
        public bool Ativo { get; set; }
        public Guid? ContaGrupoPaiId { get; set; }
        public ETipoGrupoFinanceiro TipoGrupo { get; set; }
        public short Ordem { get; set; }
        public ETipoContabil TipoContabil { get; set; }
        public short Nivel { get; set; }
        public bool VisualizaMovimento { get; set; }
    }
}
