/*
 * Maps a 240-character fixed-width record for FileHelpers, which reads the fields in declaration
 * order and gives each one the next run of characters of its declared width. The widths add up to
 * exactly 240, so changing a width or reordering fields moves every later field. The amount fields
 * go through TwoDecimalsConverter, and all other fields stay raw strings with no parsing or
 * validation.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoDoBrasil.Cnab240.Registros
{
    [FixedLengthRecord]
    public class ExtratoCnab240BbTrailerLote
    {
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right, '0')] 
        public string Banco;
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right, '0')]
        public string LoteServico;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoRegistro;
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left, ' ')] 
        public string Brancos;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right, '0')]
        public string TipoDeInscricao;
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right, '0')]
        public string NumeroInscricao; // CNPJ ou CPF
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left, ' ')]
        public string Convenio;
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right, '0')] 
        public string Agencia;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')] 
        public string DigitoAgencia;
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right, '0')]
        public string Conta;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')] 
        public string DigitoConta;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')] 
        public string DacAgenciaConta;
        [FieldFixedLength(34)]
        [FieldAlign(AlignMode.Left, ' ')] 
        public string Brancos2;
        /// <summary>
        /// The amount fields begin at character 107 (1-based), after the 106 characters declared
        /// above.
        /// </summary>
        [FieldFixedLength(18)] 
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')] 
        public decimal ValorBloqueadoAcima24;
        [FieldFixedLength(18)] 
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')] 
        public decimal ValorLimiteConta;
        /// <summary>
        /// Covers characters 143-150 and stays a string, so no date parsing happens here.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right, '0')] 
        public string DataSaldo;
        [FieldFixedLength(18)] 
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')] 
        public decimal ValorSaldo;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')] 
        public string SituacaoSaldo;
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left, ' ')] 
        public string StatusSaldo;
        /// <summary>
        /// Covers characters 171-176 as text, so callers must convert it before using it as a
        /// count.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right, '0')] 
        public string QtdeRegistro;
        [FieldFixedLength(18)] 
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')] 
        public decimal ValorTotalDebito;
        [FieldFixedLength(18)] 
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right, '0')] 
        public decimal ValorTotalCredito;
        /// <summary>
        /// Trailing filler covers characters 213-240 and completes the 240-character line.
        /// </summary>
        [FieldFixedLength(28)]
        [FieldAlign(AlignMode.Left, ' ')] 
        public string Brancos3;
    }
}
