/*
 * Maps one 240-column segment A detail line of a CNAB 240 Pix payment batch to FileHelpers
 * attributes. Each public field becomes a fixed-width slice, written and read in declaration
 * order. Defaults supply the bank code, record type and segment letter, and the caller fills in
 * the rest. ExactLength makes FileHelpers reject lines of any other length when reading, so
 * changing one width shifts every column after it.
 */
using FileHelpers;
using FileHelpers.Converters;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoItau.CNAB240.Registros.Lote1
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class ItauPag240PixSegmentoA
    {
        /// <summary>
        /// FileHelpers writes fields in declaration order: bank code (1-3), then batch, record type
        /// (8), sequence and segment letter (14), as in the layout.
        /// </summary>
        [FieldFixedLength(3), CampoObrigatorio]
        public string CodigoDoBanco = "341";
        /// <summary>
        /// FieldHidden keeps this value out of the line, so it can hold an in-memory value without
        /// moving any column.
        /// </summary>
        [FieldHidden]
        public int Sequencia;

        /// <summary>
        /// Columns 4-7 are zero-filled on the left, so batch 1 becomes 0001.
        /// </summary>
        [FieldFixedLength(004), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        [FieldFixedLength(1), CampoObrigatorio]
        public string TipoDeRegistro = "3";

        /// <summary>
        /// Columns 9-13; for example, 7 is written as 00007.
        /// </summary>
        [FieldFixedLength(005), FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        [FieldFixedLength(1), CampoObrigatorio]
        public string Segmento = "A";

        /// <summary>
        /// Columns 15-17; as an int it is zero-filled, so the default 0 writes 000.
        /// </summary>
        [FieldFixedLength(003), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeMovimento;

        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string Camara;

        [FieldFixedLength(003), FieldAlign(AlignMode.Right, '0')]
        public string BancoFavorecido;

        /// <summary>
        /// Agency (24-28), its digit (29), account (30-41), a blank (42) and the account digit (43)
        /// follow each other, and the numeric parts are zero-filled on the left.
        /// </summary>
        [FieldFixedLength(005), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string AgenciaFavorecidoDigito;

        [FieldFixedLength(012), FieldAlign(AlignMode.Right, '0')]
        public string ContaFavorecido;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        [FieldFixedLength(001), FieldAlign(AlignMode.Left, ' ')]
        public string ContaFavorecidoDigito;

        /// <summary>
        /// With no FieldAlign, FileHelpers' default left alignment with spaces fills columns 44-73.
        /// </summary>
        [FieldFixedLength(30)]
        public string NomeDoFavorecido;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string NumeroNota;

        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;

        /// <summary>
        /// This is a plain string with no converter, so the caller must pass the eight date
        /// characters already formatted for columns 94-101.
        /// </summary>
        [FieldFixedLength(008), FieldAlign(AlignMode.Right, '0')]
        public string DataDoPagamento;
        [FieldFixedLength(3), CampoObrigatorio]
        public string MoedaTipo = "REAL";


        [FieldFixedLength(008), FieldAlign(AlignMode.Right, '0')]
        public string CodigoIspb;

        [FieldFixedLength(002), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeContaPix;

        [FieldFixedLength(005), FieldAlign(AlignMode.Right, '0')]
        public string Zeros5;

        /// <summary>
        /// Columns 120-134 take the TwoDecimalsConverter text, zero-filled on the left to 15
        /// characters.
        /// </summary>
        [FieldFixedLength(15), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;

        [FieldFixedLength(15), FieldAlign(AlignMode.Right, ' ')]
        public string NossoNumero;



        [FieldFixedLength(005), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;

        [FieldFixedLength(008), FieldAlign(AlignMode.Right, '0')]
        public string DataEfetivaDoPagamento;

        [FieldFixedLength(015), FieldConverter(typeof(TwoDecimalsConverter)), FieldAlign(AlignMode.Right, '0')]
        public decimal ValorEfetivoDoPagamento;

        [FieldFixedLength(020)]
        public string FinalidadeDetalhe;

        /// <summary>
        /// Left alignment with '0' pads on the right, so 123 becomes 123000 in columns 198-203.
        /// </summary>
        [FieldFixedLength(006), FieldAlign(AlignMode.Left, '0')]
        public string NumeroDoDocumento;

        [FieldFixedLength(014), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDeInscricao;



        [FieldFixedLength(002)]
        public string FinalidadeDocStatusFuncionario;

        [FieldFixedLength(005)]
        public string FinalidadeTed;

        [FieldFixedLength(5), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        [FieldFixedLength(001)]
        public string AvisoAoFavorecido;

        /// <summary>
        /// Columns 231-240 end the line at 240 characters.
        /// </summary>
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;








    }
}
