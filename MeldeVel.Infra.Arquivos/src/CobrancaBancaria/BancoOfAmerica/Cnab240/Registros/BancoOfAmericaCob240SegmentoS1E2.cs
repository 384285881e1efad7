/*
 * Maps the segment S detail line that carries one 80-column message, in the 240-column fixed-width
 * CNAB 240 layout that FileHelpers handles in field declaration order. Its first 18 columns match
 * the S3 variant, and the two layouts differ only from column 019 onward.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoOfAmerica.Cnab240.Registros
{
    /// ----------------------------------------------
    /// REGISTRO DETALHE - SEGMENTO S - TIPO 3
    /// Este segmento pode ser Sacador/Avalista ou Emissao da carteira 
    /// Não usado no registro Header do Arquivo.
    /// ----------------------------------------------
#nullable disable
    [FixedLengthRecord]
    public class BancoOfAmericaCob240SegmentoS1E2
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        [FieldFixedLength(1)]
        public string Segmento = "S";

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoImpressao;

        /// <summary>
        /// Columns 019 and 020. If left null, the zero padding fills them.
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        /// <summary>
        /// Columns 021 to 100. Text longer than 80 characters does not fit the field.
        /// </summary>
        [FieldFixedLength(80)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem;

        /// <summary>
        /// Columns 101 to 240 are 140 blanks, which end the record at exactly 240 columns.
        /// </summary>
        [FieldFixedLength(140)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

    }
#nullable enable
}
