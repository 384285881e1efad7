using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.CobrancaBancaria.BancoInter.Cnab400Garantia.Registros
{
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoInterCob400GarantiaDetalhe
    {
        /// <summary>
        /// Tipo 1
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1"; // deve ser sempre "1"

        /// <summary>
        /// Tipo 2 Posicao 2 a 3
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoCedente;

        /// <summary>
        /// Tipo 9 Posicao 4 a 17
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string IncricaoCedente;

        /// <summary>
        /// Tipo 1 Posicao 18
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos;

        /// <summary>
        /// Tipo 9 Posicao 19 a 62
        /// </summary>
        [FieldFixedLength(44)]
        [FieldAlign(AlignMode.Right, '0')]
        public string ChaveNfe;

        /// <summary>
        /// Tipo 9 Posicao 63 a 73
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NossoNumero;

        /// <summary>
        /// Tipo 1 Posicao 74 a 107
        /// </summary>
        [FieldFixedLength(34)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos2;

        /// <summary>
        /// Tipo 1 Posicao 108 a 110
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string SerieTitulo;

        /// <summary>
        /// Tipo 1 Posicao 111 a 120
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NumeroTitulo;

        /// <summary>
        /// Tipo 9 Posicao 121 a 126
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataVencimento;

        /// <summary>
        /// Tipo 9 Posicao 127 a 139
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorTitulo;

        /// <summary>
        /// Tipo 1 Posicao 140 a 156
        /// </summary>
        [FieldFixedLength(17)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos4;

        /// <summary>
        /// Tipo 9 Posicao 157 a 160
        /// </summary>
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros;

        /// <summary>
        /// Tipo 9 Posicao 161 a 173
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal JurosMoraDiaAtraso;

        /// <summary>
        /// Tipo 9 Posicao 174 a 179
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteDesconto;

        /// <summary>
        /// Tipo 9 Posicao 180 a 192
        /// </summary>
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorDesconto;

        /// <summary>
        /// Tipo 1 Posicao 193 a 194
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos3;

        /// <summary>
        /// Tipo 9 Posicao 195 a 196
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Zeros2;

        /// <summary>
        /// Tipo 1 Posicao 197 a 205
        /// </summary>
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;

        /// <summary>
        /// Tipo 9 Posicao 206 a 218
        /// </summary>
        [FieldFixedLength(13)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')]
        public decimal ValorAbatimento;

        /// <summary>
        /// Tipo 1 Posicao 219 a 220
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoInscricaoPagador;

        /// <summary>
        /// Tipo 9 Posicao 221 a 234
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string InscricaoPagador;

        /// <summary>
        /// TIpo 1 Posicao 235 a 271
        /// </summary>
        [FieldFixedLength(37)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string NomePagador;

        /// <summary>
        /// Tipo 1 Posicao 272 a 274
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos6;

        /// <summary>
        /// Tipo 1 Posicao 275 a 314
        /// </summary>
        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string LogradouroPagador;

        /// <summary>
        /// Tipo 1 Posicao 315 a 326
        /// </summary>
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string BairoPagador;

        /// <summary>
        /// Tipo 9 Posicao 327 a 334
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CepPagador;

        /// <summary>
        /// Tipo 1 Posicao 335 a 349
        /// </summary>
        [FieldFixedLength(15)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string CidadePagador;

        /// <summary>
        /// Tipo 1 Posicao 350 a 351
        /// </summary>
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string UfPagador;

        /// <summary>
        /// Tipo 1 Posicao 352 a 362
        /// </summary>
        [FieldFixedLength(11)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos7;

        /// <summary>
        /// Tipo 9 Posicao 363
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string CodigoMulta;
        
        /// <summary>
        /// Tipo 9 Posicao 364 a 376
        /// </summary>
        [FieldFixedLength(13)]
        [FieldAlign(AlignMode.Right, '0')]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        public decimal ValorOuPercentualMulta;

        /// <summary>
        /// Tipo 9 Posicao 377 a 384
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')]
        public string DataLimiteMulta;

        /// <summary>
        /// Tipo 1 Posicao 385 a 394
        /// </summary>
        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Brancos8;

        /// <summary>
        /// Tipo 9 Posicao 395 a 400
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')]
        public string SequencialRegistro;
    }
}
