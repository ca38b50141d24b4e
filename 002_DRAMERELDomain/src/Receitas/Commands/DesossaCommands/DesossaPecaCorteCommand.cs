/*
 * Cut line shared by piece templates and boning runs. The template handlers read Porcentagem,
 * while InserirDesossa reads ProdutoId and Peso for quantity and cost share.
 */
using DRAMEREL.Domain.Core.Commands;
using System;

namespace DRAMEREL.Domain.Receitas.Commands.DesossaCommands
{
    public class DesossaPecaCorteCommand
    {
        public DesossaPecaCorteCommand(Guid produtoId, decimal porcentagem, decimal peso)
        {
            ProdutoId = produtoId;
            Porcentagem = porcentagem;
            Peso = peso;
        }

        public Guid ProdutoId { get; protected set; }
        public decimal Porcentagem { get; protected set; }
        public decimal Peso { get; private set; }
    }
}
