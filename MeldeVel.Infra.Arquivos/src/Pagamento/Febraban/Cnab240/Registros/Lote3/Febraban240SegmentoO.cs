/*
 * Maps a segment "O" detail line (record type "3") onto 240 columns for FileHelpers. Sequencia is
 * held in memory only, because FieldHidden keeps it out of the line. Dates are written as eight
 * digits in ddMMyyyy order. The amount goes through TwoDecimalsConverter into a zero-padded
 * 15-column span.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.Febraban.Cnab240.Registros.Lote3
{
    [FixedLengthRecord()]
    public class Febraban240SegmentoO
    {
        [FieldHidden]
        public int Sequencia;

        [FieldFixedLength(3)]
        [CampoObrigatorio]
        public string CodigoDoBanco;


        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        [FieldFixedLength(1)]
        [CampoObrigatorio]
        public string Segmento = "O";


        [FieldFixedLength(1)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeMovimento;

        [FieldFixedLength(2)]
        [CampoObrigatorio]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoParaInstrucaoDeMovimento;

        /// <summary>
        /// Columns 18-61, left-aligned with spaces, so a shorter code is padded at its end, not at
        /// its start.
        /// </summary>
        [FieldFixedLength(44), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDeBarras;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaConcessionariaOuOrgao;

        /// <summary>
        /// Columns 92-99 in ddMMyyyy form. DataDoPagamento follows at 100-107 in the same form.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public System.DateTime DataDoVencimento;

        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public System.DateTime DataDoPagamento;

        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAPagar;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroDocAtribuidoPelaEmpresa;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroaDocAtribuidoPeloBanco;

        /// <summary>
        /// 68 spaces in columns 163-230, which bring the line up to the final ten columns so the
        /// total width stays 240.
        /// </summary>
        [FieldFixedLength(68), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
    }
}
