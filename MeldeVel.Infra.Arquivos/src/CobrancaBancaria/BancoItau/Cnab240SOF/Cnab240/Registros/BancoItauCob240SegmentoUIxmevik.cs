/*
 * Maps a 240-character segment U detail line with the money figures and dates that go with a
 * title: eight consecutive amounts, the occurrence and credit dates, a payer occurrence with its
 * own date and amount, and correspondent bank data. FileHelpers reads and writes the fields in
 * declaration order. Every decimal passes through TwoDecimalsConverter, while the dates stay as
 * 8-character strings.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoItau.Cnab240SOF.Cnab240.Registros
{
    [FixedLengthRecord]
    public class BancoItauCob240SegmentoUIxmevik
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Banco;
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string LoteDeServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "3";

        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistroLote;

        [FieldFixedLength(1)]
        public string Segmento = "U";

        [FieldFixedLength(1), FieldAlign(AlignMode.Left)]
        public string Brancos;

        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string CodigoMovimentoRetorno;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValosAcrescimos;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDescontos;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimentos;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorIof;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorPago;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLiquidoCredito;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal OutrasDespesas;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal OutrosCreditos;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataOcorrencia;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataCredito;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public string OcorrenciaSacado;

        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string DataOcorrenciaSacado;

        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorOcorrenciaSacado;

        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoOcorrencia;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string BancoCorrespondente;

        [FieldFixedLength(20), FieldAlign(AlignMode.Right, '0')]
        public string NossoNumeroBcoCorrespondente;

        [FieldFixedLength(7), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;



    }


}
