/*
 * Holds a successful Sicredi boleto query result as plain properties with no logic, and keeps the
 * payer in a separate nested Pagador object.
 */
using System.Collections.Generic;

public class RetornoSucessoConsultaSicrediApiV10
    {
        public string linhaDigitavel { get; set; }
        public string codigoBarras { get; set; }
        public string carteira { get; set; }
        public string seuNumero { get; set; }
        public string nossoNumero { get; set; }
        public Pagador pagador { get; set; }
        public string dataEmissao { get; set; }
        public string dataVencimento { get; set; }
        /// <summary>
        /// Amounts such as valorNominal, multa and juros are int, so no value stored here can have
        /// a fractional part.
        /// </summary>
        public int valorNominal { get; set; }
        public string situacao { get; set; }
        public int multa { get; set; }
        public int abatimento { get; set; }
        public string tipoJuros { get; set; }
        public int juros { get; set; }
        public int diasProtesto { get; set; }
        public int validadeAposVencimento { get; set; }
        public int diasNegativacao { get; set; }
        public string tipoDesconto { get; set; }
        public int descontoAntecipacao { get; set; }
        /// <summary>
        /// Elements are typed as object, so a reader must check each element's runtime type before
        /// using it.
        /// </summary>
        public List<object> descontos { get; set; }
    }

    public class Pagador
    {
        public string codigo { get; set; }
        public string documento { get; set; }
        public string nome { get; set; }
    }
