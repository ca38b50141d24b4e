/*
 * Defines the account group record that classifies financial values. Each group carries a name, an
 * operation code, an accounting type and a place in a parent/child hierarchy, and EhValido checks
 * it through ContaGrupoScope. A nested static factory supplies a fixed set of predefined groups.
 * Each one pairs a method that returns a hard-coded Guid with a method that builds an unsaved
 * instance under that same Guid. Financeiro.NovoFinanceiro reads several of these ids to pick a
 * default group for each payment kind, so those Guid strings must stay the same once records point
 * at them.
 */
using DRAMEREL.Domain.Model;
using DRAMEREL.Domain.Valores.Enums;
using DRAMEREL.Domain.Valores.Scopes;
using System;
using System.Collections.Generic;

namespace DRAMEREL.Domain.Valores.Entities
{
    /// <summary>
    /// The only ways to set this group's own data are the public constructor and the nested
    /// factory, because every data property has a private setter. The navigation properties further
    /// down have public setters.
    /// </summary>
    public class ContaGrupo : Entity
    {
        /// <summary>
        /// Outside code can't call this protected constructor, but the nested factory can. It
        /// leaves every field at its default until the factory's object initializer fills it.
        /// </summary>
        protected ContaGrupo() { }
        /// <summary>
        /// Copies each argument straight to its property with no checks, so call EhValido
        /// afterwards to apply the validation rules. ordem and nivel arrive as short and are
        /// widened to the int properties, so any short value fits.
        /// </summary>
        public ContaGrupo(Guid id, string nomeGrupo, string tipoOperacao, string contaContabil, bool ativo,
            Guid? contaGrupoPaiId, ETipoGrupoFinanceiro tipoGrupo, short ordem, ETipoContabil tipoContabil, short nivel, bool visualizaMovimento)
        {
            Id = id;
            NomeGrupo = nomeGrupo;
            TipoOperacao = tipoOperacao;
            ContaContabil = contaContabil;
            Ativo = ativo;
            // A null contaGrupoPaiId makes this a top-level group with no parent.
            ContaGrupoPaiId = contaGrupoPaiId;
            TipoGrupo = tipoGrupo;
            Ordem = ordem;
            TipoContabil = tipoContabil;
            Nivel = nivel;
            VisualizaMovimento = visualizaMovimento;
        }

        public string NomeGrupo { get; private set; }
        public string TipoOperacao { get; private set; }
        public string ContaContabil { get; private set; }
        public bool Ativo { get; private set; }
        public Guid? ContaGrupoPaiId { get; private set; }
        public ETipoGrupoFinanceiro TipoGrupo { get; private set; }
        public int Ordem { get; private set; }
        public ETipoContabil TipoContabil { get; private set; }
        public int Nivel { get; private set; }
        public bool VisualizaMovimento { get; private set; }

        /// <summary>
        /// ContaGrupoPai is the object behind ContaGrupoPaiId, and ContaGrupoFilhos is the reverse
        /// side of the same hierarchy. Neither constructor initialises either of them, so both are
        /// null on a freshly built instance.
        /// </summary>
        public virtual ContaGrupo ContaGrupoPai { get; set; }
        public virtual ICollection<ContaGrupo> ContaGrupoFilhos { get; set; }

        /// <summary>
        /// These hold the values and flow values booked under this group. Like every collection in
        /// this class, both constructors leave them null.
        /// </summary>
        public virtual ICollection<FinanceiroValor> FinanceiroValores { get; set; }
        public virtual ICollection<FinanceiroValorFluxo> FinanceiroValorFluxos { get; set; }
        /// <summary>
        /// MarketPlaceFretes and MarketPlaceComissoes are separate collections of the same
        /// MarketPlace type, and nothing in this class fills either one.
        /// </summary>
        public virtual ICollection<ControleMarketPlace.Entities.MarketPlace> MarketPlaceFretes { get; set; }
        public virtual ICollection<ControleMarketPlace.Entities.MarketPlace> MarketPlaceComissoes { get; set; }

        /// <summary>
        /// Builds a fresh ContaGrupoScope on each call and stores its result in ValidationResult,
        /// replacing any earlier result, then returns IsValid. Callers can read the individual
        /// errors from ValidationResult afterwards.
        /// </summary>
        public override bool EhValido()
        {
            var scope = new ContaGrupoScope();
            ValidationResult = scope.Validate(this);
            return ValidationResult.IsValid;
        }

