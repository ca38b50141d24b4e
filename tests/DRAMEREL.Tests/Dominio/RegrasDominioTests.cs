/*
 * Checks domain rules directly on the domain types, with no database: an AES round trip with
 * random keys, the CPF/CNPJ digit check, and the validation messages that Pessoa and
 * CompromissoTipo collect when EhValido is called. Each test builds its own object and reads the
 * result right away, so none depends on another.
 */
using DRAMEREL.Domain.Agenda.Entities;
using DRAMEREL.Domain.Cadastros.Entities;
using DRAMEREL.Domain.Cadastros.ValueObject;
using DRAMEREL.Domain.Core.Criptografia;
using Xunit;

namespace DRAMEREL.Tests.Dominio
{
    public class RegrasDominioTests
    {
        [Fact]
        public void Senha_cifrada_com_uma_chave_so_volta_com_essa_chave()
        {
            var chave = Cryptografia.ChaveCriptografiaRandomica();
            var cifrada = Cryptografia.EncryptStringAES("minha senha", chave);

            Assert.NotEqual("minha senha", cifrada);
            Assert.Equal("minha senha", Cryptografia.DecryptStringAES(cifrada, chave));

            // With a wrong key, decryption may throw or may return other text; the catch turns the
            // throw into null, so both outcomes reach the same assertion.
            string outra;
            try { outra = Cryptografia.DecryptStringAES(cifrada, Cryptografia.ChaveCriptografiaRandomica()); }
            catch (System.Security.Cryptography.CryptographicException) { outra = null; }
            Assert.NotEqual("minha senha", outra);
        }

        /// <summary>
        /// Formatted CPF and CNPJ are both accepted, and an empty document counts as valid. A
        /// changed last digit, repeated digits or a too-short number must not be accepted.
        /// </summary>
        [Theory]
        [InlineData("529.982.247-25", true)]
        [InlineData("11.222.333/0001-81", true)]
        [InlineData("", true)]
        [InlineData("529.982.247-24", false)]
        [InlineData("11.222.333/0001-80", false)]
        [InlineData("111.111.111-11", false)]
        [InlineData("1234", false)]
        public void CPFCNPJ_confere_os_digitos(string documento, bool valido)
        {
            Assert.Equal(valido, new CPFCNPJ(documento).DocumentoValido);
        }

        [Fact]
        public void Pessoa_com_documento_invalido_nao_e_valida_e_diz_porque()
        {
            var pessoa = new Pessoa(Guid.NewGuid(), "FULANO", "FULANO", null, new CPFCNPJ("529.982.247-24"), "", "",
                "", "", "", "", null, "", "", "", "", "");

            Assert.False(pessoa.EhValido());
            Assert.Contains(pessoa.ValidationResult.Errors, e => e.ErrorMessage == "O CPF / CNPJ não é válido.");
        }

        [Fact]
        public void Tipo_de_compromisso_sem_nome_nem_cor_reprova_as_duas_regras()
        {
            var tipo = new CompromissoTipo(Guid.NewGuid(), "", 0);

            Assert.False(tipo.EhValido());
            // The messages are compared in order. The name rule must therefore keep running before
            // the colour rule, and neither rule may stop the other from running.
            Assert.Equal(new[] { "Informe o nome do tipo de compromisso", "Informe a cor para o tipo de compromisso" },
                tipo.ValidationResult.Errors.Select(e => e.ErrorMessage));
        }
    }
}
