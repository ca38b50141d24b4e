using System;

namespace DRAMEREL.ApplicationService.ViewModels.ControleOrdemServico
{
    /// <summary>
    /// A kind of object service orders are made for (a vehicle, an appliance...).
    /// </summary>
    public class ObjetoViewModel
    {
        public Guid Id { get; set; }
        public string NomeObjeto { get; set; }
        public bool Ativo { get; set; }
    }
}
