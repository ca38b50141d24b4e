/*
 * Report layout with a type, a description and REPX content. LayoutRelatorioScope checks its
 * validity, and the outcome is kept in ValidationResult.
 */
using DRAMEREL.Domain.Configuracao.Enums;
using DRAMEREL.Domain.Configuracao.Scopes;
using DRAMEREL.Domain.Model;
using System;

namespace DRAMEREL.Domain.Configuracao.Entities
{
    public  class LayoutRelatorio : Entity
    {
        protected LayoutRelatorio() { }

        public LayoutRelatorio(Guid id, ETipoLayoutRelatorio tipo, string descricao, string repx)
        {
            Id = id;
            Tipo = tipo;
            Descricao = descricao;
            REPX = repx;
        }

        public ETipoLayoutRelatorio Tipo { get; private set; }
        public string Descricao { get; private set; }
        public string REPX { get; private set; }

        /// <summary>
        /// Fails when REPX or Descricao is null, when Descricao exceeds 150 characters, or when
        /// Tipo is not a declared enum member.
        /// </summary>
        public override bool EhValido()
        {
            var validation = new LayoutRelatorioScope();

            ValidationResult = validation.Validate(this);
            return ValidationResult.IsValid;
        }
    }
}
