using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBtg.Cnab240.Registros.Lote1
{
    /// <summary>
    /// Detail segment C, which holds tax and deduction amounts plus a second set of payee account
    /// data. Each amount uses TwoDecimalsConverter in a 15-column field, and Brancos2 pads the
    /// record from column 148 to 240, a 93-column fill.
    /// </summary>
    [FixedLengthRecord()]
    public class BtgPag240PixSegmentoC
    {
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
        [FieldAlign(AlignMode.Right, '0')]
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
        public string Segmento = "C";
        /// <summary>
        /// Tamanho de 15 até 17
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;
        /// <summary>
        /// Tamanho de 18 até 32
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeIrrf;
        /// <summary>
        /// Tamanho de 33 até 47
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeIss;
        /// <summary>
        /// Tamanho de 48 até 62
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeIof;
        /// <summary>
        /// Tamanho de 63 até 77
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeOutrasDeducoes;
        /// <summary>
        /// Tamanho de 78 até 92
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeOutrosAcrescimos;
        /// <summary>
        /// Tamanho de 93 até 97
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AgenciaFavorecido;
        /// <summary>
        /// Tamanho de 98 até 98
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string AgenciaFavorecidoDigito;
        /// <summary>
        /// Tamanho de 99 até 110
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ContaFavorecido;
        /// <summary>
        /// Tamanho de 111 até 111
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string ContaFavorecidoDigito;
        /// <summary>
        /// Tamanho de 112 até 112
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, ' ')]
        public string AgenciaContaFavorecidoDigito;
        /// <summary>
        /// Tamanho de 113 até 127
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDeInss;
        /// <summary>
        /// Tamanho de 128 até 147
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroContaCreditada;
        /// <summary>
        /// Tamanho de 148 até 240
        /// </summary>
        [FieldFixedLength(93)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;
    }
}
