/*
 * One title in the DDA success answer: barcode, due and registration dates, amount, document
 * number, and the beneficiary and guarantor details.
 */
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.DDAs.DdaOnlinePorApis.BancoDoBrasil.DdaV10.Retornos
{
    public class TituloRetornoDda
    {
        public string CodigoBarrasObrigacao { get; set; }
        public DateTime DataVencimentoObrigacao { get; set; }
        public decimal ValorObrigacao { get; set; }
        public string CodigoDocumentoObrigacao { get; set; }
        public string NumeroIdentificadorBeneficiario { get; set; }
        /// <summary>
        /// "J" is read as a company; any other value is read as an individual.
        /// </summary>
        public string CodigoTipoPessoaBeneficiario { get; set; }
        public string NomeBeneficiario { get; set; }
        public string NumeroIdentificadorSacadorAvalista { get; set; }
        public string CodigoTipoPessoaSacadorAvalista { get; set; }
        public string NomeSacadorAvalista { get; set; }
        public DateTime DataRegistroObrigacao { get; set; }
    }
}
