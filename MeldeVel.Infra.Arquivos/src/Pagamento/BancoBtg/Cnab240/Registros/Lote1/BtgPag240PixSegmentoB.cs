using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoBtg.Cnab240.Registros.Lote1
{
    /// <summary>
    /// Detail segment B carrying the payee's address and document amounts. In declaration order the
    /// widths add up to exactly 240 columns (14 + 3 + 1 + 14 + ... + 6 + 8), so any width change
    /// must be offset elsewhere.
    /// </summary>
    [FixedLengthRecord()]
    public class BtgPag240PixSegmentoB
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
        public string Segmento = "B";
        /// <summary>
        /// Tamanho de 15 até 17
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;
        /// <summary>
        /// Tamanho de 18 até 18
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public int TipoDaInscricaoDaEmpresa;
        /// <summary>
        /// Tamanho de 19 até 32
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumerodaInscricaoDoFavorecido;
        /// <summary>
        /// Tamanho de 33 até 62
        /// </summary>
        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EnderecoDoFavorecido;
        /// <summary>
        /// Tamanho de 63 até 67
        /// </summary>
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroDoFavorecido;
        /// <summary>
        /// Tamanho de 68 até 82
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string ComplementoDoFavorecido;
        /// <summary>
        /// Tamanho de 83 até 97
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BairroDoFavorecido;
        /// <summary>
        /// Tamanho de 98 até 117
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadeDoFavorecido;
        /// <summary>
        /// Tamanho de 118 até 125
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepDoFavorecido;
        /// <summary>
        /// Tamanho de 126 até 127
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string EstadoDoFavorecido;
        /// <summary>
        /// Tamanho de 128 até 135
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataDoVencimento;
        /// <summary>
        /// Tamanho de 136 até 150
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDoDocumento;
        /// <summary>
        /// Tamanho de 151 até 165
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldNullValue(typeof(decimal), "0")]
        public decimal ValorDeAbatimento;
        /// <summary>
        /// Tamanho de 166 até 180
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldNullValue(typeof(decimal), "0")]
        public decimal ValorDoDesconto;
        /// <summary>
        /// Tamanho de 181 até 195
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldNullValue(typeof(decimal), "0")]
        public decimal ValorDeMora;
        /// <summary>
        /// Tamanho de 196 até 210
        /// </summary>
        [FieldFixedLength(15)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldNullValue(typeof(decimal), "0")]
        public decimal ValorDeMulta;
        /// <summary>
        /// Tamanho de 211 até 225
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NrDocumentoDoFavorecido;
        /// <summary>
        /// Tamanho de 226 até 226
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string AvisoAoFavorecido;
        /// <summary>
        /// Tamanho de 227 até 232
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoUgCentraliuzadora;
        /// <summary>
        /// Tamanho de 233 até 240
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Left, '0')]
        public string Ocorrencias;
    }
}
