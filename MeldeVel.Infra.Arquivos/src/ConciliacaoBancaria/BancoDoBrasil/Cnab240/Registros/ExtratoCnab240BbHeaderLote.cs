/*
 * Maps a batch header line of exactly 240 characters, read by FileHelpers in field declaration
 * order. The reader selects this class when record type 1, operation E and service 04 sit at
 * indexes 7, 8 and 9–10. From the first such record it uses only ValorSaldo, as the statement's
 * opening balance.
 */
using FileHelpers;
using MeldeVel.Infra.Arquivos.Conversores;

namespace MeldeVel.Infra.Arquivos.ConciliacaoBancaria.BancoDoBrasil.Cnab240.Registros {
    [FixedLengthRecord(FixedMode.ExactLength)]
    public class ExtratoCnab240BbHeaderLote
    {

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Right,'0')]
        public string Banco;
        
        [FieldFixedLength(4)]
        [FieldAlign(AlignMode.Right,'0')]
        public string LoteServico;
        
        /// <summary>
        /// TipoRegistro, TipoOperacao and TipoServico are the three columns the selector tests.
        /// Their positions depend on Banco and LoteServico keeping widths 3 and 4.
        /// </summary>
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right,'0')]
        public string TipoRegistro;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left,' ')]
        public string TipoOperacao;
        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Left,'0')]
        public string TipoServico;
        
        [FieldFixedLength(2)]
        [FieldAlign(AlignMode.Right,'0')]
        public string FormaLancamento;
        
        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left,'0')]
        public string VersaoLote;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Brancos;
        
        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Right,'0')]
        public string TipoDeInscricao;
        
        [FieldFixedLength(14)]
        [FieldAlign(AlignMode.Right,'0')]
        public string NumeroInscricao;
        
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

        [FieldFixedLength(40)]
        [FieldAlign(AlignMode.Left,' ')]
        public string Brancos2;
 
        /// <summary>
        /// The balance date stays as eight-character text and is not converted.
        /// </summary>
        [FieldFixedLength(8)]
        [FieldAlign(AlignMode.Right,'0')]
        public string DataSaldo;

        /// <summary>
        /// Eighteen characters converted to decimal by TwoDecimalsConverter; this value becomes
        /// ExtratoArquivo.SaldoInicial.
        /// </summary>
        [FieldFixedLength(18)]
        [FieldConverter(typeof(TwoDecimalsConverter))]
        [FieldAlign(AlignMode.Right,'0')]
        public decimal ValorSaldo;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left,' ')]
        public string SituacaoSaldo;

        [FieldFixedLength(1)]
        [FieldAlign(AlignMode.Left,' ')]
        public string PosicaoSaldo;

        [FieldFixedLength(3)]
        [FieldAlign(AlignMode.Left,' ')]
        public string TipoMoeda;

        [FieldFixedLength(5)]
        [FieldAlign(AlignMode.Left,' ')]
        public string SequenciaExtrato;

       /// <summary>
       /// The widths before this filler total 178, and these 62 characters bring the record to 240.
       /// </summary>
       [FieldFixedLength(62)]
       [FieldAlign(AlignMode.Left,' ')]
       public string Brancos3;
    }
}