        /// <summary>
        /// Because this static class is nested inside ContaGrupo, its object initializers can use
        /// the protected constructor and the private setters, which outside code can't. Each
        /// builder returns a new, unsaved instance on every call, so two calls give two distinct
        /// objects that share one Id.
        /// </summary>
        public static class ContaGrupoFatory
        {
            /// <summary>
            /// Each Id method parses a fixed Guid string on every call, so the value is the same
            /// across calls and runs. ContaGrupoVendaVista().Id returns this same Guid, and
            /// Financeiro uses it as the default group for cash values.
            /// </summary>
            public static Guid VendasVistaId() => new Guid("5db5e1ec-50a1-41aa-b38a-5949566fbb65");
            /// <summary>
            /// Each predefined group sets only Id, NomeGrupo, TipoOperacao, TipoGrupo,
            /// TipoContabil, VisualizaMovimento and Ativo. ContaContabil and ContaGrupoPaiId stay
            /// null and Ordem and Nivel stay 0, so every one of these is a top-level Lancamento
            /// group with no ContaContabil.
            /// </summary>
            public static ContaGrupo ContaGrupoVendaVista() => new ContaGrupo()
            {
                Id = VendasVistaId(),
                NomeGrupo = "VENDAS VISTA",
                TipoOperacao = "C",
                TipoGrupo = ETipoGrupoFinanceiro.Lancamento,
                TipoContabil = ETipoContabil.Receita,
                VisualizaMovimento = true,
                Ativo = true
            };

            public static Guid DepositoId() => new Guid("84eeda6c-fb30-4dc0-8518-320bb4eaa21a");
            /// <summary>
            /// Deposito pairs operation code "D" with TipoContabil Ativo, while the sales groups
            /// that follow pair "C" with Receita.
            /// </summary>
            public static ContaGrupo Deposito() => new ContaGrupo()
            {
                Id = DepositoId(),
                NomeGrupo = "DEPÓSITO",
                TipoOperacao = "D",
                TipoGrupo = ETipoGrupoFinanceiro.Lancamento,
                TipoContabil = ETipoContabil.Ativo,
                VisualizaMovimento = true,
                Ativo = true
            };

            /// <summary>
            /// Financeiro.NovoFinanceiro uses this group as the default for cheque values when no
            /// grupoId is given.
            /// </summary>
            public static Guid VendasChequeId() => new Guid("e9b7914e-a86e-4951-9b95-33e237294e88");
            public static ContaGrupo ContaGrupoVendaCheque() => new ContaGrupo()
            {
                Id = VendasChequeId(),
                NomeGrupo = "VENDAS NO CHEQUE",
                TipoOperacao = "C",
                TipoGrupo = ETipoGrupoFinanceiro.Lancamento,
                TipoContabil = ETipoContabil.Receita,
                VisualizaMovimento = true,
                Ativo = true
            };

            /// <summary>
            /// Financeiro.NovoFinanceiro uses this id as the default group for bank and prazo
            /// values whenever the Financeiro is not a Despesa.
            /// </summary>
            public static Guid VendasPrazoId() => new Guid("e47a9116-ceed-4c51-b8e9-9086691bf5f6");
            public static ContaGrupo ContaGrupoVendaPrazo() => new ContaGrupo()
            {
                Id = VendasPrazoId(),
                NomeGrupo = "VENDAS A PRAZO",
                TipoOperacao = "C",
                TipoGrupo = ETipoGrupoFinanceiro.Lancamento,
                TipoContabil = ETipoContabil.Receita,
                VisualizaMovimento = true,
                Ativo = true
            };

            public static Guid VendasBancarioId() => new Guid("8635dd8c-8a06-4dfd-8f86-8598fd342801");
            public static ContaGrupo ContaGrupoVendaBancario() => new ContaGrupo()
            {
                Id = VendasBancarioId(),
                NomeGrupo = "VENDAS BANCARIO",
                TipoOperacao = "C",
                TipoGrupo = ETipoGrupoFinanceiro.Lancamento,
                TipoContabil = ETipoContabil.Receita,
                VisualizaMovimento = true,
                Ativo = true
            };

