/*
 * Links an adquirente to a card brand id and carries that pairing's plans; the constructor gives a
 * new Guid and an empty, non-null Planos list.
 */
using System;
using System.Collections.Generic;

namespace DRAMEREL.ApplicationService.ViewModels.Valores
{
    public class AdquirenteBandeiraViewModel
    {
        public AdquirenteBandeiraViewModel()
        {
            Id = Guid.NewGuid();
            Planos = new List<AdquirenteBandeiraPlanoViewModel>();
        }

        public Guid Id { get; set; }
        public Guid AdquirenteId { get; set; }
        public byte CartaoBandeiraId { get; set; }
        public List<AdquirenteBandeiraPlanoViewModel> Planos { get; set; }
    }
}
