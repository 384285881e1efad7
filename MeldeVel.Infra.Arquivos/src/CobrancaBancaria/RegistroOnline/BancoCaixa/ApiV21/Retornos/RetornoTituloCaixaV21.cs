/*
 * Carries the outcome of registering one title. Every value is filled through the constructor and
 * stays writable afterwards. StatusDeBoleto is worked out again from the situation code on every
 * read.
 */
using System;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.RegistroOnline.BancoCaixa.ApiV21.Retornos
{
    public class RetornoTituloCaixaV21
    {
        /// <summary>
        /// "00" is the only situation code counted as a successful registration.
        /// </summary>
        private const string TituloRegistradoComSucesso = "00";

        public RetornoTituloCaixaV21(string situacao, string[] descricaoErro, string codigoBarras, string linhaDigitavel, DateTime? dataEntrada, bool aceito, string nossoNumero)
        {
            Situacao = situacao;
            DescricaoErro = descricaoErro;
            CodigoBarras = codigoBarras;
            LinhaDigitavel = linhaDigitavel;
            DataEntrada = dataEntrada;
            TituloAceito = aceito;
            NossoNumero = nossoNumero;
        }

        public string Situacao { get; set; }
        /// <summary>
        /// Only an exact "00" gives Registrado, while "0", " 00" or any other code gives Rejeitado.
        /// Situacao must not be null when this is read.
        /// </summary>
        public StatusDeBoletoEnum StatusDeBoleto => Situacao.Equals(TituloRegistradoComSucesso) ? StatusDeBoletoEnum.Registrado : StatusDeBoletoEnum.Rejeitado;

        public string[] DescricaoErro { get; set; }

        public string CodigoBarras { get; set; }

        public string LinhaDigitavel { get; set; }

        public DateTime? DataEntrada { get; set; }

        public bool TituloAceito { get; set; }

        public string NossoNumero { get; set; }
    }
}
