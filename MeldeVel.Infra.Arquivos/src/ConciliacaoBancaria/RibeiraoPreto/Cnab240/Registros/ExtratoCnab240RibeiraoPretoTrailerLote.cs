/*
 * Fixed-width layout of a CNAB 240 batch trailer record, read with FileHelpers. Fields are read in
 * declaration order, and their widths add up to 240 columns, so changing any width or the order
 * shifts every later field. Numeric text is zero-padded on the left, blank fields are
 * space-filled, and monetary fields go through TwoDecimalsConverter.
 */
using MeldeVel.Infra.Arquivos.Conversores;
using System;
using FileHelpers;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.RibeiraoPreto.Cnab240.Registros
{
    [FixedLengthRecord()]
    public class ExtratoCnab240RibeiraoPretoTrailerLote
    {         
        [FieldFixedLength(3), FieldAlign(AlignMode.Right,'0')] 
        public string Banco;

        [FieldFixedLength(4), FieldAlign(AlignMode.Right,'0')]
        public string LoteServico;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right,'0')]
        public string TipoRegistro;

        [FieldFixedLength(9), FieldAlign(AlignMode.Left,' ')]
        public string Brancos;

        [FieldFixedLength(1), FieldAlign(AlignMode.Right,'0')]
        public string TipoDeInscricao;

        [FieldFixedLength(14), FieldAlign(AlignMode.Right,'0')]
        public string NumeroInscricao;

        [FieldFixedLength(20), FieldAlign(AlignMode.Left)]
        public string Convenio;

        [FieldFixedLength(5), FieldAlign(AlignMode.Right,'0')]
        public string Agencia;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left,' ')]
        public string DigitoAgencia;

        [FieldFixedLength(12), FieldAlign(AlignMode.Right,'0')]
        public string Conta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left,' ')]
        public string DigitoConta;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left)]
        public string DacAgenciaConta;

        [FieldFixedLength(34), FieldAlign(AlignMode.Left,' ')] 
        public string Brancos2;
        
        /// <summary>
        /// Starts at column 107, right after the 34 blank columns that end at 106, and is 18 digits
        /// zero-padded on the left.
        /// </summary>
        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)),
         FieldAlign(AlignMode.Right, '0')]
        public decimal ValorBloqueadoAcima24;

        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)),
         FieldAlign(AlignMode.Right, '0')]
        public decimal ValorLimiteConta;
        
        /// <summary>
        /// Columns 143 to 150, read as day, month and then a four-digit year.
        /// </summary>
        [FieldFixedLength(8),FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataSaldo;
        
        /// <summary>
        /// Columns 151 to 168, followed by the one-character SituacaoSaldo and StatusSaldo at 169
        /// and 170.
        /// </summary>
        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)),
         FieldAlign(AlignMode.Right, '0')]
        public decimal ValorSaldo;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left)]
        public string SituacaoSaldo;

        [FieldFixedLength(1), FieldAlign(AlignMode.Left)]
        public string StatusSaldo;

        /// <summary>
        /// Six zero-padded digits at columns 171 to 176.
        /// </summary>
        [FieldFixedLength(6), FieldAlign(AlignMode.Right,'0')]
        public string QtdeRegistro;
         
        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)),
         FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalDebito;

        [FieldFixedLength(18), FieldConverter(typeof(TwoDecimalsConverter)),
         FieldAlign(AlignMode.Right, '0')]
        public decimal ValorTotalCredito;
                
        /// <summary>
        /// The closing 28 blanks fill columns 213 to 240 and complete the record length.
        /// </summary>
        [FieldFixedLength(28), FieldAlign(AlignMode.Left)]
        public string Brancos3;

    }
}
