/*
 * Describes the 240-character segment A detail line of a return file, with one FileHelpers field
 * per column in declaration order. The first five fields are bank, lot, sequence within the lot,
 * record type "3" and segment letter. They form the same 14-character prefix as the other segment
 * classes here, and the letter in character 14 is what sets the layouts apart. Payee bank data,
 * the amount, the payment date and the two-character Ocorrencia in characters 231–232 follow.
 * Initializers matter only when an instance is built in code, because reading a line assigns every
 * field from the file's text.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.Hsbc.CNAB240.Registros.Retorno.Lote1
{
    [FixedLengthRecord]
    public class Hsbc240RetornoDetalheDoSegmentoA
    {
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "399";

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int LoteDeServico;

        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistroNoLote;

        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "A";

        /// <summary>
        /// A one-digit int column. It carries CampoObrigatorio, as do the bank, record type,
        /// segment, payee bank and the three Finalidade fields.
        /// </summary>
        [FieldFixedLength(1), CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoDeInstrucaoParaMovimento;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoCamaraCompensacao;

        [FieldFixedLength(3), CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string FavorecidoBanco;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FavorecidoAgencia;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string FavorecidoConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string FavorecidoContaDigito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoFavorecido;

        [FieldFixedLength(16)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDoDocumento;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDePagamento;

        /// <summary>
        /// The default is two characters in a three-character left-aligned column, so it is written
        /// as "R$ " with a trailing space.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string TipoMoeda = "R$";

        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// Thirteen characters, zero-padded on the left. The text is produced and parsed by
        /// TwoDecimalsConverter rather than by the library's default decimal handling.
        /// </summary>
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorParaCredito;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComprovantePagamento;

        [FieldFixedLength(42)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Informacao2;

        /// <summary>
        /// The three Finalidade columns (2, 5 and 2 characters, ending at character 226) are
        /// left-aligned text, so shorter codes are padded with trailing spaces.
        /// </summary>
        [FieldFixedLength(2), CampoObrigatorio]
        [FieldAlign(AlignMode.Left, ' ')]
        public string FinalidadeDoc;

        [FieldFixedLength(5), CampoObrigatorio]
        [FieldAlign(AlignMode.Left, ' ')]
        public string FinalidadeTed;

        [FieldFixedLength(2), CampoObrigatorio]
        [FieldAlign(AlignMode.Left, ' ')]
        public string FinalidadeComplementar;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string EmissaoDeAvisoAoFavorecido;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencia;

        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;
    }
}
