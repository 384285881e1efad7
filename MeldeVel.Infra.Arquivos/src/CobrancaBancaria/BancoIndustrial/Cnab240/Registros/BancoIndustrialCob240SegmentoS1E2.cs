/*
 * Lays out one 240-column segment S line as public fields that FileHelpers reads and writes in
 * declaration order, so moving or resizing a field shifts every later column. The record carries a
 * single 140-column message with its line number and font type.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoIndustrial.Cnab240.Registros
{
    /// <summary>
    /// Columns 1 to 18 match BancoIndustrialCob240SegmentoS3, so both shapes carry "S" in column
    /// 14. They split at column 19, where this one holds NrLinhaImpressao (19-20), Mensagem
    /// (21-160) and TipoFonte (161-162).
    /// </summary>
    [FixedLengthRecord]
    public class BancoIndustrialCob240SegmentoS1E2
    {
        //S1
        //S2
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Banco;

        //S1
        //S2
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        //S1
        //S2
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        //S1
        //S2
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        [FieldFixedLength(1)]
        public string Segmento = "S";

        //S1
        //S2
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        //S1
        //S2
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRemessa;

        //S1
        //S2
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoImpressao;

        //S1
        //S2
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NrLinhaImpressao;

        //S1
        //S2
        [FieldFixedLength(140)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Mensagem;

        //S1
        //S2
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoFonte;

        //S1
        //S2
        [FieldFixedLength(78)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
