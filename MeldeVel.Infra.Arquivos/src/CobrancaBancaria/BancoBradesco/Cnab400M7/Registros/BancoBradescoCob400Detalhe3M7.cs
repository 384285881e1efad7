/*
 * Maps one 400-character line of record type 3 to public fields that FileHelpers reads and writes
 * in declaration order, and ExactLength rejects any line of another length. A 43-character prefix
 * (type, bank identification, NossoNumero, two one-digit codes and 12 blanks) is followed by the
 * same 117-character block three times, once per receiver. A 6-digit sequence closes the line: 43
 * + 3 × 117 + 6 = 400. Right-aligned '0' fields are padded with leading zeros, and left-aligned '
 * ' fields get trailing spaces.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoBradesco.Cnab400M7.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoBradescoCob400Detalhe3M7
    {
        [FieldFixedLength(01)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string IdentificacaoBanco;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NossoNumero;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoRateio;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoValor;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// The first receiver block starts here: 3 + 5 + 1 + 12 + 1 + 15 + 40 + 31 + 6 + 3 = 117
        /// characters at positions 44 to 160. A width changed here must be changed the same way in
        /// the second and third blocks, or the line no longer totals 400.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBancoPrimeiroReceb;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoAgenciaPrimeiroReceb;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaPrimeiroReceb;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCorrentePrimeiroReceb;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoContaCorrentePrimeiroReceb;

        /// <summary>
        /// The field is kept as text, so the caller chooses the digit layout; a value such as
        /// "1250" is written as "000000000001250" to fill 15 characters.
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PercentualSplitPrimeiroReceb;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresaPrimeiroReceb;

        [FieldFixedLength(31)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Parcela;

        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FloantingParaBeneficiario1;

        /// <summary>
        /// The second receiver block has the same widths as the first and sits at positions 161 to
        /// 277.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBancoSegundoReceb;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoAgenciaSegundoReceb;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaSegundoReceb;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCorrenteSegundoReceb;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoContaCorrenteSegundoReceb;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PercentualSplitSegundoReceb;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresaSegundoReceb;

        [FieldFixedLength(31)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Parcela2;

        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FloantingParaBeneficiario2;

        /// <summary>
        /// The third receiver block fills positions 278 to 394, just before the sequence number.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBancoTerceiroReceb;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoAgenciaTerceiroReceb;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoAgenciaTerceiroReceb;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroContaCorrenteTerceiroReceb;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string DigitoContaCorrenteTerceiroReceb;

        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string PercentualSplitTerceiroReceb;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeEmpresaTerceiroReceb;

        [FieldFixedLength(31)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(06)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Parcela3;

        [FieldFixedLength(03)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FloantingParaBeneficiario3;

        /// <summary>
        /// Positions 395 to 400; a value such as "7" is written as "000007".
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialArquivo;
    }
}
