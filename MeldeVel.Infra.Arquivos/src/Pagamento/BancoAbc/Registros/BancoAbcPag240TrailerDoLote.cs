/*
 * Binds the 240-character lot trailer line, record type 5, through FileHelpers in declaration
 * order. It holds the lot's record count, the total paid as a decimal handled by
 * TwoDecimalsConverter, a currency quantity as text and a final ten-character Ocorrencias field.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Registros
{
    /// <summary>
    /// Nome do Layout: PAG.05 - TRAILLER DE LOTE
    /// BANCO: 246 – BANCO BANCO ABC BRASIL, S.A.
    /// Origem: Documento de layout Banco_ABC_brasil_pag240_V080_Pag_990_lay_v1.01_08-08-2023.pdf
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoAbcPag240TrailerDoLote
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "246";

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "5";

        [FieldFixedLength(9), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(6), FieldAlign(AlignMode.Right, '0')]
        public int TotalDaQuantidadeDeRegistrosDoLote;

        /// <summary>
        /// The decimal total goes through TwoDecimalsConverter for its 18 positions, so that
        /// converter, not this class, sets how cents are represented.
        /// </summary>
        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal TotalValorPagos;

        [FieldFixedLength(18), FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;

        [FieldFixedLength(171), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Without FieldAlign, these last ten positions use the library's default alignment and
        /// padding.
        /// </summary>
        [FieldFixedLength(10)]
        public string Ocorrencias;
    }
}