            /// <summary>
            /// This is the default group for all four card types in Financeiro.NovoFinanceiro,
            /// which reads it through ContaGrupoVendaCartao().Id.
            /// </summary>
            public static Guid VendasCartaoId() => new Guid("4a72997b-590a-4248-afa7-3c90c30e54b5");
            public static ContaGrupo ContaGrupoVendaCartao() => new ContaGrupo()
            {
                Id = VendasCartaoId(),
                NomeGrupo = "VENDAS CARTÕES",
                TipoOperacao = "C",
                TipoGrupo = ETipoGrupoFinanceiro.Lancamento,
                TipoContabil = ETipoContabil.Receita,
                VisualizaMovimento = true,
                Ativo = true
            };

            public static Guid RecargaCelularId() => new Guid("b6b13b2e-d600-4272-aedf-31a616b785ac");
            public static ContaGrupo ContaGrupoRecargaCelular() => new ContaGrupo()
            {
                Id = RecargaCelularId(),
                NomeGrupo = "RECARGA DE CELULARES",
                TipoOperacao = "C",
                TipoGrupo = ETipoGrupoFinanceiro.Lancamento,
                TipoContabil = ETipoContabil.Receita,
                VisualizaMovimento = true,
                Ativo = true
            };

            /// <summary>
            /// This is the Despesa counterpart of VendasPrazoId: NovoFinanceiro picks it for the
            /// bank and prazo values of a Despesa. The stored NomeGrupo is "FORNECEDORES", which
            /// differs from the method name.
            /// </summary>
            public static Guid ComprasId() => new Guid("2853568d-8cba-4196-82db-6fb8124ab464");
            public static ContaGrupo ContaGrupoCompras() => new ContaGrupo()
            {
                Id = ComprasId(),
                NomeGrupo = "FORNECEDORES",
                TipoOperacao = "D",
                TipoGrupo = ETipoGrupoFinanceiro.Lancamento,
                TipoContabil = ETipoContabil.Despesa,
                VisualizaMovimento = true,
                Ativo = true
            };

            /// <summary>
            /// Sangria and Suprimento are both TipoContabil Ativo and differ only in operation
            /// code, "D" here and "C" for Suprimento.
            /// </summary>
            public static Guid SangriaId() => new Guid("9029626f-915e-4607-b04a-928bea46eff6");
            public static ContaGrupo ContaGrupoSangria() => new ContaGrupo()
            {
                Id = SangriaId(),
                NomeGrupo = "SANGRIA",
                TipoOperacao = "D",
                TipoGrupo = ETipoGrupoFinanceiro.Lancamento,
                TipoContabil = ETipoContabil.Ativo,
                VisualizaMovimento = true,
                Ativo = true
            };

            public static Guid SuprimentoId() => new Guid("0183b472-4f4c-4d0b-9a96-89a35f7345da");
            public static ContaGrupo ContaGrupoSuprimento() => new ContaGrupo()
            {
                Id = SuprimentoId(),
                NomeGrupo = "SUPRIMENTO",
                TipoOperacao = "C",
                TipoGrupo = ETipoGrupoFinanceiro.Lancamento,
                TipoContabil = ETipoContabil.Ativo,
                VisualizaMovimento = true,
                Ativo = true
            };

            /// <summary>
            /// Multa and Juros are both "C" groups with TipoContabil Receita, like the sales
            /// groups.
            /// </summary>
            public static Guid MultaId() => new Guid("308044b8-45e9-4b72-a73f-618dc876fca1");
            public static ContaGrupo ContaGrupoMulta() => new ContaGrupo()
            {
                Id = MultaId(),
                NomeGrupo = "MULTA RECEBIMENTO EM ATRASO",
                TipoOperacao = "C",
                TipoGrupo = ETipoGrupoFinanceiro.Lancamento,
                TipoContabil = ETipoContabil.Receita,
                VisualizaMovimento = true,
                Ativo = true
            };

            public static Guid JurosId() => new Guid("a445f450-1aa1-4986-a238-eb39e293e67b");
            public static ContaGrupo ContaGrupoJuros() => new ContaGrupo()
            {
                Id = JurosId(),
                NomeGrupo = "JUROS RECEBIMENTO DE VENDA PRAZO",
                TipoOperacao = "C",
                TipoGrupo = ETipoGrupoFinanceiro.Lancamento,
                TipoContabil = ETipoContabil.Receita,
                VisualizaMovimento = true,
                Ativo = true
            };

