/*
 * Maps the 240-character file header line, which FileHelpers slices into fields in declaration
 * order; ExactLength rejects a line of any other length. The reader takes DataGeracao and Banco
 * for the statement, and NumeroInscricao and Convenio for every transaction.
 */
using System;
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoDoBrasil.Cnab240.Registros {
    [FixedLengthRecord(FixedMode.ExactLength)]
public class ExtratoCnab240BbHeaderArquivo
    {
        /// <summary>
        /// Banco, LoteDeServico and TipoDeRegistro span the first eight characters, which the
        /// reader compares with "00100000" to pick this class.
        /// </summary>
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right,'0')]
        public string Banco;
        
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right,'0')]
        public string LoteDeServico;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right,'0')]
        public string TipoDeRegistro;
        
        [FieldFixedLength(9)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Brancos;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right,'0')]
        public string TipoDeInscricao;
        
        /// <summary>
        /// Copied into each transaction's CnpjExtrato as read.
        /// </summary>
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right,'0')]
        public string NumeroInscricao;
        
        /// <summary>
        /// Copied into each transaction's Convenio.
        /// </summary>
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Convenio;
        
        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Right,'0')]
        public string Agencia;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left,' ')]
        public string DigitoAgencia;
        
        [FieldFixedLength(12)]
        [FieldAlign(AlignMode.Right,'0')]
        public string Conta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left,' ')]
        public string DigitoConta;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left,' ')]
        public string DacAgenciaConta;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left,' ')]
        public string NomeEmpresa;

        [FieldFixedLength(30)]
        [FieldAlign(AlignMode.Left,' ')]
        public string NomeBanco;

        [FieldFixedLength(10)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Brancos2;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right,'0')]
        public string CodigoRemessaRetorno;

        /// <summary>
        /// Parsed as day, month and four-digit year with no separators; a value not in that form
        /// makes FileHelpers fail the line.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldConverter(ConverterKind.Date, "ddMMyyyy")]
        public DateTime DataGeracao;

        /// <summary>
        /// The time stays as text; only the date is converted.
        /// </summary>
        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Right,'0')]
        public string HoraGeracao;

        [FieldFixedLength(6)]
        [FieldAlign(AlignMode.Left,' ')]
        public string SeqNsa;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left,' ')]
        public string LayoutArquivo;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Densidade;
        
        [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Right,' ')]
        public string ReservadoBanco; 
        
       [FieldFixedLength(20)]
        [FieldAlign(AlignMode.Left,' ')]
        public string ReservadoEmpresa; 
       
       /// <summary>
       /// The widths before this field add up to 211, so this 29-character filler ends the record
       /// at column 240. Changing any width without offsetting another breaks the exact length.
       /// </summary>
       [FieldFixedLength(29)]
       [FieldAlign(AlignMode.Left,' ')]
       public string Brancos3;
    }
}
