/*
 * Binds a 240-character lot header line, record type 1, to public fields through FileHelpers in
 * declaration order. Lot code, service type and payment form are ints that FileHelpers writes as
 * zero-padded digits, while the other fields are strings the caller formats. TipoDeOperacao
 * defaults to C and the trailing LayoutDoLote to 046. An address block and
 * IndicativoDaFormaPagamento follow the company name, and the widths total 240.
 */
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.Pagamento.BancoAbc.Registros
{
    /// <summary>
    ///FEBRABAN PAD 240 - HEADER LOTE...BCO ABC BRASIL S.A. 
    /// </summary>
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class BancoAbcPag240HeaderDoLotePix
    {
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string CodigoDoBanco = "246";
        /// <summary>
        /// As an int right-aligned with zeros, lot 1 is written 0001; only values from 0 to 9999
        /// fit the four positions.
        /// </summary>
        [FieldFixedLength(4), FieldAlign(AlignMode.Right, '0')]
        public int CodigoDoLote;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDeRegistro = "1";
        /// <summary>
        /// Two positions each, so service and payment codes must fall between 0 and 99; 3 is
        /// written 03.
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int TipoDeServico;
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public int FormaDePagamento;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos1;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, '0')]
        public string TipoDaInscricaoDaEmpresa;
        [FieldFixedLength(14), FieldAlign(AlignMode.Right, '0')]
        public string NumeroDaInscricaoDaEmpresa;
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string CodigoDoConvênio;
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Agencia;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string AgenciaDv;
        [FieldFixedLength(12), FieldAlign(AlignMode.Right, '0')]
        public string Conta;
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string ContaDv;
        [FieldFixedLength(1), FieldAlign(AlignMode.Right, ' ')]
        public string DigitoAgenciaEConta;
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string NomeDaEmpresa;
        /// <summary>
        /// Here the operation type sits at position 99, after the company name, whereas
        /// BancoAbcPag240HeaderDoLoteV030 places it at position 9.
        /// </summary>
        [FieldFixedLength(1), FieldAlign(AlignMode.Left, ' ')]
        public string TipoDeOperacao = "C";
        [FieldFixedLength(40), FieldAlign(AlignMode.Left, ' ')]
        public string Informacao1;
        [FieldFixedLength(30), FieldAlign(AlignMode.Left, ' ')]
        public string Logradouro;
        [FieldFixedLength(5), FieldAlign(AlignMode.Right, '0')]
        public string Numero;
        [FieldFixedLength(15), FieldAlign(AlignMode.Left, ' ')]
        public string Complemento;
        [FieldFixedLength(20), FieldAlign(AlignMode.Left, ' ')]
        public string Cidade;
        /// <summary>
        /// Right-aligned with zeros, so a seven-digit value gets one leading zero to fill the eight
        /// positions.
        /// </summary>
        [FieldFixedLength(8), FieldAlign(AlignMode.Right, '0')]
        public string Cep;
        [FieldFixedLength(2), FieldAlign(AlignMode.Left, ' ')]
        public string Estado;
        /// <summary>
        /// Right-aligned with zeros, so "1" is written as "01".
        /// </summary>
        [FieldFixedLength(2), FieldAlign(AlignMode.Right, '0')]
        public string IndicativoDaFormaPagamento;
        [FieldFixedLength(6), FieldAlign(AlignMode.Left, ' ')]
        public string Brancos5;
        [FieldFixedLength(10), FieldAlign(AlignMode.Left, ' ')]
        public string OcorrenciasDeRetorno;
        [FieldFixedLength(3), FieldAlign(AlignMode.Right, '0')]
        public string LayoutDoLote = "046";
    }
}
