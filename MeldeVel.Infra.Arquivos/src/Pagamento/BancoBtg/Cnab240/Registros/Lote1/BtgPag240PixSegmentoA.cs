using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;
using System;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBtg.Cnab240.Registros.Lote1
{
    /// <summary>
    /// Detail segment A of a payment batch. FileHelpers writes and reads fields in declaration
    /// order, so each field's columns depend on the widths of every field above it; reordering or
    /// resizing one shifts all later columns.
    /// </summary>
    [FixedLengthRecord()]
    public class BtgPag240PixSegmentoA
    {
        /// <summary>
        /// FieldHidden keeps this counter out of the fixed-width line, so it takes no columns and
        /// is never read from the file.
        /// </summary>
        [FieldHidden]
        public int Sequencia;

        /// <summary>
        /// Tamanho de 2 até 4
        /// </summary>
        [FieldFixedLength(3)]
        [CampoObrigatorio()]
        public string CodigoDoBanco;
        /// <summary>
        /// Tamanho de 5 até 8
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        /// <summary>
        /// Tamanho de 1 até 1
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio()]
        public string TipoDeRegistro = "3";
        /// <summary>
        /// Tamanho de 9 até 13
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public int NumeroSequencialDoRegistro;
        /// <summary>
        /// Tamanho de 14 até 14
        /// </summary>
        [FieldFixedLength(1)]
        [CampoObrigatorio()]
        public string Segmento = "A";
        /// <summary>
        /// Tamanho de 15 até 15
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeMovimento;
        /// <summary>
        /// Tamanho de 16 até 17
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InstrucaoParaMovimento;
        /// <summary>
        /// Tamanho de 18 até 20
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Camara;
        /// <summary>
        /// Tamanho de 21 até 23
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')]
        public string BancoFavorecido;
        /// <summary>
        /// Tamanho de 24 até 28
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaFavorecido;
        /// <summary>
        /// Tamanho de 29 até 29
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string AgenciaFavorecidoDigito;
        /// <summary>
        /// Tamanho de 30 até 41
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaFavorecido;
        /// <summary>
        /// Tamanho de 42 até 42
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ContaFavorecidoDigito;
        /// <summary>
        /// Tamanho de 43 até 43
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ContaFavorecidoDigitoAgenciaEConta;
        /// <summary>
        /// Tamanho de 44 até 73
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomeDoFavorecido;
        /// <summary>
        /// Tamanho de 74 até 93
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SeuNumero;
        /// <summary>
        /// Tamanho de 94 até 101
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataDoPagamento;
        /// <summary>
        /// Tamanho 3
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string MoedaTipo = "GALTAVEX";
        /// <summary>
        /// Tamanho de 105 até 119
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Right, '0')]
        public string QuantidadeMoeda;
        /// <summary>
        /// Tamanho de 120 até 134
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoPagamento;
        /// <summary>
        /// Tamanho de 135 até 154
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string NossoNumero;
        /// <summary>
        /// Tamanho de 155 até 162
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataRealDoPagamento;
        /// <summary>
        /// Tamanho de 163 até 177
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorRealDoPagamento;
        /// <summary>
        /// Tamanho de 178 até 217
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string Informacao2;
        /// <summary>
        /// Tamanho de 218 até 219
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string FinalidadeDoc;
        /// <summary>
        /// Tamanho de 220 até 224
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string FinalidadeTed;
        /// <summary>
        /// Tamanho de 225 até 226
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string FinalidadeComplementar;
        /// <summary>
        /// Tamanho de 227 até 229
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;
        /// <summary>
        /// Tamanho de 230 até 230
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AvisoAoFavorecido;
        /// <summary>
        /// Tamanho de 231 até 240
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Ocorrencias;


    }

}
