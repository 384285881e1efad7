/*
 * Maps one 240-character segment C detail line that carries deductions, additions and a substitute
 * payee account. FileHelpers writes the fields in declaration order at fixed widths that add up to
 * exactly 240. Positions 1 to 14 match the other segments, and the segment letter defaults to "C".
 * Each amount goes through TwoDecimalsConverter into a 15-character zero-filled field, so
 * inserting a field before the final filler moves every later amount.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoInter.CNAB240.Registros.Lote1
{

    [FixedLengthRecord()]
    public class InterPag240PixSegmentoC
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "077";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int SequencialDetalhe;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDetalhe = "C";

        /// <summary>
        /// Positions 15 to 17 are space-padded filler.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ExclusivoFebraban1;

        /// <summary>
        /// The five amounts below are 15 characters each, the same width used for segment A
        /// amounts. TwoDecimalsConverter output must fit within that width.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorIR;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorISS;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorIOF;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal OutrasDeducoes;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal OutrosAcrescimos;

        /// <summary>
        /// Positions 93 to 112 hold the substitute agency, check digit, account, check digit and
        /// combined digit. These use the same 5, 1, 12, 1 and 1 widths as the payee account in
        /// segment A.
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SubstitutaAgenciaFavorecido;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SubstitutaDigitoAgencia;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SubstitutaNumeroConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SubstitutaDigitoConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SubstitutaDigitoAgenciaConta;

        /// <summary>
        /// Positions 113 to 127.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorINSS;

        /// <summary>
        /// Positions 128 to 147: the account number is zero-filled on the left up to 20 characters.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaPagamentoCreditada;

        /// <summary>
        /// Positions 148 to 240 are the closing filler, space-padded on the right.
        /// </summary>
        [FieldFixedLength(93)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ExclusivoFebraban2;
    }
}