            /// <summary>
            /// Desconto pairs operation code "D" with TipoContabil Receita, whereas every other "D"
            /// group here is Ativo or Despesa.
            /// </summary>
            public static Guid DescontoId() => new Guid("47892507-9df6-4b20-8516-a1d32ebf609b");
            public static ContaGrupo ContaGrupoDesconto() => new ContaGrupo()
            {
                Id = DescontoId(),
                NomeGrupo = "DESCONTO",
                TipoOperacao = "D",
                TipoGrupo = ETipoGrupoFinanceiro.Lancamento,
                TipoContabil = ETipoContabil.Receita,
                VisualizaMovimento = true,
                Ativo = true
            };

            public static Guid TransferenciaId() => new Guid("5c163ec6-93c0-4ae5-af0f-6ca5d0f50340");
            public static ContaGrupo ContaGrupoTransferencia() => new ContaGrupo()
            {
                Id = TransferenciaId(),
                NomeGrupo = "TRANSFERÊNCIA",
                TipoOperacao = "D",
                TipoGrupo = ETipoGrupoFinanceiro.Lancamento,
                TipoContabil = ETipoContabil.Despesa,
                VisualizaMovimento = true,
                Ativo = true
            };

            public static Guid DiferencaCaixaId() => new Guid("ba2987c1-679d-4ae7-a515-a565d3766f4e");
            public static ContaGrupo ContaGrupoDiferencaCaixa() => new ContaGrupo()
            {
                Id = DiferencaCaixaId(),
                NomeGrupo = "DIFERENÇA DE CAIXA",
                TipoOperacao = "D",
                TipoGrupo = ETipoGrupoFinanceiro.Lancamento,
                TipoContabil = ETipoContabil.Despesa,
                VisualizaMovimento = true,
                Ativo = true
            };

            public static Guid TarifaCartaoId() => new Guid("e6197465-c722-4b24-a0a4-2aea93e7cb8e");
            public static ContaGrupo ContaGrupoTarifaCartao() => new ContaGrupo()
            {
                Id = TarifaCartaoId(),
                NomeGrupo = "TARIFAS DE CARTÃO DE CRÉDITO",
                TipoOperacao = "D",
                TipoGrupo = ETipoGrupoFinanceiro.Lancamento,
                TipoContabil = ETipoContabil.Despesa,
                VisualizaMovimento = true,
                Ativo = true
            };

            public static Guid EnergiaId() => new Guid("275001f4-52d3-49d9-8dcd-f6dff88b7fbc");
            public static ContaGrupo ContaGrupoEnergia() => new ContaGrupo()
            {
                Id = EnergiaId(),
                NomeGrupo = "ENERGIA ELÉTRICA",
                TipoOperacao = "D",
                TipoGrupo = ETipoGrupoFinanceiro.Lancamento,
                TipoContabil = ETipoContabil.Despesa,
                VisualizaMovimento = true,
                Ativo = true
            };

            public static Guid TelefoneId() => new Guid("e0ab7544-5eb6-4eb5-977a-569d2345d258");
            public static ContaGrupo ContaGrupoTelefone() => new ContaGrupo()
            {
                Id = TelefoneId(),
                NomeGrupo = "TELEFONE",
                TipoOperacao = "D",
                TipoGrupo = ETipoGrupoFinanceiro.Lancamento,
                TipoContabil = ETipoContabil.Despesa,
                VisualizaMovimento = true,
                Ativo = true
            };

            public static Guid FreteId() => new Guid("41495960-cee0-4117-a4c7-1601554a3305");
            public static ContaGrupo ContaGrupoFrete() => new ContaGrupo()
            {
                Id = FreteId(),
                NomeGrupo = "FRETE",
                TipoOperacao = "D",
                TipoGrupo = ETipoGrupoFinanceiro.Lancamento,
                TipoContabil = ETipoContabil.Despesa,
                VisualizaMovimento = true,
                Ativo = true
            };

            /// <summary>
            /// This builder is named ContaRecebimentoPrazo, without the ContaGrupo prefix the other
            /// builders carry, so search by this exact name when looking for callers.
            /// </summary>
            public static Guid RecebimentoPrazoId() => new Guid("1e3f5366-c9c1-4d1f-a231-64bb9449790c");
            public static ContaGrupo ContaRecebimentoPrazo() => new ContaGrupo()
            {
                Id = RecebimentoPrazoId(),
                NomeGrupo = "RECEBIMENTO DE VENDA A PRAZO",
                TipoOperacao = "C",
                TipoGrupo = ETipoGrupoFinanceiro.Lancamento,
                TipoContabil = ETipoContabil.Receita,
                VisualizaMovimento = true,
                Ativo = true
            };
        }
    }
}
